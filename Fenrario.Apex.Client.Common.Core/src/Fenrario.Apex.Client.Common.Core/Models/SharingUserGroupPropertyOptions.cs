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
	[DataContract(Name="SharingUserGroupPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class SharingUserGroupPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
		
		[System.Runtime.Serialization.OptionalField()]
		private bool IsDeletedField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool NameField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool OwnerEntityKeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool SharingUserGroupAccessType_AccessTypeField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool SharingUserGroupType_GroupTypeField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool UserEntityKeysField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsDeleted {
			get {
				return this.IsDeletedField;
			}
			set {
				this.IsDeletedField = value;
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
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool OwnerEntityKey {
			get {
				return this.OwnerEntityKeyField;
			}
			set {
				this.OwnerEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SharingUserGroupAccessType_AccessType {
			get {
				return this.SharingUserGroupAccessType_AccessTypeField;
			}
			set {
				this.SharingUserGroupAccessType_AccessTypeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SharingUserGroupType_GroupType {
			get {
				return this.SharingUserGroupType_GroupTypeField;
			}
			set {
				this.SharingUserGroupType_GroupTypeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool UserEntityKeys {
			get {
				return this.UserEntityKeysField;
			}
			set {
				this.UserEntityKeysField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AccessType {
			get {
				return this.SharingUserGroupAccessType_AccessType;
			}
			set {
				this.SharingUserGroupAccessType_AccessType = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool GroupType {
			get {
				return this.SharingUserGroupType_GroupType;
			}
			set {
				this.SharingUserGroupType_GroupType = value;
			}
		}
	}
}

#pragma warning restore 1591
