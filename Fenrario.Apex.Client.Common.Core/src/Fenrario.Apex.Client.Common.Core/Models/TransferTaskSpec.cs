namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="TransferTaskSpec", Namespace="http://fenrario.example/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public partial class TransferTaskSpec : TaskSpec
	{
		[OptionalFieldAttribute()]
		private System.TimeSpan DeliveryAdditionalServiceTimeField;

		[OptionalFieldAttribute()]
		private Coordinate DeliveryCoordinateOverrideField;

		[OptionalFieldAttribute()]
		private long DeliveryLocationEntityKeyField;

		[OptionalFieldAttribute()]
		private TaskOpenCloseOverrideDetail[] DeliveryOpenCloseOverridesField;

		[OptionalFieldAttribute()]
		private TaskServiceWindowOverrideDetail[] DeliveryServiceWindowOverridesField;

		[OptionalFieldAttribute()]
		private Quantities IncreaseQuantitiesField;

		[OptionalFieldAttribute()]
		private System.TimeSpan PickupAdditionalServiceTimeField;

		[OptionalFieldAttribute()]
		private Coordinate PickupCoordinateOverrideField;

		[OptionalFieldAttribute()]
		private long PickupLocationEntityKeyField;

		[OptionalFieldAttribute()]
		private TaskOpenCloseOverrideDetail[] PickupOpenCloseOverridesField;

		[OptionalFieldAttribute()]
		private TaskServiceWindowOverrideDetail[] PickupServiceWindowOverridesField;

		[OptionalFieldAttribute()]
		private Quantities QuantitiesField;

		[OptionalFieldAttribute()]
		private System.Nullable<long> RequiredOriginEntityKeyField;

		[DataMemberAttribute()]
		public System.TimeSpan DeliveryAdditionalServiceTime
		{
			get
			{
				return this.DeliveryAdditionalServiceTimeField;
			}
			set
			{
				this.DeliveryAdditionalServiceTimeField = value;
			}
		}

		[DataMemberAttribute()]
		public Coordinate DeliveryCoordinateOverride
		{
			get
			{
				return this.DeliveryCoordinateOverrideField;
			}
			set
			{
				this.DeliveryCoordinateOverrideField = value;
			}
		}

		[DataMemberAttribute()]
		public long DeliveryLocationEntityKey
		{
			get
			{
				return this.DeliveryLocationEntityKeyField;
			}
			set
			{
				this.DeliveryLocationEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public TaskOpenCloseOverrideDetail[] DeliveryOpenCloseOverrides
		{
			get
			{
				return this.DeliveryOpenCloseOverridesField;
			}
			set
			{
				this.DeliveryOpenCloseOverridesField = value;
			}
		}

		[DataMemberAttribute()]
		public TaskServiceWindowOverrideDetail[] DeliveryServiceWindowOverrides
		{
			get
			{
				return this.DeliveryServiceWindowOverridesField;
			}
			set
			{
				this.DeliveryServiceWindowOverridesField = value;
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
		public System.TimeSpan PickupAdditionalServiceTime
		{
			get
			{
				return this.PickupAdditionalServiceTimeField;
			}
			set
			{
				this.PickupAdditionalServiceTimeField = value;
			}
		}

		[DataMemberAttribute()]
		public Coordinate PickupCoordinateOverride
		{
			get
			{
				return this.PickupCoordinateOverrideField;
			}
			set
			{
				this.PickupCoordinateOverrideField = value;
			}
		}

		[DataMemberAttribute()]
		public long PickupLocationEntityKey
		{
			get
			{
				return this.PickupLocationEntityKeyField;
			}
			set
			{
				this.PickupLocationEntityKeyField = value;
			}
		}

		[DataMemberAttribute()]
		public TaskOpenCloseOverrideDetail[] PickupOpenCloseOverrides
		{
			get
			{
				return this.PickupOpenCloseOverridesField;
			}
			set
			{
				this.PickupOpenCloseOverridesField = value;
			}
		}

		[DataMemberAttribute()]
		public TaskServiceWindowOverrideDetail[] PickupServiceWindowOverrides
		{
			get
			{
				return this.PickupServiceWindowOverridesField;
			}
			set
			{
				this.PickupServiceWindowOverridesField = value;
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
	}
}
