/*
 * Maps RouteStatus values to localized captions and to "Status" equality filters, handling only
 * Active and Built explicitly.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using Expressions=Fenrario.Apex.Client.Common.Core.Models;
    using Resources;
    #region RouteStatus extensions

    public static class RouteStatusExtensions 
    {
        public static String ToLocalizedString(this RouteStatus self)
        {
            switch (self)
            {
                case RouteStatus.Active:
                    return ProjectResources.RouteStatusActiveCaption;
                case RouteStatus.Built:
                    return ProjectResources.RouteStatusBuiltCaption;
                default:
                    // Other values get the status-specific unknown caption, not the shared
                    // UnknownCaption.
                    return ProjectResources.RouteStatusUnknownCaption;
            }
        }

        public static Expressions.EqualToExpression GetEqualToExpression(this RouteStatus self)
        {
            switch (self) 
            {
                case RouteStatus.Active:
                    return new Expressions.EqualToExpression() { PropertyName = "Status", Value = RouteStatus.Active };
                case RouteStatus.Built:
                    return new Expressions.EqualToExpression() { PropertyName = "Status", Value = RouteStatus.Built };
                // Any status other than Active or Built yields null instead of an expression, so
                // callers must pass one of those two values.
                default: return null;
            }
        }
    }

    #endregion RouteStatus extensions
}
