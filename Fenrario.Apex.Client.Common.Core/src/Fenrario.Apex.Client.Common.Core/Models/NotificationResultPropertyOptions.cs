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
	[DataContract(Name="NotificationResultPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[KnownType(typeof(KpiNotificationResultPropertyOptions))]
	public class NotificationResultPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
		[System.Runtime.Serialization.OptionalField()]
		private bool EntityPkeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool NotificationCountField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool EntityPkey {
			get {
				return this.EntityPkeyField;
			}
			set {
				this.EntityPkeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool NotificationCount {
			get {
				return this.NotificationCountField;
			}
			set {
				this.NotificationCountField = value;
			}
		}
	}
}

#pragma warning restore 1591
