/*
 * Base for drawing timeline events. CreateTimelineEventVisualElement runs the subclass's
 * preparation step, then its element factory, and stores the event in the element's Tag, which is
 * how layer hit testing and arranging find the event again.
 */
using System.Windows;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
	public abstract class TimelineEventStyle
	{
		public FrameworkElement CreateTimelineEventVisualElement(TimelineEvent timelineEvent,
			TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone = null)
		{
			PrepareStyleForVisualElementCreation(timelineEvent, eventsLayer, displayTimeZone);
			var visualElement = CreateVisualElement(timelineEvent, eventsLayer);
			visualElement.Tag = timelineEvent;
			return visualElement;
		}

		protected abstract void PrepareStyleForVisualElementCreation(TimelineEvent timelineEvent,
			TimelineEventsLayer eventsLayer, WorldTimeZone? displayTimeZone);

		protected abstract FrameworkElement CreateVisualElement(TimelineEvent timelineEvent, TimelineEventsLayer eventsLayer);

		/// <summary>
		/// Returns null by default, so the event adds no line to the control's tooltip.
		/// </summary>
		public virtual string GetToolTipText(TimelineEvent timelineEvent, WorldTimeZone? displayTimeZone)
		{
			return null;
		}
	}
}
