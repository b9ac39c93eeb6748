/*
 * Produces localized full and abbreviated names for speed units, a name-to-unit dictionary, and a
 * short text form of a Speed value. ToAbbrString builds on the abbreviated unit name from
 * SpeedUnitExtensions.
 */
using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Collections.Generic;
    using Resources;
    using System.Text;
    using System;
    using Fenrario.Apex.Client.Common.Core.Tools;

    #region SpeedUnit Extensions

    public static class SpeedUnitExtensions
    {
        /// <summary>
        /// Full unit name; any unit other than km/h or mph gives an empty string.
        /// </summary>
        public static String ToLocalizedString(this SpeedUnit self)
        {
            switch (self)
            {
                case SpeedUnit.KilometersPerHour:
                    return ProjectResources.SpeedUnitKilometersPerHourCaption;
                case SpeedUnit.MilesPerHour:
                    return ProjectResources.SpeedUnitMilesPerHourCaption;
                default:
                    return String.Empty; 
            }
        }

        /// <summary>
        /// Short unit label used by ToAbbrString; other units give an empty string, so the speed
        /// text then has no unit.
        /// </summary>
        public static String ToAbbreviatedLocalizedString(this SpeedUnit self)
        {
            switch (self)
            {
                case SpeedUnit.KilometersPerHour:
                    return ProjectResources.SpeedUnitAbbreviatedKilometersPerHourCaption;
                case SpeedUnit.MilesPerHour:
                    return ProjectResources.SpeedUnitAbbreviatedMilesPerHourCaption;
                default:
                    return String.Empty;
            }
        }
  
        /// <summary>
        /// A new dictionary is built through EnumeratorTool on every read, so callers that need it
        /// repeatedly should keep their own copy.
        /// </summary>
        public static Dictionary<String, SpeedUnit> SpeedUnitCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<SpeedUnit>(false, false, false);
            }
        }
    }

   #endregion SpeedUnit Extensions
    
    #region Speed Extensions

    public static class SpeedExtensions
    {
        /// <summary>
        /// Formats the value with a fixed-point specifier built from precision, then places it and
        /// the unit abbreviation into the SpeedStringFormat resource. For example, precision 1
        /// gives the specifier "F1", so 55.27 becomes "55.3" in the current culture.
        /// </summary>
        public static String ToAbbrString(this Speed self, Int32 precision)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(ProjectResources.SpeedStringFormat, self.Value.ToString("F"+precision.ToString()), self.Unit.ToAbbreviatedLocalizedString());
            return builder.ToString();
        }
    }

    #endregion
}
