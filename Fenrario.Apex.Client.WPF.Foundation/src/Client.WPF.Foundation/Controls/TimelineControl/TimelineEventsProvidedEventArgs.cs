/*
 * Carries a provider's events together with the source object they were made for, which layers
 * compare with their current source.
 */
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
	public class TimelineEventsProvidedEventArgs: EventArgs
	{
		public object TimelineEventsSource { get; set; }
		public List<TimelineEvent> TimelineEvents { get; set; }
	}
}
