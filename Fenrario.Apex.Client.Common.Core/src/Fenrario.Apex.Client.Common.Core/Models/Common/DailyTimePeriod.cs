using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "DailyTimePeriod", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class DailyTimePeriod : ITimePeriod, IComparable
	{
		//These members need to be cached because if the getter re-creates them
		//a new object is sent to the binding engine, and it won't cache the
		//ValidtionError correctly.
		public static HourMinuteStringValidationRule StartValidator =
			new HourMinuteStringValidationRule {ValidatedProperty = ProjectResources.StartTimeCaption};

		public static HourMinuteStringValidationRule EndValidator =
			new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.EndTimeCaption };

		private string _previousStartTime;
		private TimeSpan _previousTimeSpan;
		private DateTime? _start;
		private DateTime? _end;

		public DailyTimePeriod()
		{
			Start = new DateTime();
			End = new DateTime();
		}

        public DailyTimePeriod(DailyTimePeriod source)
        {
            this.DaysOfWeek = source.DaysOfWeek;
            this.StartTime = source.StartTime;
            this.Start = source.Start;
            this.End = source.End;
            this.TimeSpan = source.TimeSpan;
        }

		public DateTime? Start
		{
			get
			{
				//because the caller may modify the return value of this method we cache our local copy until the underlying property changes
				if (StartTime != _previousStartTime)			
				{
					_previousStartTime = StartTime;
					_start = DateTimeTool.XsdTimeToDateTime(StartTime);
				}

				return _start;
			}
			set
			{
				if(value != null)
				{
					//Just use the Time now see AP-9610
					DateTime dateTime = (DateTime)value;
					DateTime justTime = new DateTime(1, 1, 1, dateTime.Hour, dateTime.Minute, 0);
					if(_start != null)
					{
						TimeSpan = GetDuration(justTime, End);	
					}

					_start = justTime;
				}
				else
				{
					_start = null;
					TimeSpan = new TimeSpan();
				}

				StartTime = DateTimeTool.DateTimeToXsdTime(value);
			}
		}

		public DateTime? End
		{
			get
			{
				//because the caller may modify the return value of this method we cache our local copy until the underlying property changes
				if (TimeSpan != _previousTimeSpan)
				{
					_previousTimeSpan = TimeSpan;
					_end = GetEndTime(Start, TimeSpan);
				}

				return _end;
			}
			set
			{
				if(value != null)
				{
					DateTime justTime = (DateTime) value;
					_end = new DateTime(1, 1, 1, justTime.Hour, justTime.Minute, 0);
				}
				else
				{
					_end = null;
				}

				TimeSpan = GetDuration(Start, _end);
			}
		}

        public bool SpansMidnight
	    {
	        get
	        {
	            bool result = false;
	            if (Start != null && End != null)
	            {
	                DateTime dt = new DateTime();
	                if (End != dt && End <= Start)
	                {
	                    if (End != dt)
	                    {
	                        result = true;
	                    }
	                }
	            }

	            return result;
	        }
	    }

		/// <summary>
		/// Whether this time period spans the complete day.
		/// </summary>
		public bool AllDay
		{
			get
				{
					return Start != null && End != null && Start.Value.Equals(End.Value);
				}
		}

		public bool Contains(DailyTimePeriod period)
		{
			if(period.Start == null || period.End == null || Start == null || End == null)
				return false;

			DateTime dt = new DateTime();

			if(End.Value == dt || SpansMidnight)
			{
				DateTime? thisStartTime1 = Start;
				DateTime? thisEndTime1 = End.Value.AddDays(1);

				if(period.End.Value == dt || period.SpansMidnight)
				{
					DateTime? otherStartTime = period.Start;
					DateTime? otherEndTime = period.End.Value.AddDays(1);

					return Contains(thisStartTime1, thisEndTime1, otherStartTime, otherEndTime);
				}

				DateTime? thisStartTime2 = period.Start.Value.AddDays(1);
				DateTime? thisEndTime2 = period.End.Value.AddDays(1);

				bool hit1 = Contains(thisStartTime1, thisEndTime1, period.Start, period.End);
				bool hit2 = Contains(thisStartTime1, thisEndTime1, thisStartTime2, thisEndTime2);

				return (hit1 || hit2);
			}
			else if(period.End.Value == dt || period.SpansMidnight)
			{
				DateTime? otherEndTime = period.End.Value.AddDays(1);
				return Contains(Start, End, period.Start, otherEndTime);
			}

			return Contains(Start, End, period.Start, period.End);
		}

		public bool OverlapsWith(DailyTimePeriod period)
		{
			if(period.Start == null || period.End == null || Start == null || End == null)
				return false;

			var dt = new DateTime();
            if (End.Value == dt || SpansMidnight)
			{
				var thisStartTime1 = Start;
				var thisEndTime1 = End.Value.AddDays(1);

                if (period.End.Value == dt || period.SpansMidnight)
				{
					var otherStartTime = period.Start;
					var otherEndTime = period.End.Value.AddDays(1);

					return OverlapsWith(thisStartTime1, thisEndTime1, otherStartTime, otherEndTime);
				}

				var thisStartTime2 = period.Start.Value.AddDays(1);
				var thisEndTime2 = period.End.Value.AddDays(1);

				var hit1 = OverlapsWith(thisStartTime1, thisEndTime1, period.Start, period.End);
				var hit2 = OverlapsWith(thisStartTime1, thisEndTime1, thisStartTime2, thisEndTime2);

				return (hit1 || hit2);
			}
            if (period.End.Value == dt || period.SpansMidnight)
			{
				var otherEndTime = period.End.Value.AddDays(1);
				var thisStartTime1 = Start;
				var thisStartTime2 = Start.Value.AddDays(1);
				var thisEndTime2 = End.Value.AddDays(1);

				var hit1 = OverlapsWith(thisStartTime1, End, period.Start, otherEndTime);
				var hit2 = OverlapsWith(thisStartTime2, thisEndTime2, period.Start, otherEndTime);

				return (hit1 || hit2);
			}

			return OverlapsWith(Start, End, period.Start, period.End);
		}

		public override string ToString()
		{
			if(StartTime == null)
				return string.Empty;

			string start = Start.Value.ToString(ProjectResources.HourMinuteStringFormat);
			string end = End.Value.ToString(ProjectResources.HourMinuteStringFormat);

			return string.Format(ProjectResources.TimeWindowFormat, start, end);
		}

		public override bool Equals(object obj)
		{
			var other = obj as DailyTimePeriod;
			if(other == null)
				return false;

			return Start == other.Start && TimeSpan == other.TimeSpan && DaysOfWeek == other.DaysOfWeek;
		}

		public override int GetHashCode()
		{
			return Start.GetHashCode()^End.GetHashCode();
		}

		#region Private Methods

		private bool Contains(DateTime? outerStartTime, DateTime? outerEndTime, DateTime? innerStartTime, DateTime? innerEndTime)
		{
			if(innerStartTime >= outerStartTime && innerEndTime <= outerEndTime)
				return true;

			return false;
		}

		private bool OverlapsWith(DateTime? startTime1, DateTime? endTime1, DateTime? startTime2, DateTime? endTime2)
		{
			if(startTime1 < endTime2 && startTime2 < endTime1)
				return true;
			if(startTime1 == startTime2 || endTime1 == endTime2)
				return true;

			return false;
		}

		private DateTime? GetEndTime(DateTime? startTime, TimeSpan duration)
		{
			if(!startTime.HasValue)
				return null;
			
			var calc = startTime.Value + duration;
			if(calc.Day != startTime.Value.Day)
				calc = calc.AddDays(-1);

			return calc;
		}

		private TimeSpan GetDuration(DateTime? startTime, DateTime? endTime)
		{
			if(!startTime.HasValue || !endTime.HasValue)
				return new TimeSpan();

			TimeSpan duration;
			if(startTime >= endTime)
			{
				duration = new TimeSpan(1, 0, 0, 0) - (startTime - endTime).Value;
			}
			else
			{
				duration = (endTime - startTime).Value;
			}

			return duration;
		}

		#endregion Private Methods

		#region IComparable

		public int CompareTo(object obj)
		{
			var other = obj as DailyTimePeriod;
			if(other == null)
				throw new ArgumentException("Object is not a DailyTimePeriod");

			if(StartTime == null && other.StartTime == null)
				return 0;
			if(StartTime != null && other.StartTime == null)
				return 1;
			if(StartTime == null && other.StartTime != null)
				return -1;

			return Start.Value.CompareTo(other.Start);
		}

		#endregion IComparable
	}

	public partial class DailyTimePeriod
	{
		[OptionalField]
		private string DayOfWeekFlags_DaysOfWeekField;

		[OptionalField]
		private string EndTimeField;

		[OptionalField]
		private string StartTimeField;

		[OptionalField]
		private TimeSpan TimeSpanField;

		[DataMember]
		public string DayOfWeekFlags_DaysOfWeek
		{
			get { return DayOfWeekFlags_DaysOfWeekField; }
			set { DayOfWeekFlags_DaysOfWeekField = value; }
		}

		[DataMember]
		public string EndTime
		{
			get { return EndTimeField; }
			set { EndTimeField = value; }
		}

		[DataMember]
		public string StartTime
		{
			get { return StartTimeField; }
			set { StartTimeField = value; }
		}

		[DataMember]
		public TimeSpan TimeSpan
		{
			get { return TimeSpanField; }
			set { TimeSpanField = value; }
		}

		[DataMember]
		public DayOfWeekFlags  DaysOfWeek
		{
			get 
			{
				DayOfWeekFlags daysOfWeek;
				Enum.TryParse(DayOfWeekFlags_DaysOfWeek,out daysOfWeek);
				return daysOfWeek;
			}
			set { DayOfWeekFlags_DaysOfWeek = value.ToString(); }
		}
	}
}
