namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="SearchOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class SearchOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private RelativeDateTime MaxAgeField;

		[OptionalFieldAttribute()]
		private bool RetrieveRelatedEntitiesField;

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
		public RelativeDateTime MaxAge
		{
			get
			{
				return this.MaxAgeField;
			}
			set
			{
				this.MaxAgeField = value;
			}
		}

		[DataMemberAttribute()]
		public bool RetrieveRelatedEntities
		{
			get
			{
				return this.RetrieveRelatedEntitiesField;
			}
			set
			{
				this.RetrieveRelatedEntitiesField = value;
			}
		}
	}
}
