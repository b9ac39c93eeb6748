/*
 * Scales an int coordinate by SpatialConstants.MillionthsToDecimalDegreesFactor: divided for
 * display, and on the way back multiplied and rounded to an int; other values display unchanged.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Fenrario.Base.Spatial;
    #endregion

    /// <summary>
    /// Shows a coordinate of a query expression, held in millionths of degrees, in decimal degrees, and reads it back.
    /// </summary>
    public class CoordinateIntToDoubleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int ? (object)((int)value / SpatialConstants.MillionthsToDecimalDegreesFactor) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                return null;
            }
            double number = System.Convert.ToDouble(value, culture);
            // Math.Round to zero digits rounds halves to even before the int cast.
            return (int)Math.Round(number * SpatialConstants.MillionthsToDecimalDegreesFactor, 0);
        }
        #endregion
    }
}
