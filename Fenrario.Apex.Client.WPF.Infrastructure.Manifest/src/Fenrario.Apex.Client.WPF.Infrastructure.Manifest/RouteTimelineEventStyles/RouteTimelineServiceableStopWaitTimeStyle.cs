/*
 * Styles the rectangle covering the wait at a serviceable stop, from its arrival until service
 * starts. It parallels the service-time style, using the same tooltip layout with the wait formats
 * and the same arrival-based fill choice, but an unreached stop is filled cream instead of blue.
 */
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
using Color = System.Windows.Media.Color;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles {
	public class RouteTimelineServiceableStopWaitTimeStyle : TimelineFilledRectangleStyle {
		/// <summary>
		/// Alpha 255 makes the brush fully opaque, and each style instance builds its own brush.
		/// </summary>
		private readonly Brush _projectedBrush = new SolidColorBrush(new Color { A = 255, R = 255, G = 255, B = 127 }); // Cream
		private readonly Brush _actualBrush = Brushes.Red;

		public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone)
		{
			var serviceableStop = timelineEvent.EventSource as ServiceableStop;
			// The wait runs from ArrivalTime, shown as date and time, to ServiceStartTime, shown
			// as time only; for example, arriving at 08:50 with service starting at 09:10 shows a
			// twenty-minute span.
			var startString = displayTimeZone.Value.FormatDateTime(serviceableStop.ArrivalTime.Value.RoundToNearestMinute(), false);
			var endString = displayTimeZone.Value.FormatTime(serviceableStop.ServiceStartTime.Value.RoundToNearestMinute(), false);

			// A pending route selects the planned wait text before HasBeenArrivedAt is consulted.
			var format = serviceableStop.Route.State == Common.Core.Models.RouteState.Pending
				             ? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedWaitToolTipFormat
				             : (serviceableStop.HasBeenArrivedAt
					                ? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualWaitToolTipFormat
					                : Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedWaitToolTipFormat);

			return string.Format(format, serviceableStop.ToShortString(), startString, endString);
		}

		protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone)
		{
			var serviceableStop = timelineEvent.EventSource as ServiceableStop;

			FillBrush = (serviceableStop.HasBeenArrivedAt) ? _actualBrush : _projectedBrush;
			BorderBrush = Brushes.LightGray;
			ShowBorder = true;
		}
	}
}
