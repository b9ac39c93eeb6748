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
        public static string ToLocalizedString(this ServiceInformation.Region.HosShortHaulWarnDistanceOptions self)
            => self switch
            {
                ServiceInformation.Region.HosShortHaulWarnDistanceOptions.Unspecified => ProjectResources.HosOptionsUnspecifiedCaption,
                ServiceInformation.Region.HosShortHaulWarnDistanceOptions.DistanceMiles5 => ProjectResources.HosShortHaulWarnDistanceMiles5Caption,
                ServiceInformation.Region.HosShortHaulWarnDistanceOptions.DistanceMiles10 => ProjectResources.HosShortHaulWarnDistanceMiles10Caption,
                ServiceInformation.Region.HosShortHaulWarnDistanceOptions.DistanceMiles15 => ProjectResources.HosShortHaulWarnDistanceMiles15Caption,
                ServiceInformation.Region.HosShortHaulWarnDistanceOptions.DistanceMiles20 => ProjectResources.HosShortHaulWarnDistanceMiles20Caption,
                ServiceInformation.Region.HosShortHaulWarnDistanceOptions.DistanceMiles25 => ProjectResources.HosShortHaulWarnDistanceMiles25Caption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, ServiceInformation.Region.HosShortHaulWarnDistanceOptions> HosShortHaulWarnDistanceOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<ServiceInformation.Region.HosShortHaulWarnDistanceOptions>();
    }
}
