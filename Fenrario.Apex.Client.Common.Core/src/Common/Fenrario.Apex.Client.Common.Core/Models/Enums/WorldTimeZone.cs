using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the WorldTimeZone enumeration.
    /// </summary>
    public static class WorldTimeZoneExtensions
    {
        /// <summary>
        /// Gets a Fenrario.Base.TimeZone.WorldTimeZone instance equivalent to the Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone.
        /// </summary>
        public static Fenrario.Base.TimeZone.WorldTimeZone ToBaseWorldTimeZone(this WorldTimeZone self)
        {
            // A plain numeric cast. It is correct only while both WorldTimeZone enums give each
            // zone the same underlying value; renumbering either one silently maps to a different
            // zone.
            return (Fenrario.Base.TimeZone.WorldTimeZone)self;
        }

        /// <summary>
        /// Converts a universal time to the time in this time zone.
        /// </summary>
        public static System.DateTime FromUniversalTime(this WorldTimeZone self, System.DateTime utcTime)
        {
            return self.ToBaseWorldTimeZone().FromUniversalTime(utcTime);
        }

        /// <summary>
        /// Converts a time in this time zone to universal time.
        /// </summary>
        public static System.DateTime ToUniversalTime(this WorldTimeZone self, System.DateTime localTime)
        {
            return self.ToBaseWorldTimeZone().ToUniversalTime(localTime);
        }

        /// <summary>
        /// Gets the attributes (name, offsets, daylight rules) of this time zone.
        /// </summary>
        public static Fenrario.Base.TimeZone.WorldTimeZoneExtensions.Attributes GetAttributes(this WorldTimeZone self)
        {
            return self.ToBaseWorldTimeZone().GetAttributes();
        }

        /// <summary>
        /// Get a localized string that describes the time zone represented by this  Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone.
        /// </summary>
        /// <param name="self">The  Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone.</param>
        /// <returns>A localized string that describes the time zone represented by this  Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone.</returns>
        public static string ToLocalizedString(this WorldTimeZone self)
        {
            // UTC shows its enum name instead of the base attribute description.
            if (self == WorldTimeZone.UTC)
            {
                return self.ToString();
            }

            return self.ToBaseWorldTimeZone().GetAttributes().Description;
        }
    }
}
