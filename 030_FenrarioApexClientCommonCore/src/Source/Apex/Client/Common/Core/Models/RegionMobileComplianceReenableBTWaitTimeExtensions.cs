using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions mobile compliance re-enable BT wait time enumerator
    /// </summary>
    public static class RegionMobileComplianceReenableBTWaitTimeExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions mobile compliance re-enable BT wait time enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this ServiceInformation.Region.MobileComplianceReenableBTWaitTime self)
            => self switch
            {
                ServiceInformation.Region.MobileComplianceReenableBTWaitTime.DoNotTryToTurnBackOn => ProjectResources.DoNotTryToTurnBackOnCaption,
                ServiceInformation.Region.MobileComplianceReenableBTWaitTime.DurationSeconds60 => ProjectResources.ReenableBTWaitTime1MinCaption,
                ServiceInformation.Region.MobileComplianceReenableBTWaitTime.DurationSeconds120 => ProjectResources.ReenableBTWaitTime2MinsCaption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, ServiceInformation.Region.MobileComplianceReenableBTWaitTime> MobileComplianceReenableBTWaitTimeCollection =>
            EnumeratorTool.GetEnumeratorDictionary<ServiceInformation.Region.MobileComplianceReenableBTWaitTime>();
    }
}
