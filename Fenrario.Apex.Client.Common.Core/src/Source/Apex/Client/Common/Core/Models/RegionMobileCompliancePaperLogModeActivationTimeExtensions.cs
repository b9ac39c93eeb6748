using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions mobile compliance paper log mode activation time enumerator
    /// </summary>
    public static class RegionMobileCompliancePaperLogModeActivationTimeExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions mobile compliance paper log mode activation time enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.MobileCompliancePaperLogModeActivationTime self)
            => self switch
            {
                Region.MobileCompliancePaperLogModeActivationTime.Unspecified => ProjectResources.PaperLogModeActivationUnspecifiedCaption,
                Region.MobileCompliancePaperLogModeActivationTime.DurationMinutes5 => ProjectResources.PaperLogModeActivation5Caption,
                Region.MobileCompliancePaperLogModeActivationTime.DurationMinutes10 => ProjectResources.PaperLogModeActivation10Caption,
                Region.MobileCompliancePaperLogModeActivationTime.DurationMinutes15 => ProjectResources.PaperLogModeActivation15Caption,
                Region.MobileCompliancePaperLogModeActivationTime.DurationMinutes20 => ProjectResources.PaperLogModeActivation20Caption,
                Region.MobileCompliancePaperLogModeActivationTime.DurationMinutes30 => ProjectResources.PaperLogModeActivation30Caption,
                Region.MobileCompliancePaperLogModeActivationTime.DurationMinutes60 => ProjectResources.PaperLogModeActivation60Caption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.MobileCompliancePaperLogModeActivationTime> MobileCompliancePaperLogModeActivationTimeCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.MobileCompliancePaperLogModeActivationTime>();
    }
}
