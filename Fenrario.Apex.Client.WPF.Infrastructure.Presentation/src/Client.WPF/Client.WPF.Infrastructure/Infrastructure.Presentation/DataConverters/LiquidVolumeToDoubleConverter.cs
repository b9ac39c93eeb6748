namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    #endregion

    /// <summary>
    /// Shows a liquid volume of a query expression as the number it holds (in the unit of the region), and reads it back.
    /// </summary>
    public class LiquidVolumeToDoubleConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var entity = value as IDoubleValueEntity;
            // Other values, null included, pass through unchanged.
            return entity == null ? value : entity.Value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Empty text clears the value and becomes null instead of zero.
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                return null;
            }
            double number = System.Convert.ToDouble(value, culture);
            // The new LiquidVolume carries only Value.
            return new LiquidVolume { Value = number };
        }
        #endregion
    }
}
