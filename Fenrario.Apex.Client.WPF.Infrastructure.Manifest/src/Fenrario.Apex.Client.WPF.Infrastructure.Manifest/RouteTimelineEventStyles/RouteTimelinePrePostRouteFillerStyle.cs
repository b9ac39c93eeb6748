/*
 * Styles the hatched filler segments drawn before a route starts and after it completes. The
 * filler kind is recognised only from the event's bounds: a BeginTime of DateTime.MinValue marks
 * the pre-route filler, and an EndTime of DateTime.MaxValue marks the post-route one. Both methods
 * test the begin case first, so the tooltip and the hatch brush always follow the same branch.
 */
using System;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles {
	public class RouteTimelinePrePostRouteFillerStyle : Foundation.Controls.TimelineControl.TimelineFilledRectangleStyle {
		/// <summary>
		/// Each style instance creates its own copy of the XAML resource dictionary and looks the
		/// hatch brushes up in it by key.
		/// </summary>
		private readonly RouteTimelineStyleResourceDictionary _styleResouceDictionary = new RouteTimelineStyleResourceDictionary();

		public override string GetToolTipText(Foundation.Controls.TimelineControl.TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone) {
			var route = timelineEvent.EventSource as Route;

			if (timelineEvent.BeginTime == DateTime.MinValue) {
				// State maps to wording three ways: Pending to planned, Projected to projected,
				// and every other state to actual.
				var format = route.State == RouteState.Pending
					? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedRouteDepartureToolTipFormat
					: (route.State == RouteState.Projected
						? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedRouteDepartureToolTipFormat
						: Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualRouteDepartureToolTipFormat);

				return string.Format(format, route.ToShortString(), displayTimeZone.Value.FormatDateTime(route.StartTime.Value.RoundToNearestMinute(), false));
			}

			if (timelineEvent.EndTime == DateTime.MaxValue) {
				var format = route.State == RouteState.Pending
					? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedRouteArrivalToolTipFormat
					: (route.State == RouteState.Projected
						? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedRouteArrivalToolTipFormat
						: Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualRouteArrivalToolTipFormat);

				// The post-route tooltip reports the route's CompleteTime, while the pre-route
				// branch reports StartTime.
				return string.Format(format, route.ToShortString(), displayTimeZone.Value.FormatDateTime(route.CompleteTime.Value.RoundToNearestMinute(), false));
			}

			// An event with neither open bound gets no tooltip text.
			return null;
		}

		protected override void PrepareStyleForVisualElementCreation(Foundation.Controls.TimelineControl.TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone) {
			ShowBorder = true;

			// When neither bound is open, FillBrush keeps whatever value it already had.
			if (timelineEvent.BeginTime == DateTime.MinValue) {
				FillBrush = _styleResouceDictionary["RoutePreTimeHatchBrush"] as Brush;
			} else if (timelineEvent.EndTime == DateTime.MaxValue) {
				FillBrush = _styleResouceDictionary["RoutePostTimeHatchBrush"] as Brush;
			}
		}
	}
}
