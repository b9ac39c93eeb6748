/*
 * Draws the route-completion marker aligned to the right of its event and builds the arrival
 * tooltip. The location named in the text comes from a three-way choice on how the route ends, and
 * the time shown is the route's ArrivalTime.
 */
using System.Linq;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles {
	public class RouteTimelineRouteArrivalEventStyle : TimelineImageStyle {
		public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone) {
			var route = timelineEvent.EventSource as Route;

			// If the last stop is the destination, the last entry in Stops supplies the location
			// when there is at least one serviceable stop, and the origin depot otherwise; in all
			// other cases the destination depot is used.
			var location = route.LastStopIsDestination
				? (route.NumberOfServiceableStops > 0
					? route.Stops.Last().Location
					: route.OriginDepot)
				: route.DestinationDepot;

			var format = route.State == RouteState.Pending
				? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedRouteArrivalToolTipFormat
				: (route.State == RouteState.Projected
					? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedRouteArrivalToolTipFormat
					: Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualRouteArrivalToolTipFormat);

			// A null location puts an empty string into {0} instead of calling ToShortString.
			return string.Format(format, location != null ? location.ToShortString() : string.Empty, displayTimeZone.Value.FormatDateTime(route.ArrivalTime.Value.RoundToNearestMinute(), false));
		}

		protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone) {
			ImageSource = ImageTool.BitmapToBitmapSource(Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.RouteStartOrCompleteIndicator);
			HorizontalAlignment = TimelineImageStyleAlignment.Right;
		}
	}
}
