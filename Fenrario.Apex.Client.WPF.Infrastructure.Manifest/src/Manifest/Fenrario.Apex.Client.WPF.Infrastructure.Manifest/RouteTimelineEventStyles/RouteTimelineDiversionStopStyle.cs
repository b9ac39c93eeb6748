/*
 * Timeline style for diversion stop events: a fixed image aligned to the right of the event, with
 * the same resource tooltip text for every event, whatever its source or the display time zone.
 */
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles
{
    public class RouteTimelineDiversionStopStyle : TimelineImageStyle
    {
        public override string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone)
        {
            var toolTip = RouteTimelineEventStyleResources.RouteTimelineDiversionStopToolTip;

            return toolTip;
        }

        protected override void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone)
        {
				// The bitmap resource is converted to a WPF image source each time an element is
				// prepared.
				ImageSource = RouteTimelineEventStyleResources.DiversionStopImage.BitmapToBitmapSource();
				HorizontalAlignment = TimelineImageStyleAlignment.Right;
		  }
    }
}
