/*
 * Holds one timeline event: its start, an optional end, the style that draws it and an untyped
 * source object; a null EndTime makes the layer draw it as a point at its own size instead of a
 * span.
 */
using System;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
	public class TimelineEvent
	{
		#region Constructors

		public TimelineEvent(DateTime beginTime, 
			DateTime? endTime,
			object eventSource,
			TimelineEventStyle eventStyle)
		{
			BeginTime = beginTime;
			EndTime = endTime;
			EventSource = eventSource;
			EventStyle = eventStyle;
		}

		#endregion

		#region Public Properties

		public DateTime BeginTime { get; set; }
		public DateTime? EndTime { get; set; }
		public TimelineEventStyle EventStyle { get; set; }
		public object EventSource { get; set; }

		#endregion
    }
}
