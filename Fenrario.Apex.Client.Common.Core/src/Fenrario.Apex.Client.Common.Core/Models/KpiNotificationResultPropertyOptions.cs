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
	[DataContract(Name="KpiNotificationResultPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class KpiNotificationResultPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.NotificationResultPropertyOptions
	{
    
		[System.Runtime.Serialization.OptionalField()]
		private bool FolderNameField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool NameField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool FolderName {
			get {
				return this.FolderNameField;
			}
			set {
				this.FolderNameField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
	}
}

#pragma warning restore 1591
