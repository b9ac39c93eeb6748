using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// FCWCriticalEvent
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "FCWCriticalEvent", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents")]
	public class FCWCriticalEvent : CriticalEvent
	{
		[OptionalField]
		private Speed ExternalAccelerationDemandField;

		[OptionalField]
		private bool? HapticField;

		[OptionalField]
		private bool? MitigationField;

		/// <summary>
		/// Gets or sets the value of the ExternalAccelerationDemand
		/// </summary>
		[DataMember]
		public Speed ExternalAccelerationDemand
		{
			get { return ExternalAccelerationDemandField; }
			set { ExternalAccelerationDemandField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the Haptic
		/// </summary>
		[DataMember]
		public bool? Haptic
		{
			get { return HapticField; }
			set { HapticField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the Mitigation
		/// </summary>
		[DataMember]
		public bool? Mitigation
		{
			get { return MitigationField; }
			set { MitigationField = value; }
		}
	}
}
