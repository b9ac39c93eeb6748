/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions value into its localized
 * caption from ProjectResources, so the governed speed limit setting can be shown as text.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotGovSpeedLimitOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotGovSpeedLimitOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotGovSpeedLimitOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotGovSpeedLimitOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions self)
        {
            switch (self)
            {

            // Disabled and Enabled are the only values mapped, each to its own governed speed
            // limit caption resource.
            case BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions.Disabled:
                return ProjectResources.BrimetoGovSpeedLimitDisabledCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions.Enabled:
                return ProjectResources.BrimetoGovSpeedLimitEnabledCaption;
            default:
                // Unmatched values return null rather than ProjectResources.UnknownCaption, so the
                // caller has to handle a null caption.
                return null;
            }
        }

    }
    #endregion
}
