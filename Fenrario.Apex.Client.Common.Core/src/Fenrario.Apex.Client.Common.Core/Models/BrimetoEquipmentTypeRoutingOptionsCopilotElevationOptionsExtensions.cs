/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions value into its localized
 * caption from ProjectResources, so the elevation routing setting can be displayed.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotElevationOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotElevationOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotElevationOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotElevationOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions self)
        {
            switch (self)
            {

            // Only Any and DiscouragedAbove are mapped, each to its own Brimeto elevation caption
            // resource.
            case BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions.Any:
                return ProjectResources.BrimetoElevationAnyCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions.DiscouragedAbove:
                return ProjectResources.BrimetoElevationDiscouragedAboveCaption;
            default:
                // Any other value returns null, not ProjectResources.UnknownCaption, so display
                // code must handle a missing caption.
                return null;
            }
        }

    }
    #endregion
}
