using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// FollowingTimeCriticalEvent
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "FollowingTimeCriticalEvent", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.CriticalEvents")]
	public class FollowingTimeCriticalEvent : CriticalEvent
	{
		[OptionalField]
		private TimeSpan? FollowingTimeTriggerField;

		/// <summary>
		/// Gets or sets the value of the FollowingTimeTrigger
		/// </summary>
		[DataMember]
		public TimeSpan? FollowingTimeTrigger
		{
			get { return FollowingTimeTriggerField; }
			set { FollowingTimeTriggerField = value; }
		}
	}
}
