#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models

{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	

	[DebuggerStepThrough()]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[Serializable()]
	[DataContract(Name="OpportunityNotificationPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class OpportunityNotificationPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
    
		[System.Runtime.Serialization.OptionalField()]
		private bool UserEntityKeyField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool UserEntityKey {
			get {
				return this.UserEntityKeyField;
			}
			set {
				this.UserEntityKeyField = value;
			}
		}
	}
}

#pragma warning restore 1591
