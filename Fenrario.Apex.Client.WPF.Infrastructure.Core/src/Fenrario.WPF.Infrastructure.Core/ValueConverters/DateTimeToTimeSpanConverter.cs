using System;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    /// <summary>
    /// Shows a time span in an editor with a date and time mask: the time span becomes the date and time of as many
    /// ticks, and the edited date and time becomes the time span back.
    /// </summary>
    public class DateTimeToTimeSpanConverter : IValueConverter
    {
        /// <summary>
        /// Converts a time span to the date and time that has the same number of ticks, for editors
        /// that use a date and time mask.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A span of 1 h 30 min becomes 1 January 0001, 01:30. A negative span makes the
            // DateTime constructor throw.
            if (value is TimeSpan)
                return new DateTime(((TimeSpan)value).Ticks);

            // Any other value, null included, is passed through unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime)
                return new TimeSpan(((DateTime)value).Ticks);

            return value;
        }
    }
}
