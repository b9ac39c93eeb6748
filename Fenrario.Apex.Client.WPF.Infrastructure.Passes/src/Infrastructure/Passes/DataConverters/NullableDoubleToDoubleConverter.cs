/*
 * Value converter for bindings that turns any non-null value into a double in both directions,
 * letting null pass through so nullable numbers stay empty.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.DataConverters
{
    public class NullableDoubleToDoubleConverter : IValueConverter
    {
        #region Public Methods
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
                return System.Convert.ToDouble(value);
            
            // Null is returned as is rather than becoming zero.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
                return System.Convert.ToDouble(value);

            return value;
        }
    #endregion
    }
}
