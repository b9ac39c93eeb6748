namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="PasswordPolicyViolation", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class PasswordPolicyViolation : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private ViolationType TypeField;

		public ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		[DataMemberAttribute()]
		public ViolationType Type
		{
			get
			{
				return this.TypeField;
			}
			set
			{
				this.TypeField = value;
			}
		}

		[DataContractAttribute(Name="PasswordPolicyViolation.ViolationType", Namespace="http://fenrario.com/apex/DataContracts/")]
		public enum ViolationType
		{
			[EnumMemberAttribute()]
			TooShort = 0,

			[EnumMemberAttribute()]
			AlreadyUsed = 1,

			[EnumMemberAttribute()]
			Expired = 2,

			[EnumMemberAttribute()]
			TooFewAlphaCharacters = 3,

			[EnumMemberAttribute()]
			TooFewNumericCharacters = 4,

			[EnumMemberAttribute()]
			UsernameMatch = 5,

			[EnumMemberAttribute()]
			PasswordHistory = 6,
		}
	}
}
