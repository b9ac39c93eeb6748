/*
 * Turns a route creation method into a display caption or into an equality filter on the
 * CreationMethod property for route queries. The caption switch knows more members than the filter
 * switch, so some methods can be shown but yield no filter. Both methods are pure functions of
 * their argument, apart from the resource strings.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension Class to deal with RouteCreationMethod.
    /// </summary>
    public static class RouteCreationMethodExtensions
    {
        /// <summary>
        /// Every filter built below names this property, so renaming it here changes all
        /// creation-method filters at once.
        /// </summary>
        private const string _creationMethodProperty = "CreationMethod";

        /// <summary>
        /// Converts RouteCreationMethod to a localized string for display.
        /// </summary>
        public static string ToLocalizedString(this RouteCreationMethod self)
        {
            // Each listed method returns its own caption, including FromPoints and FromSplit,
            // which have no filter further down.
            switch (self)
            {
                case RouteCreationMethod.Manual:
                    {
                        return ProjectResources.ManualCaption;
                    }
                case RouteCreationMethod.Dynamic:
                    {
                        return ProjectResources.DynamicCaption;
                    }
                case RouteCreationMethod.Template:
                    {
                        return ProjectResources.TemplateCaption;
                    }
                case RouteCreationMethod.Import:
                    {
                        return ProjectResources.ImportCaption;
                    }
                case RouteCreationMethod.GeneratedByMobileDeviceData:
                    {
                        return ProjectResources.GeneratedByMobileDeviceCaption;
                    }
                case RouteCreationMethod.GeneratedByTelematicsDeviceData:
                    {
                        return ProjectResources.GeneratedByTelematicsDeviceCaption;
                    }
                case RouteCreationMethod.FromPoints:
                    {
                        return ProjectResources.FromPointsCaption;
                    }
                case RouteCreationMethod.FromSplit:
                    {
                        return ProjectResources.FromSplitCaption;
                    }
                default:
                    {
                        // Unlisted values show as an empty string rather than an unknown caption,
                        // so they appear blank in the UI.
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Converts RouteCreationMethod into an equal to expression for query requests.
        /// </summary>
        public static EqualToExpression GetEqualToExpression(this RouteCreationMethod self)
        {
            // Each case builds a new expression whose value is the matched member itself. For
            // Template the result is CreationMethod equal to RouteCreationMethod.Template, the
            // same as setting Value = self for these six cases.
            switch (self)
            {
                case RouteCreationMethod.Dynamic:
                    {
                        return new EqualToExpression() { PropertyName = _creationMethodProperty, Value = RouteCreationMethod.Dynamic };
                    }
                case RouteCreationMethod.GeneratedByMobileDeviceData:
                    {
                        return new EqualToExpression() { PropertyName = _creationMethodProperty, Value = RouteCreationMethod.GeneratedByMobileDeviceData };
                    }
                case RouteCreationMethod.GeneratedByTelematicsDeviceData:
                    {
                        return new EqualToExpression() { PropertyName = _creationMethodProperty, Value = RouteCreationMethod.GeneratedByTelematicsDeviceData };
                    }
                case RouteCreationMethod.Import:
                    {
                        return new EqualToExpression() { PropertyName = _creationMethodProperty, Value = RouteCreationMethod.Import };
                    }
                case RouteCreationMethod.Manual:
                    {
                        return new EqualToExpression() { PropertyName = _creationMethodProperty, Value = RouteCreationMethod.Manual };
                    }
                case RouteCreationMethod.Template:
                    {
                        return new EqualToExpression() { PropertyName = _creationMethodProperty, Value = RouteCreationMethod.Template };
                    }
                // FromPoints, FromSplit and any other value get null, so callers must check for
                // null before adding the result to a query.
                default:
                    {
                        return null;
                    }
            }
        }
    }
}
