namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using Fenrario.Apex.Client.Common.Core.Models;
    #endregion

    /// <summary>
    /// Gives the time zone of the Fenrario.Base.TimeZone enumeration, which the time zone control lists, for the time
    /// zone of a query expression, and back.
    /// </summary>
    public class WorldTimeZoneToBaseWorldTimeZoneConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything but a WorldTimeZone, including null, gives null, so the control shows no
            // selection.
            return value is WorldTimeZone ? (object)((WorldTimeZone)value).ToBaseWorldTimeZone() : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything but a value of the base enumeration, including null, reads back as null.
            return value is Fenrario.Base.TimeZone.WorldTimeZone ? (object)(WorldTimeZone)(Fenrario.Base.TimeZone.WorldTimeZone)value : null;
        }
        #endregion
    }
}
