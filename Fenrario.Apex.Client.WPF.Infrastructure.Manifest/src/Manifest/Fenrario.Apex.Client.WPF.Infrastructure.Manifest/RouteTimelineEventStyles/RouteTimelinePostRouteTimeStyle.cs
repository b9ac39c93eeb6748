/*
 * Timeline style for a route's arrival-to-completion span: the tooltip names the route's last
 * location with its arrival time, plus its completion time when that differs, and the rectangle is
 * filled red for in-progress or completed routes and blue otherwise. Both methods expect the event
 * source to be a Route with ArrivalTime and CompleteTime set.
 */
using System;
using System.Linq;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles
{
    public class RouteTimelinePostRouteTimeStyle : TimelineFilledRectangleStyle
    {
        private readonly Brush _projectedBrush = Brushes.Blue;
        private readonly Brush _actualBrush = Brushes.Red;

        public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone)
        {
            var route = timelineEvent.EventSource as Route;

            Location lastLocation;

            // If the last stop ends the route, that stop's location is used, or the origin depot
            // when there are no serviceable stops; otherwise the destination depot.
            if(route.LastStopIsDestination)
            {
                lastLocation = route.NumberOfServiceableStops > 0 ? route.Stops.Last().Location : route.OriginDepot;
            }
            else
            {
                lastLocation = route.DestinationDepot;
            }

            var formatString = string.Empty;


            // Equal arrival and completion times select the arrival-only formats with two
            // arguments; otherwise the stop formats also get the completion time, shown as time
            // only.
            if (route.CompleteTime.Value == route.ArrivalTime.Value)
            {

                // Pending maps to planned, Projected to projected, and every other state to actual
                // text.
                switch (route.State)
                {
                    case RouteState.Pending:
                        formatString = RouteTimelineEventStyleResources.PlannedRouteArrivalToolTipFormat;
                        break;
                    case RouteState.Projected:
                        formatString = RouteTimelineEventStyleResources.ProjectedRouteArrivalToolTipFormat;
                        break;
                    default:
                        formatString = RouteTimelineEventStyleResources.ActualRouteArrivalToolTipFormat;
                        break;
                }

                return string.Format(formatString, lastLocation.ToShortString(), displayTimeZone.Value.FormatDateTime(route.ArrivalTime.Value.RoundToNearestMinute()));
            }
            else
            {
                switch (route.State)
                {
                    case RouteState.Pending:
                        formatString = RouteTimelineEventStyleResources.PlannedStopToolTipFormat;
                        break;
                    case RouteState.Projected:
                        formatString = RouteTimelineEventStyleResources.ProjectedStopToolTipFormat;
                        break;
                    default:
                        formatString = RouteTimelineEventStyleResources.ActualStopToolTipFormat;
                        break;
                }

                return string.Format(formatString, lastLocation.ToShortString(), displayTimeZone.Value.FormatDateTime(route.ArrivalTime.Value.RoundToNearestMinute()), displayTimeZone.Value.FormatTime(route.CompleteTime.Value.RoundToNearestMinute()));
            }

         }

        protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone)
        {
				var route = timelineEvent.EventSource as Route;

				// Same equality test as the tooltip; in that case the event's EndTime is pushed
				// one minute later.
				if(route.CompleteTime.Value == route.ArrivalTime.Value)
				{
					timelineEvent.EndTime =timelineEvent.EndTime + TimeSpan.FromMinutes(1);
				}

				// Only InProgress and Completed count as actual here, while the tooltip treats
				// every state other than Pending and Projected as actual.
				if(route.State == RouteState.InProgress || route.State == RouteState.Completed)
				{
					 FillBrush = _actualBrush;
				}
				else
				{
					 FillBrush = _projectedBrush;
				}

				BorderBrush = Brushes.LightGray;
				ShowBorder = true;
        }
    }
}
