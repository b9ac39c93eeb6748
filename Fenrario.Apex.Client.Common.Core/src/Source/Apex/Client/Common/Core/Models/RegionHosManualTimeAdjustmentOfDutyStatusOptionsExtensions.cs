using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions HOS manual time adjustment of duty status options enumerator
    /// </summary>
    public static class RegionHosManualTimeAdjustmentOfDutyStatusOptionsExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions HOS manual time adjustment of duty status options enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.HosManualTimeAdjustmentOfDutyStatusOptions self)
            => self switch
            {
                Region.HosManualTimeAdjustmentOfDutyStatusOptions.None => ProjectResources.HosManualTimeAdjustmentOfDutyStatusOptionsNoneCaption,
                Region.HosManualTimeAdjustmentOfDutyStatusOptions.BackwardOnly => ProjectResources.HosManualTimeAdjustmentOfDutyStatusOptionsBackwardOnlyCaption,
                Region.HosManualTimeAdjustmentOfDutyStatusOptions.ForwardOnly => ProjectResources.HosManualTimeAdjustmentOfDutyStatusOptionsForwardOnlyCaption,
                Region.HosManualTimeAdjustmentOfDutyStatusOptions.BackwardAndForward => ProjectResources.HosManualTimeAdjustmentOfDutyStatusOptionsBackwardForwardCaption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.HosManualTimeAdjustmentOfDutyStatusOptions> HosManualTimeAdjustmentOfDutyStatusOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.HosManualTimeAdjustmentOfDutyStatusOptions>();
    }
}
