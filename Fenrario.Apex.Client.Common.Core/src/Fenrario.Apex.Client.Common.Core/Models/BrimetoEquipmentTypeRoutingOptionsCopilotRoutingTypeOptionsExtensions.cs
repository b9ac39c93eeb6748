/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions value into its localized
 * caption from ProjectResources, so the routing type choice can be displayed.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotRoutingTypeOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotRoutingTypeOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotRoutingTypeOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotRoutingTypeOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions self)
        {
            switch (self)
            {

            // Practical and Shortest are the only values mapped, each to its own routing type
            // caption resource.
            case BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions.Practical:
                return ProjectResources.BrimetoRoutingTypePracticalCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions.Shortest:
                return ProjectResources.BrimetoRoutingTypeShortestCaption;
            default:
                // Unmatched values return null instead of ProjectResources.UnknownCaption, so the
                // caller must allow for null.
                return null;
            }
        }

    }
    #endregion
}
