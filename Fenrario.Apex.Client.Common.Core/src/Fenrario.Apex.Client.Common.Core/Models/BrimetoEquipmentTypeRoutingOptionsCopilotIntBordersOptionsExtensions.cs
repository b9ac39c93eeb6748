/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions value into its localized
 * caption from ProjectResources, so the international border routing setting can be displayed.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotIntBordersOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotIntBordersOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotIntBordersOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotIntBordersOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions self)
        {
            switch (self)
            {

            // Open and Closed are the only values mapped, each to its own border caption resource.
            case BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions.Open:
                return ProjectResources.BrimetoIntBordersOpenCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions.Closed:
                return ProjectResources.BrimetoIntBordersClosedCaption;
            default:
                // Every other value returns null instead of a fallback caption, so callers must
                // handle null.
                return null;
            }
        }

    }
    #endregion
}
