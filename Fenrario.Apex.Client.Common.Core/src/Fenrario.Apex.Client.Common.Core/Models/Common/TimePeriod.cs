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
	[DataContract(Name = "TimePeriod", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public partial class TimePeriod : ITimePeriod
	{
		[OptionalField]
		private string EndTimeField;

		[OptionalField]
		private string StartTimeField;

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
	}
}
