/*
 * Groups the many RouteState values into six shared wrapper objects (Pending, Started, Departed,
 * Arrived, Completed, Delayed) so that a grid can group, label and sort routes by these coarser
 * buckets. FromRouteState maps every state to one of the static instances. The constructor is
 * private and Equals is not overridden, so equality is by reference: all routes in one bucket
 * share the same object, which lets them group together and serve as HashSet keys. ToString
 * supplies the localized caption, and CompareTo orders wrappers by their representative state.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Helper class to deal with the extra state of "Started" and
    /// allow sorting in the correct order.
    /// </summary>
    public class RouteStateWrapper : IComparable
    {
        /// <summary>
        /// The representative state of the bucket, not the route's own state: a Loading route is
        /// wrapped by the Started instance, whose value is RouteState.Started.
        /// </summary>
        private readonly RouteState _routeState;

        public RouteState RouteState
        {
            get
            {
                return _routeState;
            }
        }

        /// <summary>
        /// These are the only instances ever created, since the constructor is private; every
        /// lookup returns one of them, so equal buckets are the same reference.
        /// </summary>
        public static RouteStateWrapper Pending = new RouteStateWrapper(RouteState.Pending);
        public static RouteStateWrapper Started = new RouteStateWrapper(RouteState.Started);
        public static RouteStateWrapper Departed = new RouteStateWrapper(RouteState.Departed);
        public static RouteStateWrapper Arrived = new RouteStateWrapper(RouteState.Arrived);
        public static RouteStateWrapper Completed = new RouteStateWrapper(RouteState.Completed);
        public static RouteStateWrapper Delayed = new RouteStateWrapper(RouteState.Delayed);

        public static RouteStateWrapper FromRouteState(RouteState routeState)
        {
            // Example: a route in Loading maps to Started, so it groups, sorts and displays
            // together with routes that are actually Started.
            switch (routeState)
            {
                case RouteState.Open:
                case RouteState.Pending:
                    return Pending;

                case RouteState.Loading:
                case RouteState.Started:
                    return Started;
                    
                case RouteState.Dispatched:
                case RouteState.Staging:
                case RouteState.Returning:
                case RouteState.Enroute:
                case RouteState.Impending:
                case RouteState.Departed:
                case RouteState.WillCall:
                case RouteState.Unloading:
                    return Departed;
                    
                case RouteState.Arrived:
                    return Arrived;
                    
                case RouteState.Completed:
                    return Completed;

                case RouteState.OnHold:
                case RouteState.Delayed:
                    return Delayed;

                // Any value not listed above, such as RouteState.Unknown if it exists, falls into
                // the Departed bucket.
                default:
                    return Departed;
            }
        }

        private RouteStateWrapper(RouteState state)
        {
            _routeState = state;
        }

        public override string ToString()
        {
            // Reference comparison. Eight states, from Dispatched to Unloading, resolve to this
            // instance, so it uses a dedicated caption rather than the localized name of Departed
            // alone.
            if (this == Departed)
            {
                return ProjectResources.RouteDepartedCaption;
            }

            return _routeState.ToLocalizedString();
        }

        public int CompareTo(object obj)
        {
            // Passing null or any other type throws ArgumentException. Otherwise wrappers order by
            // the underlying RouteState values, so bucket order follows the enum's order.
            var other = obj as RouteStateWrapper;
            if(other == null)
            {
                throw new ArgumentException();
            }

            return _routeState.CompareTo(other._routeState);
        }
    }
}
