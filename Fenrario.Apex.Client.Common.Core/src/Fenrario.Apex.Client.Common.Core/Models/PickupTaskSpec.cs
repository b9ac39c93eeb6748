namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="PickupTaskSpec", Namespace="http://fenrario.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class PickupTaskSpec : TaskSpec
	{
		[OptionalFieldAttribute()]
		private System.TimeSpan AdditionalServiceTimeField;

		[OptionalFieldAttribute()]
		private Coordinate CoordinateOverrideField;

		[OptionalFieldAttribute()]
		private Quantities IncreaseQuantitiesField;

		[OptionalFieldAttribute()]
		private TaskOpenCloseOverrideDetail[] OpenCloseOverridesField;

		[OptionalFieldAttribute()]
		private System.Nullable<int> PriorityOverrideField;

		[OptionalFieldAttribute()]
		private Quantities QuantitiesField;

		[OptionalFieldAttribute()]
		private System.Nullable<long> RequiredDestinationEntityKeyField;

		[OptionalFieldAttribute()]
		private System.Nullable<long> RequiredOriginEntityKeyField;

		[OptionalFieldAttribute()]
		private long ServiceLocationEntityKeyField;

		[OptionalFieldAttribute()]
		private TaskServiceWindowOverrideDetail[] ServiceWindowOverridesField;

		[DataMemberAttribute()]
		public System.TimeSpan AdditionalServiceTime
		{
			get
			{
				return this.AdditionalServiceTimeField;
			}
			set
			{
				this.AdditionalServiceTimeField = value;
			}
		}

		[DataMemberAttribute()]
		public Coordinate CoordinateOverride
		{
			get
			{
				return this.CoordinateOverrideField;
			}
			set
			{
				this.CoordinateOverrideField = value;
			}
		}

		[DataMemberAttribute()]
		public Quantities IncreaseQuantities
		{
			get
			{
				return this.IncreaseQuantitiesField;
			}
			set
			{
				this.IncreaseQuantitiesField = value;
			}
		}

		[DataMemberAttribute()]
		public TaskOpenCloseOverrideDetail[] OpenCloseOverrides
		{
			get
			{
				return this.OpenCloseOverridesField;
			}
			set
			{
				this.OpenCloseOverridesField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<int> PriorityOverride
		{
			get
			{
				return this.PriorityOverrideField;
			}
			set
			{
				this.PriorityOverrideField = value;
			}
		}

		[DataMemberAttribute()]
		public Quantities Quantities
		{
			get
			{
				return this.QuantitiesField;
			}
			set
			{
				this.QuantitiesField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<long> RequiredDestinationEntityKey
		{
			get
			{
				return this.RequiredDestinationEntityKeyField;
			}
			set
			{
				this.RequiredDestinationEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public System.Nullable<long> RequiredOriginEntityKey
		{
			get
			{
				return this.RequiredOriginEntityKeyField;
			}
			set
			{
				this.RequiredOriginEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public long ServiceLocationEntityKey
		{
			get
			{
				return this.ServiceLocationEntityKeyField;
			}
			set
			{
				this.ServiceLocationEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides
		{
			get
			{
				return this.ServiceWindowOverridesField;
			}
			set
			{
				this.ServiceWindowOverridesField = value;
			}
		}
	}
}
