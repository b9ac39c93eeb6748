/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions value into its
 * localized caption from ProjectResources, so the setting for tunnels restricted to propane can be
 * shown as text.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotPropaneRestrTunnelsOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotPropaneRestrTunnelsOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotPropaneRestrTunnelsOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotPropaneRestrTunnelsOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions self)
        {
            switch (self)
            {

            // Use and Avoid are the only mapped values, each to its own propane tunnel caption
            // resource.
            case BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions.Use:
                return ProjectResources.BrimetoPropaneRestrTunnelsUseCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions.Avoid:
                return ProjectResources.BrimetoPropaneRestrTunnelsAvoidCaption;
            default:
                // Any other value, such as an integer cast to the enum, returns null rather than a
                // caption.
                return null;
            }
        }

    }
    #endregion
}
