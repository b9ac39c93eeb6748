/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions value into its localized caption
 * from ProjectResources, so the hazardous material routing category can be shown to users.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotHazmatOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotHazmatOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotHazmatOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotHazmatOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions self)
        {
            // The switch maps seven members one to one: None, General, Explosives, Inhalants,
            // Radioactive, Caustic and Flammable. A new enum member needs its own case and caption
            // resource, or it falls into the default branch.
            switch (self)
            {

            // None has a caption of its own, so "no hazmat" is displayed as text, not as a blank.
            case BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions.None:
                return ProjectResources.BrimetoHazmatNoneCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions.General:
                return ProjectResources.BrimetoHazmatGeneralCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions.Explosives:
                return ProjectResources.BrimetoHazmatExplosivesCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions.Inhalants:
                return ProjectResources.BrimetoHazmatInhalantsCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions.Radioactive:
                return ProjectResources.BrimetoHazmatRadioactiveCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions.Caustic:
                return ProjectResources.BrimetoHazmatCausticCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions.Flammable:
                return ProjectResources.BrimetoHazmatFlammableCaption;
            default:
                // Any value not listed above returns null, so display code must guard against a
                // missing caption.
                return null;
            }
        }

    }
    #endregion
}
