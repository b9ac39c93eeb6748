using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the SuggestRouteParameters.SuggestRouteGoal enumeration.
    /// </summary>
    public static class SuggestRouteGoalExtensions
    {
        /// <summary>
        /// Get toe a  localized string that represents the SuggestRouteParameters.SuggestRouteGoal.
        /// </summary>
        /// <param name="self">The SuggestRouteParameters.SuggestRouteGoal.</param>
        /// <returns>A localized string that represents the SuggestRouteParameters.SuggestRouteGoal.</returns>
        public static string ToLocalizedString(this SuggestRouteParameters.SuggestRouteGoal self)
        {
            switch (self)
            {
                case SuggestRouteParameters.SuggestRouteGoal.Cost:
                    return ProjectResources.SuggestRouteGoalCostCaption;
                // Default is a named member with its own caption. It is distinct from the switch
                // default below, which handles values outside the enumeration.
                case SuggestRouteParameters.SuggestRouteGoal.Default:
                    return ProjectResources.SuggestRouteGoalDefaultCaption;
                case SuggestRouteParameters.SuggestRouteGoal.TimeWindow:
                    return ProjectResources.SuggestRouteGoalTimeWindowCaption;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
