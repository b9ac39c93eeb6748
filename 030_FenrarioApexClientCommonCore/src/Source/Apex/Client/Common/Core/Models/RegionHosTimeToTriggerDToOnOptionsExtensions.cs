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
        public static string ToLocalizedString(this ServiceInformation.Region.HosTimeToTriggerDToOnOptions self)
            => self switch
            {
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.Unspecified => ProjectResources.HosOptionsUnspecifiedCaption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds120 => ProjectResources.HosOptionsDurationSeconds120Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds150 => ProjectResources.HosOptionsDurationSeconds150Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds180 => ProjectResources.HosOptionsDurationSeconds180Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds210 => ProjectResources.HosOptionsDurationSeconds210Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds240 => ProjectResources.HosOptionsDurationSeconds240Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds270 => ProjectResources.HosOptionsDurationSeconds270Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds300 => ProjectResources.HosOptionsDurationSeconds300Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds330 => ProjectResources.HosOptionsDurationSeconds330Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds360 => ProjectResources.HosOptionsDurationSeconds360Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds390 => ProjectResources.HosOptionsDurationSeconds390Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds420 => ProjectResources.HosOptionsDurationSeconds420Caption,
                ServiceInformation.Region.HosTimeToTriggerDToOnOptions.DurationSeconds450 => ProjectResources.HosOptionsDurationSeconds450Caption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, ServiceInformation.Region.HosTimeToTriggerDToOnOptions> HosTimeToTriggerDToOnOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<ServiceInformation.Region.HosTimeToTriggerDToOnOptions>();
    }
}
