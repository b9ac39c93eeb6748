/*
 * Supplies the tooltip text and the marker image for a timeline event whose source is a
 * ResourceException. The base image style calls PrepareStyleForVisualElementCreation to set the
 * image, and GetToolTipText builds the hover text separately from it.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles {
	public class RouteTimelineExceptionEventStyle : TimelineImageStyle {
		public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone) {
			var routeResourceException = timelineEvent.EventSource as ResourceException;
			// Produces "rule @time - description", with the timestamp rounded and shown as time
			// only in the display zone; displayTimeZone must have a value because .Value is read
			// directly.
			return string.Format("{0} @{1} - {2}", routeResourceException.Rule, displayTimeZone.Value.FormatTime(routeResourceException.Timestamp.RoundToNearestMinute(), false), routeResourceException.Description);
		}

		protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone) {
			var routeResourceException = timelineEvent.EventSource as ResourceException;
			// Acknowledged exceptions get the acked marker and all others the unacked one, and the
			// chosen bitmap resource is converted through ImageTool before it is assigned.
			ImageSource = routeResourceException.IsAcknowledged ? ImageTool.BitmapToBitmapSource(Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.RouteExceptionAckedMarker) : ImageTool.BitmapToBitmapSource(Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.RouteExceptionUnAckedMarker);
			HorizontalAlignment = TimelineImageStyleAlignment.Center;
		}
	}
}
