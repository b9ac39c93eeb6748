namespace Fenrario.Apex.Client.Common.Core.Models
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ClientSharedPreferenceBasePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ClientSharedPreferencePropertyOptions))]
	[global::System.Runtime.Serialization.KnownTypeAttribute(typeof(RouteCardSharedPreferencePropertyOptions))]
	public class ClientSharedPreferenceBasePropertyOptions : DomainEntityPropertyOptions
	{
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ClientApplicationIdentifierField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool GroupingField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IdentifierField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool PrimaryEnterpriseViewEntityKeysField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool UserGroupEntityKeysField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ValueField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ClientApplicationIdentifier
		{
			get
			{
				return this.ClientApplicationIdentifierField;
			}
			set
			{
				this.ClientApplicationIdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Grouping
		{
			get
			{
				return this.GroupingField;
			}
			set
			{
				this.GroupingField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Identifier
		{
			get
			{
				return this.IdentifierField;
			}
			set
			{
				this.IdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool PrimaryEnterpriseViewEntityKeys
		{
			get
			{
				return this.PrimaryEnterpriseViewEntityKeysField;
			}
			set
			{
				this.PrimaryEnterpriseViewEntityKeysField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool UserGroupEntityKeys
		{
			get
			{
				return this.UserGroupEntityKeysField;
			}
			set
			{
				this.UserGroupEntityKeysField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Value
		{
			get
			{
				return this.ValueField;
			}
			set
			{
				this.ValueField = value;
			}
		}
	}
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ClientSharedPreferencePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class ClientSharedPreferencePropertyOptions : ClientSharedPreferenceBasePropertyOptions
	{
	}
}
