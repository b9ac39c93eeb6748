/*
 * Shapes DateTime and RelativeDateTime values for display and back again. A plain DateTime is
 * shifted from UTC to the region time zone on the way in, and back to UTC on the way out, unless
 * the parameter is false. A RelativeDateTime is rendered through GetDateTimeDisplay going in and
 * returned untouched coming back. Null and any other type become null in both directions.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.DataConverters
{
    #region Using Directives

    using System;
    using System.Globalization;
    using System.Windows.Data;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Tools;

    #endregion

    /// <summary>
    /// Converts <see cref="RelativeDateTime"/> into a UTC formatted time as a <see cref="DateTime"/> for display.
    /// </summary>
    public class RelativeDateTimeToUTCConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // When a parameter is given it must be a boxed bool. A XAML string such as "False"
                // fails this cast and throws an InvalidCastException.
                bool convertTimeZone = parameter != null ? (bool)parameter : true;
                if (value is DateTime)
                {
                    if (convertTimeZone)
                    {
                        return DateTimeTool.ConvertFromUtcToRegionTimeZone((DateTime)value);
                    }

                    return value;
                }

                if (value is RelativeDateTime)
                {
                    return RelativeDateTime.GetDateTimeDisplay(value as RelativeDateTime);
                }

                return null;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                bool convertTimeZone = parameter != null ? (bool)parameter : true;
                if (value is DateTime)
                {
                    if (convertTimeZone)
                    {
                        return DateTimeTool.ConvertToUtcFromRegionTimeZone((DateTime)value);
                    }

                    return value;
                }

                if (value is RelativeDateTime)
                {
                    return value;
                }

                return null;
            }

            return null;
        }
    }
}
