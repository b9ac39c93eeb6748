namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="TimeWindowTypePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class TimeWindowTypePropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
	{
		[OptionalFieldAttribute()]
		private bool ColorField;

		[OptionalFieldAttribute()]
		private bool DescriptionField;

		[OptionalFieldAttribute()]
		private bool IdentifierField;

		[OptionalFieldAttribute()]
		private bool IsDeletedField;

		[OptionalFieldAttribute()]
		private bool OpenCloseTimesField;

		[OptionalFieldAttribute()]
		private OrderClassifiedOpenCloseDetailPropertyOptions OpenCloseTimesOptionsField;

		[OptionalFieldAttribute()]
		private bool ServiceWindowsField;

		[OptionalFieldAttribute()]
		private OrderClassifiedServiceWindowDetailPropertyOptions ServiceWindowsOptionsField;

		[DataMemberAttribute()]
		public bool Color
		{
			get
			{
				return this.ColorField;
			}
			set
			{
				this.ColorField = value;
			}
		}

		[DataMemberAttribute()]
		public bool Description
		{
			get
			{
				return this.DescriptionField;
			}
			set
			{
				this.DescriptionField = value;
			}
		}

		[DataMemberAttribute()]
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

		[DataMemberAttribute()]
		public bool IsDeleted
		{
			get
			{
				return this.IsDeletedField;
			}
			set
			{
				this.IsDeletedField = value;
			}
		}

		[DataMemberAttribute()]
		public bool OpenCloseTimes
		{
			get
			{
				return this.OpenCloseTimesField;
			}
			set
			{
				this.OpenCloseTimesField = value;
			}
		}

		[DataMemberAttribute()]
		public OrderClassifiedOpenCloseDetailPropertyOptions OpenCloseTimesOptions
		{
			get
			{
				return this.OpenCloseTimesOptionsField;
			}
			set
			{
				this.OpenCloseTimesOptionsField = value;
			}
		}

		[DataMemberAttribute()]
		public bool ServiceWindows
		{
			get
			{
				return this.ServiceWindowsField;
			}
			set
			{
				this.ServiceWindowsField = value;
			}
		}

		[DataMemberAttribute()]
		public OrderClassifiedServiceWindowDetailPropertyOptions ServiceWindowsOptions
		{
			get
			{
				return this.ServiceWindowsOptionsField;
			}
			set
			{
				this.ServiceWindowsOptionsField = value;
			}
		}
	}
}
