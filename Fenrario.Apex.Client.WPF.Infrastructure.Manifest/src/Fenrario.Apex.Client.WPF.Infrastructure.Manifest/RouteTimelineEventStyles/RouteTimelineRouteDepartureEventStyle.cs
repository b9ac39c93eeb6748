/*
 * Draws the route-start marker aligned to the left of its event and a departure tooltip naming the
 * origin depot, with the rounded DepartureTime as date and time. It uses the same marker image as
 * the arrival style, which aligns it to the right instead.
 */
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles {
	public class RouteTimelineRouteDepartureEventStyle : TimelineImageStyle {
		public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone) {
			var route = timelineEvent.EventSource as Route;

			// Pending maps to the planned format, Projected to the projected one, and any other
			// state to the actual one.
			var format = route.State == RouteState.Pending
				? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedRouteDepartureToolTipFormat
				: (route.State == RouteState.Projected
					? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedRouteDepartureToolTipFormat
					: Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualRouteDepartureToolTipFormat);

			return string.Format(format, route.OriginDepot.ToShortString(), displayTimeZone.Value.FormatDateTime(route.DepartureTime.Value.RoundToNearestMinute(), false));
		}

		protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone) {
			// Each call converts the same indicator bitmap that the arrival style uses through
			// ImageTool.
			ImageSource = ImageTool.BitmapToBitmapSource(Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.RouteStartOrCompleteIndicator);
			HorizontalAlignment = TimelineImageStyleAlignment.Left;
		}
	}
}
