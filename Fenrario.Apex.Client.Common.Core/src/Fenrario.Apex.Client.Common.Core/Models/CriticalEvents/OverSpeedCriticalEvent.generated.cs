using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// OverSpeedCriticalEvent
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "OverSpeedCriticalEvent", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents")]
	public class OverSpeedCriticalEvent : CriticalEvent
	{
		[OptionalField]
		private bool? ExcessiveField;

		[OptionalField]
		private Speed SpeedField;

		/// <summary>
		/// Gets or sets the value of the Excessive
		/// </summary>
		[DataMember]
		public bool? Excessive
		{
			get { return ExcessiveField; }
			set { ExcessiveField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the Speed
		/// </summary>
		[DataMember]
		public Speed Speed
		{
			get { return SpeedField; }
			set { SpeedField = value; }
		}
	}
}
