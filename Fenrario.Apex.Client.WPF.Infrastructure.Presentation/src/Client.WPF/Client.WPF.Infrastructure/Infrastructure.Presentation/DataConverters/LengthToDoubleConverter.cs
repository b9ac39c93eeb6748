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
    /// Shows a length of a query expression as a number in the length unit of the region, and reads it back.
    /// </summary>
    public class LengthToDoubleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both directions read the current length unit at the time of the call, so a round
            // trip keeps the unit.
            return value is Length ? (object)((Length)value).AsUnit(SingleRegionContext.CurrentLengthUnit) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Empty text clears the value and becomes null instead of zero.
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                return null;
            }
            double number = System.Convert.ToDouble(value, culture);
            return new Length(number, SingleRegionContext.CurrentLengthUnit);
        }
        #endregion
    }
}
