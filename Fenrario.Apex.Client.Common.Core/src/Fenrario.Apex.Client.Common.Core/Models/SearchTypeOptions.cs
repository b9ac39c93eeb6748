namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="SearchTypeOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class SearchTypeOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private SimpleExpressionBase ExpressionField;

		[OptionalFieldAttribute()]
		private RelativeDateTime MaxAgeField;

		[OptionalFieldAttribute()]
		private int MaxResultsField;

		[OptionalFieldAttribute()]
		private SortingDetail OrderField;

		[OptionalFieldAttribute()]
		private bool ReturnTotalItemsField;

		[OptionalFieldAttribute()]
		private string TypeField;

		[OptionalFieldAttribute()]
		private bool UseExtendedTimeoutField;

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
		public int MaxResults
		{
			get
			{
				return this.MaxResultsField;
			}
			set
			{
				this.MaxResultsField = value;
			}
		}

		[DataMemberAttribute()]
		public SortingDetail Order
		{
			get
			{
				return this.OrderField;
			}
			set
			{
				this.OrderField = value;
			}
		}

		[DataMemberAttribute()]
		public bool ReturnTotalItems
		{
			get
			{
				return this.ReturnTotalItemsField;
			}
			set
			{
				this.ReturnTotalItemsField = value;
			}
		}

		[DataMemberAttribute()]
		public string Type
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

		[DataMemberAttribute()]
		public bool UseExtendedTimeout
		{
			get
			{
				return this.UseExtendedTimeoutField;
			}
			set
			{
				this.UseExtendedTimeoutField = value;
			}
		}
	}
}
