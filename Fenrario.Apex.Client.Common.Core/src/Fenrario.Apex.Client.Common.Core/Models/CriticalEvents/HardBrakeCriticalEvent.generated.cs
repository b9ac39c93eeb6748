using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// HardBrakeCriticalEvent
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "HardBrakeCriticalEvent", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents")]
	public class HardBrakeCriticalEvent : CriticalEvent
	{
		[OptionalField]
		private bool? ABSEnabledField;

		[OptionalField]
		private Speed DecelerationSpeedField;

		/// <summary>
		/// Gets or sets the value of the ABSEnabled
		/// </summary>
		[DataMember]
		public bool? ABSEnabled
		{
			get { return ABSEnabledField; }
			set { ABSEnabledField = value; }
		}

		/// <summary>
		/// Gets or sets the value of the DecelerationSpeed
		/// </summary>
		[DataMember]
		public Speed DecelerationSpeed
		{
			get { return DecelerationSpeedField; }
			set { DecelerationSpeedField = value; }
		}
	}
}
