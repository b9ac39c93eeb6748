/*
 * Builds the timeline events for one route and passes them on through the base class's
 * notification method. Interval events cover the time outside the route, before departure and
 * after arrival, and point events mark departure and arrival. Each event has a style object held
 * in a field and reused on every call.
 */
using System;
using System.Collections.Generic;

using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventsProviders
{
	internal class RouteTimelineEventsProvider : TimelineEventsProviderBase
	{
		/// <summary>
		/// One filler style instance is shared by both open-ended segments, before start and after
		/// completion.
		/// </summary>
		private readonly RouteTimelinePrePostRouteFillerStyle _preStartPostCompleteFillerStyle = new RouteTimelinePrePostRouteFillerStyle();
		private readonly RouteTimelinePreRouteTimeStyle _preDepartureStyle = new RouteTimelinePreRouteTimeStyle();
		private readonly RouteTimelineRouteDepartureEventStyle _routeDepartureStyle = new RouteTimelineRouteDepartureEventStyle();
		private readonly RouteTimelinePostRouteTimeStyle _postArrivalStyle = new RouteTimelinePostRouteTimeStyle();
		private readonly RouteTimelineRouteArrivalEventStyle _routeArrivalStyle = new RouteTimelineRouteArrivalEventStyle();

		public override void ProvideTimelineEvents(object eventsSource)
		{
			// The source must be a Route whose StartTime, DepartureTime, ArrivalTime and
			// CompleteTime all have values, since each is read through Value.
			var route = eventsSource as Route;

			var events = new List<TimelineEvent>();

			// Spanning from DateTime.MinValue to start and from completion to DateTime.MaxValue
			// leaves no time outside the route uncovered.
			events.Add(new TimelineEvent(DateTime.MinValue, route.StartTime.Value, route, _preStartPostCompleteFillerStyle));
			events.Add(new TimelineEvent(route.CompleteTime.Value, DateTime.MaxValue, route, _preStartPostCompleteFillerStyle));
			events.Add(new TimelineEvent(route.StartTime.Value, route.DepartureTime.Value, route, _preDepartureStyle));
			// A null end makes departure and arrival single points rather than ranges.
			events.Add(new TimelineEvent(route.DepartureTime.Value, null, route, _routeDepartureStyle));
			events.Add(new TimelineEvent(route.ArrivalTime.Value, null, route, _routeArrivalStyle));
			events.Add(new TimelineEvent(route.ArrivalTime.Value, route.CompleteTime.Value, route, _postArrivalStyle));

			FireTimelineEventsProvided(route, events);
		}
	}
}
