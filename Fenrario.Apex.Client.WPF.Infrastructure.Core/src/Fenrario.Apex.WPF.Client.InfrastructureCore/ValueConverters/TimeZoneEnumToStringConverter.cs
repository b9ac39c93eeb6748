/*
 * Shows an integer time zone index as the member name of a private TimeZone enum, for display
 * only; ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    [ValueConversion(typeof(int), typeof(string))]
    public class TimeZoneEnumToStringConverter : IValueConverter
    {
        #region Nested Types

        private enum TimeZone
        {
            GMT = 0,
            Eastern = 5,
            Central = 6,
            Mountain = 7,
            Pacific = 8,
            Alaska = 9
        }
        #endregion

        #region Methods

        private string GetTimezone(int timeZoneIndex)
        {
            // An index with no member is not rejected: for 4, enum ToString returns its digits,
            // "4".
            return ((TimeZone)timeZoneIndex).ToString();
        }
        #endregion

        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int timeZoneIndex;
            // Parses the value's text, so int 6 and string "6" both give Central. Unparsable text
            // gives an empty string, and a null value throws on ToString.
            return int.TryParse(value.ToString(), out timeZoneIndex) ? GetTimezone(timeZoneIndex) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //Convert back NOT required for this application.
            //We only are concerned with converting enum to viewable string value.
            throw new NotImplementedException();
        }
        #endregion
    }
}
