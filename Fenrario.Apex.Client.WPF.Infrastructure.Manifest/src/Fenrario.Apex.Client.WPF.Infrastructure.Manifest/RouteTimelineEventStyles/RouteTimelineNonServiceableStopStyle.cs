/*
 * Draws a non-serviceable stop as a light sky blue rectangle with a grey border, with a tooltip
 * chosen by route state and arrival. It mirrors the mid-route depot stop style, except for the
 * fill colour and the stop type it reads from the event.
 */
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles
{
	public class RouteTimelineNonServiceableStopStyle : Foundation.Controls.TimelineControl.TimelineFilledRectangleStyle
	{
		public override string GetToolTipText(Foundation.Controls.TimelineControl.TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone)
		{
			 var nonServiceableStop = timelineEvent.EventSource as NonServiceableStop;
			 // A pending route picks the planned format before HasBeenArrivedAt is checked; for
			 // any other state, an arrived stop gets the actual format and an unreached one the
			 // projected format.
			 var format =
				 nonServiceableStop.Route.State == RouteState.Pending
				 ? Resources.RouteTimelineEventStyleResources.PlannedStopToolTipFormat
				 : (nonServiceableStop.HasBeenArrivedAt
					? Resources.RouteTimelineEventStyleResources.ActualStopToolTipFormat
					: Resources.RouteTimelineEventStyleResources.ProjectedStopToolTipFormat);

			 // Placeholder {1} receives the rounded arrival as date and time, and {2} only the
			 // rounded departure time.
			 return string.Format(format, nonServiceableStop.ToShortString(), displayTimeZone.Value.FormatDateTime(nonServiceableStop.ArrivalTime.Value.RoundToNearestMinute(), false), displayTimeZone.Value.FormatTime(nonServiceableStop.DepartureTime.Value.RoundToNearestMinute(), false));
		}

		protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone)
		{
			FillBrush = Brushes.LightSkyBlue;
			BorderBrush = Brushes.LightGray;
			ShowBorder = true;
		}
	}
}
