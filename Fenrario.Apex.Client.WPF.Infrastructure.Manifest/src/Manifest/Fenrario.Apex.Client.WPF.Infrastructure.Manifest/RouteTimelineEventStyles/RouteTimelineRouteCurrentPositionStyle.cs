/*
 * Timeline style for a route's last known position: a truck image aligned right, with a tooltip
 * giving the rounded position time in the display time zone and the route's LastKnownPositionText.
 */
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
    public class RouteTimelineRouteCurrentPositionStyle : TimelineImageStyle
	 {
        public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone)
        {
				var route = timelineEvent.EventSource as Route;

				var formattedTime = string.Empty;
				
				// Without a position time, the time slot in the format is filled with an empty
				// string, while the text is still shown.
				if(route.LastKnownPositionTime.HasValue)
				{
					formattedTime = displayTimeZone.Value.FormatDateTime(route.LastKnownPositionTime.Value.RoundToNearestMinute());
				}

            return string.Format(RouteTimelineEventStyleResources.RouteCurrentPositionToolTipFormat, formattedTime, route.LastKnownPositionText);
        }

        protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone)
        {
				// Converts the bitmap resource on each preparation, as the diversion stop style
				// does.
				ImageSource = RouteTimelineEventStyleResources.TruckImage.BitmapToBitmapSource();
				HorizontalAlignment = TimelineImageStyleAlignment.Right;
        }

    }
}
