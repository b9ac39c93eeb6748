using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Security;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "WeeklyTimePeriod", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class WeeklyTimePeriod : ITimePeriod
	{
		[OptionalField]
		private TimeOfWeek EndTimeField;

		[OptionalField]
		private TimeOfWeek StartTimeField;

		[DataMember]
		public TimeOfWeek EndTime
		{
			get { return EndTimeField; }
			set { EndTimeField = value; }
		}

		[DataMember]
		public TimeOfWeek StartTime
		{
			get { return StartTimeField; }
			set { StartTimeField = value; }
		}
	}
}
