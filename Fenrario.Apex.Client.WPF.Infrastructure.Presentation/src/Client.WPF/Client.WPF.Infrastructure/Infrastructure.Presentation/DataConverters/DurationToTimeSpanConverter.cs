/*
 * Shows a duration stored as a number of seconds as a DateTime for a time-based editor, and turns
 * an edited DateTime or TimeSpan back into whole seconds.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// Shows a duration, held in seconds (custom properties), as the time span it makes; reads it back in seconds.
    /// </summary>
    public class DurationToTimeSpanConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            // The span's ticks are counted from DateTime.MinValue, so 90 seconds shows as the time
            // 00:01:30.
            return new DateTime(TimeSpan.FromSeconds(System.Convert.ToDouble(value, culture)).Ticks);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime)
            {
                // Casting TotalSeconds to long drops any fraction, e.g. 90.7 seconds gives 90.
                // Values of other types pass through unchanged.
                return (long)new TimeSpan(((DateTime)value).Ticks).TotalSeconds;
            }
            return value is TimeSpan ? (object)(long)((TimeSpan)value).TotalSeconds : value;
        }
        #endregion
    }
}
