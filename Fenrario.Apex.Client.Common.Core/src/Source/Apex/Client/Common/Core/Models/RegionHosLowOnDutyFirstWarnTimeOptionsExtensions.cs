using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions HOS low on duty first warn time options enumerator
    /// </summary>
    public static class RegionHosLowOnDutyFirstWarnTimeOptionsExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions HOS low on duty first warn time options enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.HosLowOnDutyFirstWarnTimeOptions self)
            => self switch
            {
                Region.HosLowOnDutyFirstWarnTimeOptions.Unspecified => ProjectResources.HosOptionsUnspecifiedCaption,
                Region.HosLowOnDutyFirstWarnTimeOptions.DurationMinutes60 => ProjectResources.HosOptionsDurationMinutes60Caption,
                Region.HosLowOnDutyFirstWarnTimeOptions.DurationMinutes90 => ProjectResources.HosOptionsDurationMinutes90Caption,
                Region.HosLowOnDutyFirstWarnTimeOptions.DurationMinutes120 => ProjectResources.HosOptionsDurationMinutes120Caption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.HosLowOnDutyFirstWarnTimeOptions> HosLowOnDutyFirstWarnTimeOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.HosLowOnDutyFirstWarnTimeOptions>();
    }
}
