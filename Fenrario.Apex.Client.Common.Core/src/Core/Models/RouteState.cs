/*
 * Turns RouteState values into localized captions and into filter expressions on the "State"
 * property. Each case of ToLocalizedString reads one ProjectResources string. The two expression
 * builders produce an equality test and its negated form, both keyed on the same property name
 * with the enum value itself as the operand.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using Expressions=Fenrario.Apex.Client.Common.Core.Models;
    using Resources;
    #region RouteState extensions

    public static class RouteStateExtensions 
    {
        /// <summary>
        /// Each named state maps to its own resource caption, so a new RouteState member shows as
        /// the generic unknown caption until a case is added here.
        /// </summary>
        public static String ToLocalizedString(this RouteState self)
        {
            switch(self)
            {
              case RouteState.Pending:
                return ProjectResources.RouteStatePendingCaption;
              case RouteState.Started:
                return ProjectResources.RouteStateStartedCaption;
              case RouteState.Traveling:
                return ProjectResources.RouteStateTravelingCaption;
              case RouteState.WaitingAtStop:
                return ProjectResources.RouteStateWaitingAtStopCaption;
              case RouteState.ServicingStop:
                return ProjectResources.RouteStateServicingStopCaption;
              case RouteState.AtNonServiceableStop:
                return ProjectResources.RouteStateAtNonServicebleStopCaption;
              case RouteState.AtMidRouteDepotStop:
                return ProjectResources.RouteStateAtMidRouteDepotStopCaption;
              case RouteState.Arrived:
                return ProjectResources.RouteStateArrivedCaption;
              case RouteState.Completed:
                return ProjectResources.RouteStateCompletedCaption;
              case RouteState.Delayed:
                return ProjectResources.RouteStateDelayedCaption;
              case RouteState.PreStartDelay:
                return ProjectResources.RouteStatePreStartDelayCaption;
              case RouteState.PostStartDelay:
                return ProjectResources.RouteStatePostStartDelayCaption;
              case RouteState.AtRestrictedStop:
                return ProjectResources.RouteStateAtRestrictedStopCaption;
              case RouteState.AtUnknownStop:
                return ProjectResources.RouteStateAtUnknownStopCaption;
              case RouteState.AtLayoverStop:
                return ProjectResources.RouteStateAtLayoverStopCaption;
			 // The Suspended case reads a resource whose name has no Caption suffix, unlike the
			 // cases above it.
			 case RouteState.Suspended:
			   return ProjectResources.RouteStateSuspended;
              // Any value without a case, including a number cast to RouteState, lands here.
              default: 
                return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Builds a filter that matches records whose "State" property equals this value; the
        /// property name is a literal, so a rename elsewhere does not update it.
        /// </summary>
        public static Expressions.EqualToExpression GetEqualToExpression(this RouteState self)
        {
            return new Expressions.EqualToExpression() { PropertyName = "State", Value = self };
        }

        /// <summary>
        /// Builds the negated filter directly, by setting PropertyName and Value on a
        /// NotExpression, instead of wrapping the result of GetEqualToExpression.
        /// </summary>
        public static Expressions.NotExpression<Expressions.EqualToExpression> GetNotEqualToExpression(this RouteState self)
        {
            return new Expressions.NotExpression<Expressions.EqualToExpression>() { PropertyName = "State", Value = self };
        }
    }

    #endregion RouteState Extensions
}
