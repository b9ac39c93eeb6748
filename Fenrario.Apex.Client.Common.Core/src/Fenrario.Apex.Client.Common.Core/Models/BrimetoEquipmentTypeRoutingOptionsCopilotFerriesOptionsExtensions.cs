/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions value into its localized
 * caption from ProjectResources, so the ferry routing preference can be displayed.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotFerriesOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotFerriesOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotFerriesOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotFerriesOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions self)
        {
            switch (self)
            {

            // Use and Avoid are the only mapped values, each pointing at its own ferries caption
            // resource.
            case BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions.Use:
                return ProjectResources.BrimetoFerriesUseCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions.Avoid:
                return ProjectResources.BrimetoFerriesAvoidCaption;
            default:
                // Any value besides those two, such as a cast integer, returns null rather than a
                // caption.
                return null;
            }
        }

    }
    #endregion
}
