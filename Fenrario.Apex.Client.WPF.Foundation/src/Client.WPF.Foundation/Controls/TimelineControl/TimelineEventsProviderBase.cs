/*
 * Base for event providers: subclasses implement ProvideTimelineEvents and report results with
 * FireTimelineEventsProvided, which raises TimelineEventsProvided only when a handler is attached,
 * passing back the source so listeners can drop stale results.
 */
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
	public abstract class TimelineEventsProviderBase
	{
		public abstract void ProvideTimelineEvents(object eventsSource);

		protected void FireTimelineEventsProvided(object eventsSource, List<TimelineEvent> timelineEvents)
		{
			if (TimelineEventsProvided != null)
			{
				var eventArgs = new TimelineEventsProvidedEventArgs
				{
					TimelineEventsSource = eventsSource,
					TimelineEvents = timelineEvents
				};

				TimelineEventsProvided(this, eventArgs);
			}
		}

		public event TimelineEventsProvidedEventHandler TimelineEventsProvided;
	}
}
