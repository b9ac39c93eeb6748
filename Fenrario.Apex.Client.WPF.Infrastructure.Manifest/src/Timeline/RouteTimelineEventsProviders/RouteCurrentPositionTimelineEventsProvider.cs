/*
 * Reports at most one timeline event for a route: a point marking its last known position time.
 * The list goes out through FireTimelineEventsProvided even when it is empty.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventsProviders
{
    internal class RouteCurrentPositionTimelineEventsProvider : TimelineEventsProviderBase
    {
        private readonly RouteTimelineRouteCurrentPositionStyle _currentPositionStyle = new RouteTimelineRouteCurrentPositionStyle();

        public override void ProvideTimelineEvents(object eventsSource)
        {
            var route = eventsSource as Route;

            var items = new List<TimelineEvent>();

            if (route.LastKnownPositionTime != null)
            {
                // The end time is null, which makes this a point rather than a span. The route
                // itself is the event's data item. A route with no position time falls through and
                // reports an empty list.
                items.Add(new TimelineEvent(route.LastKnownPositionTime.Value, null, route, _currentPositionStyle));
            }

            FireTimelineEventsProvided(route, items);
        }
    }
}
