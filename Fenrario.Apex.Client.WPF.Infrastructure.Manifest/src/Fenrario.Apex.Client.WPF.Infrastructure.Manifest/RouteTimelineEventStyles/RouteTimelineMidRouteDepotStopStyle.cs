/*
 * Draws a mid-route depot stop as an orange rectangle with a light grey border and builds its
 * hover text. The tooltip wording depends on the route's state and on whether the stop was
 * reached, while the fill is the same in every case.
 */
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles
{
	public class RouteTimelineMidRouteDepotStopStyle : TimelineFilledRectangleStyle {
		public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone)
		{
			 var depotStop = timelineEvent.EventSource as MidRouteDepotStop;
			 // A pending route always reads as planned, even for a stop flagged as arrived; for
			 // other states, arrival decides between actual and projected.
			 var format =
				 depotStop.Route.State == RouteState.Pending
				 ? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedStopToolTipFormat
				 : (depotStop.HasBeenArrivedAt
					? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualStopToolTipFormat
					: Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedStopToolTipFormat);

			 // The arguments are the stop's short name, its arrival as date and time, and its
			 // departure as time only, both rounded and shown in the display zone.
			 return string.Format(format, depotStop.ToShortString(), displayTimeZone.Value.FormatDateTime(depotStop.ArrivalTime.Value.RoundToNearestMinute(), false), displayTimeZone.Value.FormatTime(depotStop.DepartureTime.Value.RoundToNearestMinute(), false));
		}

		protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone)
		{
			FillBrush = Brushes.Orange;
			BorderBrush = Brushes.LightGray;
			ShowBorder = true;
		}
	}
}
