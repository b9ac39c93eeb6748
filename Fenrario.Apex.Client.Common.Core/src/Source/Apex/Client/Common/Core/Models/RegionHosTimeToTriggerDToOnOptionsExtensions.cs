using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions HOS time to trigger D on options enumerator
    /// </summary>
    public static class RegionHosTimeToTriggerDToOnOptionsExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions HOS time to trigger D on options enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.HosTimeToTriggerDToOnOptions self)
            => self switch
            {
                Region.HosTimeToTriggerDToOnOptions.Unspecified => ProjectResources.HosOptionsUnspecifiedCaption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds120 => ProjectResources.HosOptionsDurationSeconds120Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds150 => ProjectResources.HosOptionsDurationSeconds150Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds180 => ProjectResources.HosOptionsDurationSeconds180Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds210 => ProjectResources.HosOptionsDurationSeconds210Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds240 => ProjectResources.HosOptionsDurationSeconds240Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds270 => ProjectResources.HosOptionsDurationSeconds270Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds300 => ProjectResources.HosOptionsDurationSeconds300Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds330 => ProjectResources.HosOptionsDurationSeconds330Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds360 => ProjectResources.HosOptionsDurationSeconds360Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds390 => ProjectResources.HosOptionsDurationSeconds390Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds420 => ProjectResources.HosOptionsDurationSeconds420Caption,
                Region.HosTimeToTriggerDToOnOptions.DurationSeconds450 => ProjectResources.HosOptionsDurationSeconds450Caption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.HosTimeToTriggerDToOnOptions> HosTimeToTriggerDToOnOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.HosTimeToTriggerDToOnOptions>();
    }
}
