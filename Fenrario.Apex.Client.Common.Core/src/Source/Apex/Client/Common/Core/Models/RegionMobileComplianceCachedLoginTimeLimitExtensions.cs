using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions mobile compliance cached login time limit enumerator
    /// </summary>
    public static class RegionMobileComplianceCachedLoginTimeLimitExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions mobile compliance cached login time limit enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.MobileComplianceCachedLoginTimeLimit self)
            => self switch
            {
                Region.MobileComplianceCachedLoginTimeLimit.DurationHours0 => ProjectResources.CachedLoginTimeLimit0HoursCaption,
                Region.MobileComplianceCachedLoginTimeLimit.DurationHours14 => ProjectResources.CachedLoginTimeLimit14hoursCaption,
                Region.MobileComplianceCachedLoginTimeLimit.DurationHours24 => ProjectResources.CachedLoginTimeLimit24HoursCaption,
                Region.MobileComplianceCachedLoginTimeLimit.DurationHours36 => ProjectResources.CachedLoginTimeLimit36HoursCaption,
                Region.MobileComplianceCachedLoginTimeLimit.DurationHours48 => ProjectResources.CachedLoginTimeLimit48HoursCaption,
                Region.MobileComplianceCachedLoginTimeLimit.DurationHours96 => ProjectResources.CachedLoginTimeLimit96HoursCaption,
                Region.MobileComplianceCachedLoginTimeLimit.DurationHours168 => ProjectResources.CachedLoginTimeLimit168HoursCaption,
                Region.MobileComplianceCachedLoginTimeLimit.DurationHours192 => ProjectResources.CachedLoginTimeLimit192HoursCaption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.MobileComplianceCachedLoginTimeLimit> MobileComplianceCachedLoginTimeLimitCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.MobileComplianceCachedLoginTimeLimit>();
    }
}
