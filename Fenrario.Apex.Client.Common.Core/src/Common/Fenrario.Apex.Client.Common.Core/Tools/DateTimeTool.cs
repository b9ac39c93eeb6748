using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// Tool for dealing with DateTime conversions
    /// </summary>
    public static class DateTimeTool
    {
        /// <summary>
        /// Method to convert a server time xsd string value to a client DateTime value
        /// </summary>
        /// <param name="xsdTime">Xsd time string value to be converted</param>
        /// <returns>DateTime value representing the converted Xsd time value</returns>
        public static DateTime? XsdTimeToDateTime(this string xsdTime)
        {
            // Null or any string shorter than five characters returns null, not a placeholder
            // time.
            DateTime? temp = null;

            // Ensure the supplied value is not null and is of the correct format to be converted
            if (xsdTime != null && xsdTime.Length >= 5)
            {
                try
                {
                    // Reads fixed positions "HH?MM". The character at index 2 is skipped as a
                    // separator and anything after index 4 is ignored. For example, "14:30:00"
                    // gives 14:30.
                    int hour = Convert.ToInt32(xsdTime.Substring(0, 2));
                    int minute = Convert.ToInt32(xsdTime.Substring(3, 2));

                    // We need to "fake" a date portion in order to fit our Xsd time into a client DateTime object
                    temp = new DateTime(1, 1, 1, hour, minute, 0);
                }
                catch
                {
                    // Non-numeric parts or an hour or minute out of range end up here and give
                    // midnight on the placeholder date. That is the same value as a valid "00:00".
                    temp = new DateTime(0);
                }
            }
            return temp;
        }

        public static bool IsXsdTime(string xsdTime)
        {
            if (xsdTime != null && xsdTime.Length >= 5)
            {
                DateTime temp;
                // The length check only filters out short input. The exact resource format, read
                // with the current culture, decides validity.
                return DateTime.TryParseExact(xsdTime, ProjectResources.ServerTimeStringFormat, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out temp);
            }

            return false;
        }

        /// <summary>
        /// Method to convert a DateTime object representing the time portion of a date to an Xsd timestring representation
        /// </summary>
        /// <param name="time">DateTime object to be converted to the Xsd timestring representation</param>
        /// <returns>Xsd timestring representation of the supplied DateTime object</returns>
        public static string DateTimeToXsdTime(this DateTime? time)
        {
            string temp = null;
            if (time.HasValue)
            {
                temp = time.Value.ToString(ProjectResources.ServerTimeStringFormat);
            }

            return temp;
        }

        public static string DateTimeToHour(DateTime? time)
        {
            string temp = null;
            if (time.HasValue)
            {                
                // Only the time of day is kept. TimeSpan "hh" gives 00–23, so 14:05 becomes
                // "14:05". Null returns null.
                temp = time.Value.TimeOfDay.ToString(@"hh\:mm");
            }

            return temp;
        }

        /// <summary>
        /// Method to convert a DateTime object in regional time zone to UTC time zone
        /// </summary>
        public static DateTime ConvertToUtcFromRegionTimeZone(DateTime dateTime)
        {
            // The result depends on the region current at the time of the call. Changing the
            // region changes how the same input converts.
            return SingleRegionContext.CurrentRegionTimeZone.ToUniversalTime(dateTime);
        }

        /// <summary>
        /// Method to convert a DateTime object in UTC time zone to current region's time zone
        /// </summary>
        public static DateTime ConvertFromUtcToRegionTimeZone(DateTime dateTime)
        {
            return SingleRegionContext.CurrentRegionTimeZone.FromUniversalTime(dateTime);
        }
    }
}
