/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions value into its
 * localized caption from ProjectResources, so the map restriction display setting can be shown as
 * text.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotDisplayRestrOnMapOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotDisplayRestrOnMapOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotDisplayRestrOnMapOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotDisplayRestrOnMapOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions self)
        {
            // Only ShowForProfile, ShowAll and HideAll have captions. Any other value, such as an
            // integer cast to the enum, falls through to the default branch.
            switch (self)
            {

            case BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions.ShowForProfile:
                return ProjectResources.BrimetoDisplayRestrOnMapShowForProfileCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions.ShowAll:
                return ProjectResources.BrimetoDisplayRestrOnMapShowAllCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions.HideAll:
                return ProjectResources.BrimetoDisplayRestrOnMapHideAllCaption;
            default:
                // Unmatched values give null rather than a fallback caption like UnknownCaption,
                // so a caller that binds or concatenates the result must handle null.
                return null;
            }
        }

    }
    #endregion
}
