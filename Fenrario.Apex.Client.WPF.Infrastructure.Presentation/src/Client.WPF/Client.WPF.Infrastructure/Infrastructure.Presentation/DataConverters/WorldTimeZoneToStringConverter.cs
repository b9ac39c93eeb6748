namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Fenrario.Apex.Client.Common.Core.Models;
    #endregion

    /// <summary>
    /// Shows the time zone of a query expression as the text of the time zone control, and reads back the time zone
    /// of the text.
    /// </summary>
    public class WorldTimeZoneToStringConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The text is the name of the base enumeration member.
            return value is WorldTimeZone ? ((WorldTimeZone)value).ToBaseWorldTimeZone().ToString() : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Fenrario.Base.TimeZone.WorldTimeZone timeZone;
            // Null or unknown text gives false here, so the result is null rather than an error;
            // numeric text also parses.
            if (Enum.TryParse(value as string, out timeZone))
            {
                return (WorldTimeZone)timeZone;
            }
            return null;
        }
        #endregion
    }
}
