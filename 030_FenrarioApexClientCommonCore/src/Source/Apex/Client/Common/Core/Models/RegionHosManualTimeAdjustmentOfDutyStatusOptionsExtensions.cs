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
        public static string ToLocalizedString(this ServiceInformation.Region.HosManualTimeAdjustmentOfDutyStatusOptions self)
            => self switch
            {
                ServiceInformation.Region.HosManualTimeAdjustmentOfDutyStatusOptions.None => ProjectResources.HosManualTimeAdjustmentOfDutyStatusOptionsNoneCaption,
                ServiceInformation.Region.HosManualTimeAdjustmentOfDutyStatusOptions.BackwardOnly => ProjectResources.HosManualTimeAdjustmentOfDutyStatusOptionsBackwardOnlyCaption,
                ServiceInformation.Region.HosManualTimeAdjustmentOfDutyStatusOptions.ForwardOnly => ProjectResources.HosManualTimeAdjustmentOfDutyStatusOptionsForwardOnlyCaption,
                ServiceInformation.Region.HosManualTimeAdjustmentOfDutyStatusOptions.BackwardAndForward => ProjectResources.HosManualTimeAdjustmentOfDutyStatusOptionsBackwardForwardCaption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, ServiceInformation.Region.HosManualTimeAdjustmentOfDutyStatusOptions> HosManualTimeAdjustmentOfDutyStatusOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<ServiceInformation.Region.HosManualTimeAdjustmentOfDutyStatusOptions>();
    }
}
