using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// StabilityControlCriticalEvent
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "StabilityControlCriticalEvent", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents")]
	public class StabilityControlCriticalEvent : CriticalEvent
	{
		[OptionalField]
		private double? NumberOfEventsField;

		/// <summary>
		/// Gets or sets the value of the NumberOfEvents
		/// </summary>
		[DataMember]
		public double? NumberOfEvents
		{
			get { return NumberOfEventsField; }
			set { NumberOfEventsField = value; }
		}
	}
}
