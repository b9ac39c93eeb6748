/*
 * Maps a route phase to its display caption and to equality or inequality filters on the Phase
 * property for route queries. It also builds the list of phases a user may pick, based on their
 * permissions. The caption and filter switches cover the same five phases, and anything else gets
 * the unknown caption or a null filter. The phase list reads UserPermissions on each call, so it
 * reflects the rights in force at that moment.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension Class to deal with RouteOp.
    /// </summary>
    public static class RoutePhaseExtensions
    {
        /// <summary>
        /// Converts RoutePhase to a localized string for display.
        /// </summary>
        public static string ToLocalizedString(this RoutePhase self)
        {
            // Five phases have captions, and any other value gets the phase-unknown caption rather
            // than an empty string.
            switch (self)
            {
                case RoutePhase.Archive:
                    {
                        return ProjectResources.RoutePhaseArchiveCaption;
                    }
                case RoutePhase.Dispatch:
                    {
                        return ProjectResources.RoutePhaseDispatchCaption;
                    }
                case RoutePhase.Plan:
                    {
                        return ProjectResources.RoutePhasePlanCaption;
                    }
                case RoutePhase.Schedule:
                    {
                        return ProjectResources.RoutePhaseScheduleCaption;
                    }
                case RoutePhase.Strategic:
                    {
                        return ProjectResources.RoutePhaseStrategicCaption;
                    }
                default:
                    {
                        return ProjectResources.RoutePhaseUnknownCaption;
                    }
            }
        }

        /// <summary>
        /// Converts RoutePhase into an equal to expression for query requests.
        /// </summary>
        public static EqualToExpression GetEqualToExpression(this RoutePhase self)
        {
            // The property name "Phase" is repeated as a literal in both filter methods, so it
            // must be changed in every case to keep the filters consistent.
            switch (self)
            {
                case RoutePhase.Plan:
                    {
                        return new EqualToExpression { PropertyName = "Phase", Value = RoutePhase.Plan };
                    }
                case RoutePhase.Schedule:
                    {
                        return new EqualToExpression { PropertyName = "Phase", Value = RoutePhase.Schedule };
                    }
                case RoutePhase.Archive:
                    {
                        return new EqualToExpression { PropertyName = "Phase", Value = RoutePhase.Archive };
                    }
                case RoutePhase.Dispatch:
                    {
                        return new EqualToExpression { PropertyName = "Phase", Value = RoutePhase.Dispatch };
                    }
                case RoutePhase.Strategic:
                    {
                        return new EqualToExpression { PropertyName = "Phase", Value = RoutePhase.Strategic };
                    }
                // Unlisted phases yield null, so the caller must handle a missing filter.
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Converts RoutePhase into a NOT equal to expression for query requests.
        /// </summary>
        public static NotExpression GetNotEqualToExpression(this RoutePhase self)
        {
            // Each case wraps the equality test used above in a NotExpression, so the query keeps
            // routes whose Phase differs from the given one. For example, Archive gives not (Phase
            // == Archive).
            switch (self)
            {
                case RoutePhase.Plan:
                    {
                        return new NotExpression
                        {
                            Expression = new EqualToExpression
                            {
                                PropertyName = "Phase",
                                Value = RoutePhase.Plan
                            }
                        };
                    }
                case RoutePhase.Dispatch:
                    {
                        return new NotExpression
                        {
                            Expression = new EqualToExpression
                            {
                                PropertyName = "Phase",
                                Value = RoutePhase.Dispatch
                            }
                        };
                    }
                case RoutePhase.Archive:
                    {
                        return new NotExpression
                        {
                            Expression = new EqualToExpression
                            {
                                PropertyName = "Phase",
                                Value = RoutePhase.Archive
                            }
                        };
                    }
                case RoutePhase.Schedule:
                    {
                        return new NotExpression
                        {
                            Expression = new EqualToExpression
                            {
                                PropertyName = "Phase",
                                Value = RoutePhase.Schedule
                            }
                        };
                    }
                case RoutePhase.Strategic:
                    {
                        return new NotExpression
                        {
                            Expression = new EqualToExpression
                            {
                                PropertyName = "Phase",
                                Value = RoutePhase.Strategic
                            }
                        };
                    }
                default:
                    {
                        // Mirrors the equality method: unlisted phases give null, not an empty
                        // negation.
                        return null;
                    }
            }
        }

        ///<summary>
        /// Gets the collection of RoutePhases.
        ///</summary>
        public static List<RoutePhase> GetEnumeratorCollection()
        {
            // Enum.GetValues returns every named member in ascending order of value, so the list
            // follows the enum's numeric order.
            var phasesToDisplay = System.Enum.GetValues(typeof(RoutePhase));
            var phaseVersion = new List<RoutePhase>();
            foreach (RoutePhase phaseView in phasesToDisplay)
            {
                // The Contains check drops repeats that GetValues returns when two member names
                // share one value, so each phase appears once and a single Remove below is enough.
                if (!phaseVersion.Contains(phaseView)) phaseVersion.Add(phaseView);
            }
            // Phases are removed by permission. For example, a user without routing rights loses
            // Plan but keeps Dispatch and Schedule if they hold those rights.
            if (!UserPermissions.HasDispatch)
            {
                phaseVersion.Remove(RoutePhase.Dispatch);
            }
            if (!UserPermissions.HasRouting)
            {
                phaseVersion.Remove(RoutePhase.Plan);
            }
            if (!UserPermissions.HasSchedule)
            {
                phaseVersion.Remove(RoutePhase.Schedule);
            }
            // Strategic is removed whatever the user's permissions are. Archive and any member not
            // named here are always kept.
            phaseVersion.Remove(RoutePhase.Strategic);
            // A new list is built on every call, so callers may change it without affecting later
            // calls.
            return phaseVersion;
        }
    }
}
