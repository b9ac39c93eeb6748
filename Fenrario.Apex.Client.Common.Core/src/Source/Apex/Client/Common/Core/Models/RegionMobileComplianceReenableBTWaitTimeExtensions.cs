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
        public static string ToLocalizedString(this Region.MobileComplianceReenableBTWaitTime self)
            => self switch
            {
                Region.MobileComplianceReenableBTWaitTime.DoNotTryToTurnBackOn => ProjectResources.DoNotTryToTurnBackOnCaption,
                Region.MobileComplianceReenableBTWaitTime.DurationSeconds60 => ProjectResources.ReenableBTWaitTime1MinCaption,
                Region.MobileComplianceReenableBTWaitTime.DurationSeconds120 => ProjectResources.ReenableBTWaitTime2MinsCaption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.MobileComplianceReenableBTWaitTime> MobileComplianceReenableBTWaitTimeCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.MobileComplianceReenableBTWaitTime>();
    }
}
