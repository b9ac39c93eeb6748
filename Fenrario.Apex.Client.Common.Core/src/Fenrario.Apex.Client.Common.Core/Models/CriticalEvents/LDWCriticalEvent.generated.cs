using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// LDWCriticalEvent
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "LDWCriticalEvent", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents")]
	public class LDWCriticalEvent : CriticalEvent
	{
		[OptionalField]
		private bool? IsActualField;

		[OptionalField]
		private bool? IsDisableField;

		[OptionalField]
		private bool? IsImminentField;

		[OptionalField]
		private double? NumberOfEventsField;

		/// <summary>
		/// Gets or sets the value of the IsActual
		/// </summary>
		[DataMember]
		public bool? IsActual
		{
			get { return IsActualField; }
			set { IsActualField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the IsDisable
		/// </summary>
		[DataMember]
		public bool? IsDisable
		{
			get { return IsDisableField; }
			set { IsDisableField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the IsImminent
		/// </summary>
		[DataMember]
		public bool? IsImminent
		{
			get { return IsImminentField; }
			set { IsImminentField = value; }
		}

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
