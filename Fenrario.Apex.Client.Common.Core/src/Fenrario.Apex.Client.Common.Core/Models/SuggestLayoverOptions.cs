namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="SuggestLayoverOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class SuggestLayoverOptions : object, IExtensibleDataObject
	{
		[System.NonSerializedAttribute()]
		private ExtensionDataObject extensionDataField;

		[OptionalFieldAttribute()]
		private long[] AdditionalLayoverLocationEntityKeysField;

		[OptionalFieldAttribute()]
		private LayoverDeparture DepartureTypeField;

		[OptionalFieldAttribute()]
		private int NumToSuggestField;

		[OptionalFieldAttribute()]
		private bool PaidField;

		[OptionalFieldAttribute()]
		private Placement PlacementField;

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
		public long[] AdditionalLayoverLocationEntityKeys
		{
			get
			{
				return this.AdditionalLayoverLocationEntityKeysField;
			}
			set
			{
				this.AdditionalLayoverLocationEntityKeysField = value;
			}
		}

		[DataMemberAttribute()]
		public LayoverDeparture DepartureType
		{
			get
			{
				return this.DepartureTypeField;
			}
			set
			{
				this.DepartureTypeField = value;
			}
		}

		[DataMemberAttribute()]
		public int NumToSuggest
		{
			get
			{
				return this.NumToSuggestField;
			}
			set
			{
				this.NumToSuggestField = value;
			}
		}

		[DataMemberAttribute()]
		public bool Paid
		{
			get
			{
				return this.PaidField;
			}
			set
			{
				this.PaidField = value;
			}
		}

		[DataMemberAttribute()]
		public Placement Placement
		{
			get
			{
				return this.PlacementField;
			}
			set
			{
				this.PlacementField = value;
			}
		}
	}
}
