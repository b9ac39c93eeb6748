/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions value into its localized
 * caption from ProjectResources, so the network routing setting can be shown to users.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotFenraRioworkOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotFenraRioworkOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotFenraRioworkOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotFenraRioworkOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions self)
        {
            switch (self)
            {

            // None and StateAndNational are the only values mapped, each to its matching Brimeto
            // caption resource.
            case BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions.None:
                return ProjectResources.BrimetoFenraRioworkNoneCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions.StateAndNational:
                return ProjectResources.BrimetoFenraRioworkStateAndNationalCaption;
            default:
                // Every other value returns null instead of a fallback caption, so callers
                // displaying the result must allow for null.
                return null;
            }
        }

    }
    #endregion
}
