using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions HOS short haul warn distance options enumerator
    /// </summary>
    public static class RegionHosShortHaulWarnDistanceOptionsExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions HOS short haul warn distance options enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.HosShortHaulWarnDistanceOptions self)
            => self switch
            {
                Region.HosShortHaulWarnDistanceOptions.Unspecified => ProjectResources.HosOptionsUnspecifiedCaption,
                Region.HosShortHaulWarnDistanceOptions.DistanceMiles5 => ProjectResources.HosShortHaulWarnDistanceMiles5Caption,
                Region.HosShortHaulWarnDistanceOptions.DistanceMiles10 => ProjectResources.HosShortHaulWarnDistanceMiles10Caption,
                Region.HosShortHaulWarnDistanceOptions.DistanceMiles15 => ProjectResources.HosShortHaulWarnDistanceMiles15Caption,
                Region.HosShortHaulWarnDistanceOptions.DistanceMiles20 => ProjectResources.HosShortHaulWarnDistanceMiles20Caption,
                Region.HosShortHaulWarnDistanceOptions.DistanceMiles25 => ProjectResources.HosShortHaulWarnDistanceMiles25Caption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.HosShortHaulWarnDistanceOptions> HosShortHaulWarnDistanceOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.HosShortHaulWarnDistanceOptions>();
    }
}
