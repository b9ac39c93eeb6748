/*
 * Styles the rectangle that spans from a route's start to its departure from the origin depot.
 * When the start and departure times are equal, the tooltip switches to a plain departure message
 * and the drawing step moves the event's BeginTime one minute earlier. Otherwise the span is
 * described the same way as a stop at the origin depot.
 */
using System;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles {
	public class RouteTimelinePreRouteTimeStyle : TimelineFilledRectangleStyle {
		private readonly Brush _projectedBrush = Brushes.Blue;
		private readonly Brush _actualBrush = Brushes.Red;

		public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone) {
			var route = timelineEvent.EventSource as Route;

			// Equal times mean there is no dwell at the origin, so only the departure is reported,
			// dated at DepartureTime.
			if (route.DepartureTime.Value == route.StartTime.Value) {
				var departureFormat = route.State == RouteState.Pending
					? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedRouteDepartureToolTipFormat
					: (route.State == RouteState.Projected
						? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedRouteDepartureToolTipFormat
						: Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualRouteDepartureToolTipFormat);

				return string.Format(departureFormat, route.OriginDepot.ToShortString(), displayTimeZone.Value.FormatDateTime(route.DepartureTime.Value.RoundToNearestMinute(), false));
			}

			var stopFormat = route.State == RouteState.Pending
				? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedStopToolTipFormat
				: (route.State == RouteState.Projected
					? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedStopToolTipFormat
					: Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualStopToolTipFormat);

			// Stop formats receive the origin depot, StartTime as full date and time, and
			// DepartureTime as time only; for example, a start at 07:40 and a departure at 08:05
			// fill {1} and {2} with those two rounded times.
			return string.Format(stopFormat, route.OriginDepot.ToShortString(), displayTimeZone.Value.FormatDateTime(route.StartTime.Value.RoundToNearestMinute(), false), displayTimeZone.Value.FormatTime(route.DepartureTime.Value.RoundToNearestMinute(), false));
		}

		protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone) {
			var route = timelineEvent.EventSource as Route;

			if (route.StartTime.Value == route.DepartureTime.Value) {
				// The event itself is edited here, so its BeginTime stays one minute earlier after
				// this method returns.
				timelineEvent.BeginTime -= TimeSpan.FromMinutes(1);
			}

			// Only Pending gets the blue brush; Projected and every other state share red, unlike
			// the three-way choice made for the tooltip.
			FillBrush = route.State == RouteState.Pending ? _projectedBrush : _actualBrush;
			BorderBrush = Brushes.LightGray;
			ShowBorder = true;
		}
	}
}
