/*
 * Formats a TimeSpan as an hours-and-minutes string for display only. Values of other types are
 * returned unchanged.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Fenrario.Base.Temporal;

    #endregion

    /// <summary>
    /// Shows a time span as hours and minutes.
    /// </summary>
    public class TimeSpanToFormattedStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is TimeSpan ? ((TimeSpan)value).ToHoursMinutesString(true) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This conversion runs one way only: a binding that writes back through it throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
        #endregion
    }
}
