using System;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    /// <summary>
    /// Converts flag enum to boolean.
    /// </summary>
    public class EnumFlagsIntToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Holds the last value passed to Convert, and ConvertBack toggles bits in it. One instance
        /// should therefore serve only one bound flags value.
        /// </summary>
        private long _flags;

        /// <summary>
        /// Converts a value.
        /// </summary> 
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            _flags = System.Convert.ToInt64(value);
            // True when any bit of parameter is set. Value 5 with parameter 4 gives true; with
            // parameter 2 it gives false.
            return ((System.Convert.ToInt64(parameter) & _flags) != 0);
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // XOR flips the parameter bits whatever bool arrives, for example 5 ^ 4 = 1. The
            // result is parsed back through its decimal string.
            _flags ^= System.Convert.ToInt64(parameter);
            return Enum.Parse(targetType, _flags.ToString());
        }
    }
}
