/*
 * Lets a decimal-based numeric editor show a double, whether given directly or inside an
 * IDoubleValueEntity, and turns the edited number back into a plain double.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    #endregion

    /// <summary>
    /// Shows a number of a query expression in a numeric editor (decimal) and reads it back as a double.
    /// </summary>
    public class DoubleToDecimalConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var entity = value as IDoubleValueEntity;
            if (entity != null)
            {
                // A NaN, infinite or out-of-range double makes this cast throw OverflowException.
                return (decimal)entity.Value;
            }
            return value is double ? (object)(decimal)(double)value : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                return null;
            }
            // A string is parsed with the binding culture, e.g. "1,5" reads as 1.5 under a culture
            // that uses a decimal comma.
            return System.Convert.ToDouble(value, culture);
        }
        #endregion
    }
}
