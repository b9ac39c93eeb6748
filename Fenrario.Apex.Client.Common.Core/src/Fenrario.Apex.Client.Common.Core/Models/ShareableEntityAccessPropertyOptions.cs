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
	[DataContract(Name="ShareableEntityAccessPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class ShareableEntityAccessPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
		
		[System.Runtime.Serialization.OptionalField()]
		private bool EntityType_ShareableEntityTypeField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool OwnerEntityKeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool ShareableEntityAccessPermission_PermissionField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool ShareableEntityKeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool SharingUserGroupEntityKeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool UserEntityKeyField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool EntityType_ShareableEntityType {
			get {
				return this.EntityType_ShareableEntityTypeField;
			}
			set {
				this.EntityType_ShareableEntityTypeField = value;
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
		public bool ShareableEntityAccessPermission_Permission {
			get {
				return this.ShareableEntityAccessPermission_PermissionField;
			}
			set {
				this.ShareableEntityAccessPermission_PermissionField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool ShareableEntityKey {
			get {
				return this.ShareableEntityKeyField;
			}
			set {
				this.ShareableEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SharingUserGroupEntityKey {
			get {
				return this.SharingUserGroupEntityKeyField;
			}
			set {
				this.SharingUserGroupEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool UserEntityKey {
			get {
				return this.UserEntityKeyField;
			}
			set {
				this.UserEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool ShareableEntityType {
			get {
				return this.EntityType_ShareableEntityType;
			}
			set {
				this.EntityType_ShareableEntityType = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Permission {
			get {
				return this.ShareableEntityAccessPermission_Permission;
			}
			set {
				this.ShareableEntityAccessPermission_Permission = value;
			}
		}
	}
}

#pragma warning restore 1591
