namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="CalculateRoutesArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class CalculateRoutesArgs : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private SimpleExpressionBase ExpressionField;

		[OptionalFieldAttribute()]
		private System.Nullable<long> SessionEntityKeyField;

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
		public SimpleExpressionBase Expression
		{
			get
			{
				return this.ExpressionField;
			}
			set
			{
				this.ExpressionField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<long> SessionEntityKey
		{
			get
			{
				return this.SessionEntityKeyField;
			}
			set
			{
				this.SessionEntityKeyField = value;
			}
		}
	}
}
