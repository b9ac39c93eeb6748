using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Localized captions for the BreakTemplate enums. Unlisted values yield UnknownCaption, never
    /// an empty string.
    /// </summary>
    public static class BreakTemplateExtensions
    {
        /// <summary>
        /// Gets the localized text for the given value.
        /// </summary>
        /// <param name="self">The value to convert.</param>
        /// <returns>The localized text.</returns>
        public static string ToLocalizedString(this BreakTemplate.PlacementRule self)
        {
            switch (self)
            {
                case BreakTemplate.PlacementRule.AfterClosestStopToThreshold:
                    return ProjectResources.BreakTemplatePlacementRuleAfterClosestStopToThresholdEnumCaption;
                case BreakTemplate.PlacementRule.AfterStopBeforeThreshold:
                    return ProjectResources.BreakTemplatePlacementRuleAfterStopBeforeThresholdEnumCaption;

                // Also reached for enum values cast from integers that have no named member.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Gets the localized text for the given value.
        /// </summary>
        /// <param name="self">The value to convert.</param>
        /// <returns>The localized text.</returns>
        public static string ToLocalizedString(this BreakTemplate.SpanStartType self)
        {
            // A new SpanStartType member shows as the unknown caption until a case is added here.
            switch (self)
            {
                case BreakTemplate.SpanStartType.BeginningOfRoute:
                    return ProjectResources.BreakTemplateSpanStartTypeBeginningOfRouteEnumCaption;
                case BreakTemplate.SpanStartType.LastBreak:
                    return ProjectResources.BreakTemplateSpanStartTypeLastBreakEnumCaption;

                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
