/*
 * Styles the rectangle covering a serviceable stop's service period and describes that period in a
 * tooltip. The end of the period is derived from the service start plus the total service time
 * rather than read from the stop. The fill colour depends only on whether the stop was arrived at,
 * while the tooltip also looks at the route's state.
 */
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles {
	public class RouteTimelineServiceableStopServiceTimeStyle : TimelineFilledRectangleStyle {
		private readonly Brush _projectedBrush = Brushes.Blue;
		private readonly Brush _actualBrush = Brushes.Red;

		public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone)
		{
			var serviceableStop = timelineEvent.EventSource as ServiceableStop;
			var startString = displayTimeZone.Value.FormatDateTime(serviceableStop.ServiceStartTime.Value.RoundToNearestMinute(), false);
			// The sum is rounded after the addition; for example, a 09:10 service start plus 25
			// minutes of service gives an end of 09:35, shown as time only.
			var endString = displayTimeZone.Value.FormatTime((serviceableStop.ServiceStartTime.Value + serviceableStop.TotalServiceTime.Value).RoundToNearestMinute(), false);

			// A pending route always gets the planned text first, so an arrived stop on a pending
			// route reads as planned yet is filled red below.
			var format = serviceableStop.Route.State == Common.Core.Models.RouteState.Pending
				             ? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.PlannedStopToolTipFormat
				             : (serviceableStop.HasBeenArrivedAt
					                ? Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ActualStopToolTipFormat
					                : Manifest.RouteTimelineEventStyles.Resources.RouteTimelineEventStyleResources.ProjectedStopToolTipFormat);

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
