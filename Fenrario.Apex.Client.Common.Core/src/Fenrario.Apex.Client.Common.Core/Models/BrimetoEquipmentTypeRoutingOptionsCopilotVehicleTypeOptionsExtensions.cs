/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions value into its localized
 * caption from ProjectResources, so the vehicle class used for routing can be displayed.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotVehicleTypeOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotVehicleTypeOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotVehicleTypeOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotVehicleTypeOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions self)
        {
            switch (self)
            {

            // The switch maps four members one to one: HeavyDuty, MediumDuty, LightDuty and Auto.
            // A new member needs its own case and caption resource here.
            case BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.HeavyDuty:
                return ProjectResources.BrimetoVehicleTypeHeavyDutyCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.MediumDuty:
                return ProjectResources.BrimetoVehicleTypeMediumDutyCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.LightDuty:
                return ProjectResources.BrimetoVehicleTypeLightDutyCaption;
            // Auto is an enum member with its own caption resource, listed like the duty classes
            // above it.
            case BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Auto:
                return ProjectResources.BrimetoVehicleTypeAutoCaption;
            default:
                // Any other value returns null, not UnknownCaption, so callers showing the caption
                // must handle null.
                return null;
            }
        }

    }
    #endregion
}
