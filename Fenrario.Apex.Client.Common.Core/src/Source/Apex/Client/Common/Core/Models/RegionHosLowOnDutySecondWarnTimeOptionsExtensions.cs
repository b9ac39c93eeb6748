using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions HOS low on duty second warn time options enumerator
    /// </summary>
    public static class RegionHosLowOnDutySecondWarnTimeOptionsExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions HOS low on duty second warn time options enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.HosLowOnDutySecondWarnTimeOptions self)
            => self switch
            {
                Region.HosLowOnDutySecondWarnTimeOptions.Unspecified => ProjectResources.HosOptionsUnspecifiedCaption,
                Region.HosLowOnDutySecondWarnTimeOptions.DurationMinutes5 => ProjectResources.HosOptionsDurationMinutes5Caption,
                Region.HosLowOnDutySecondWarnTimeOptions.DurationMinutes10 => ProjectResources.HosOptionsDurationMinutes10Caption,
                Region.HosLowOnDutySecondWarnTimeOptions.DurationMinutes15 => ProjectResources.HosOptionsDurationMinutes15Caption,
                Region.HosLowOnDutySecondWarnTimeOptions.DurationMinutes30 => ProjectResources.HosOptionsDurationMinutes30Caption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.HosLowOnDutySecondWarnTimeOptions> HosLowOnDutySecondWarnTimeOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.HosLowOnDutySecondWarnTimeOptions>();
    }
}
