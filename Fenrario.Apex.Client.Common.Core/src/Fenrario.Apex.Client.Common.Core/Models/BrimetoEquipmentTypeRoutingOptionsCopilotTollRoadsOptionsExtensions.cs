/*
 * Turns a BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions value into its localized
 * caption from ProjectResources, so the toll road preference can be shown as text.
 */
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region BrimetoEquipmentTypeRoutingOptionsCopilotTollRoadsOptions

    /// <summary>
    /// Extension methods for BrimetoEquipmentTypeRoutingOptionsCopilotTollRoadsOptions.
    /// </summary>
    public static class BrimetoEquipmentTypeRoutingOptionsCopilotTollRoadsOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the BrimetoEquipmentTypeRoutingOptionsCopilotTollRoadsOptions.
        /// </summary>
        public static string ToLocalizedString(this
            BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions self)
        {
            switch (self)
            {

            // There are three mapped states, Use, AvoidIfPossible and AlwaysAvoid, each tied to
            // its own caption resource.
            case BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions.Use:
                return ProjectResources.BrimetoTollRoadsUseCaption;
            // AvoidIfPossible and AlwaysAvoid are separate members with separate captions, so the
            // two degrees of avoidance stay distinct when displayed.
            case BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions.AvoidIfPossible:
                return ProjectResources.BrimetoTollRoadsAvoidIfPossibleCaption;
            case BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions.AlwaysAvoid:
                return ProjectResources.BrimetoTollRoadsAlwaysAvoidCaption;
            default:
                // Any other value returns null rather than a fallback caption.
                return null;
            }
        }

    }
    #endregion
}
