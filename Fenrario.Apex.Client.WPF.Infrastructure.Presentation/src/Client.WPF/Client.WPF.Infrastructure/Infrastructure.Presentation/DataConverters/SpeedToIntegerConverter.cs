namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Base.Measurement;
    #endregion

    /// <summary>
    /// Shows a speed of a query expression as a whole number in the speed unit of the region, and reads it back.
    /// </summary>
    public class SpeedToIntegerConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Math.Round rounds halves to even by default, so 2.5 shows as 2 and 3.5 as 4. Values
            // that are not a Speed pass through unchanged.
            return value is Speed ? (object)(int)Math.Round(((Speed)value).AsUnit(SingleRegionContext.CurrentSpeedUnit)) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                // Empty input gives null and leaves the speed unset.
                return null;
            }
            // The text is parsed with the binding culture and read in the same regional unit that
            // Convert shows. Text that is not a number throws FormatException.
            double number = System.Convert.ToDouble(value, culture);
            return new Speed(number, SingleRegionContext.CurrentSpeedUnit);
        }
        #endregion
    }
}
