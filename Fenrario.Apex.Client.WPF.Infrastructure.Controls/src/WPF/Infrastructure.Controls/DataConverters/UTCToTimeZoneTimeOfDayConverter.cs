/*
 * Changes only the way back of the base UTC converter so that just the time of day of the edited
 * value is kept. Its hours, minutes and seconds are laid onto DateTime.MinValue before the base
 * ConvertBack runs. For example, 14:30:15.250 on any day becomes 14:30:15 on MinValue's day, and
 * the milliseconds are dropped.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    #region Using Directives

    using System;
    using System.Globalization;

    #endregion

    public class UTCToTimeZoneTimeOfDayConverter : UTCToTimeZoneDateTimeConverter
    {
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var tempDateTime = DateTime.MinValue;
                tempDateTime = tempDateTime.AddHours(((DateTime)value).Hour);
                tempDateTime = tempDateTime.AddMinutes(((DateTime)value).Minute);
                tempDateTime = tempDateTime.AddSeconds(((DateTime)value).Second);
                value = tempDateTime;
            }

            return base.ConvertBack(value, targetType, parameter, culture);
        }
    }
}
