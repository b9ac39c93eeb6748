namespace Fenrario.Apex.Client.Common.Core.Models
{
	[System.Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContract(Name = "Order", Namespace = "http://contracts.example/apex/DataContracts/")]
	public partial class Order
	{
		[System.Runtime.Serialization.OptionalField]
		private string BeginDateField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities DeliveryQuantitiesDifferenceField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities DeliveryQuantitiesPercentageDifferenceField;

		[System.Runtime.Serialization.OptionalField]
		private string DeviceIdentifierField;

		[System.Runtime.Serialization.OptionalField]
		private string EndDateField;

		[System.Runtime.Serialization.OptionalField]
		private string EntryMethod_EntryMethodField;

		[System.Runtime.Serialization.OptionalField]
		private long ManagedByUserEntityKeyField;

		[System.Runtime.Serialization.OptionalField]
		private string MobileDeviceIdentifierField;

		[System.Runtime.Serialization.OptionalField]
		private string MobileQuantityItemSource_SourceField;

		[System.Runtime.Serialization.OptionalField]
		private double? NetRevenueField;

		[System.Runtime.Serialization.OptionalField]
		private OrderOpenCloseDetail[] OpenCloseDetailsField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PickupQuantitiesDifferenceField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PickupQuantitiesPercentageDifferenceField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PlannedDeliveryCategory1QuantitiesField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PlannedDeliveryCategory2QuantitiesField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PlannedDeliveryCategory3QuantitiesField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PlannedDeliveryQuantitiesField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PlannedPickupCategory1QuantitiesField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PlannedPickupCategory2QuantitiesField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PlannedPickupCategory3QuantitiesField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities PlannedPickupQuantitiesField;

		[System.Runtime.Serialization.OptionalField]
		private string PreferredRouteIdentifierField;

		[System.Runtime.Serialization.OptionalField]
		private string PreferredRouteIdentifierOverrideField;

		[System.Runtime.Serialization.OptionalField]
		private ProductType[] ProductTypesField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities RestrictivenessField;

		[System.Runtime.Serialization.OptionalField]
		private Worker[] RouteWorkersField;

		[System.Runtime.Serialization.OptionalField]
		private System.Collections.Generic.Dictionary<string, object> ServiceLocationCustomPropertiesField;

		[System.Runtime.Serialization.OptionalField]
		private OrderServiceWindowDetail[] ServiceWindowDetailsField;

		[System.Runtime.Serialization.OptionalField]
		private string SessionDateField;

		[System.Runtime.Serialization.OptionalField]
		private string SessionDescriptionField;

		[System.Runtime.Serialization.OptionalField]
		private long? SessionEntityKeyField;

		[System.Runtime.Serialization.OptionalField]
		private bool SessionIsDeletedField;

		[System.Runtime.Serialization.OptionalField]
		private string SessionMode_SessionModeField;

		[System.Runtime.Serialization.OptionalField]
		private string SpecialInstructionsField;

		[System.Runtime.Serialization.OptionalField]
		private int? StopPlannedSequenceNumberField;

		[System.Runtime.Serialization.OptionalField]
		private int? StopSequenceNumberField;

		[System.Runtime.Serialization.OptionalField]
		private string TakenByField;

		[System.Runtime.Serialization.OptionalField]
		private long? UnassignedOrderGroupEntityKeyField;

		[System.Runtime.Serialization.OptionalField]
		private Quantities UnassignedRestrictivenessField;

		[System.Runtime.Serialization.OptionalField]
		private VerificationHistoryItem[] VerificationHistoryField;

		[System.Runtime.Serialization.OptionalField]
		private WorkflowExtension[] WorkflowExtensionsField;

		[System.Runtime.Serialization.DataMember]
		public string BeginDate
		{
			get { return BeginDateField; }
			set { BeginDateField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities DeliveryQuantitiesDifference
		{
			get { return DeliveryQuantitiesDifferenceField; }
			set { DeliveryQuantitiesDifferenceField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities DeliveryQuantitiesPercentageDifference
		{
			get { return DeliveryQuantitiesPercentageDifferenceField; }
			set { DeliveryQuantitiesPercentageDifferenceField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string DeviceIdentifier
		{
			get { return DeviceIdentifierField; }
			set { DeviceIdentifierField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string EndDate
		{
			get { return EndDateField; }
			set { EndDateField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string EntryMethod_EntryMethod
		{
			get { return EntryMethod_EntryMethodField; }
			set { EntryMethod_EntryMethodField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public long ManagedByUserEntityKey
		{
			get { return ManagedByUserEntityKeyField; }
			set { ManagedByUserEntityKeyField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string MobileDeviceIdentifier
		{
			get { return MobileDeviceIdentifierField; }
			set { MobileDeviceIdentifierField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string MobileQuantityItemSource_Source
		{
			get { return MobileQuantityItemSource_SourceField; }
			set { MobileQuantityItemSource_SourceField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public double? NetRevenue
		{
			get { return NetRevenueField; }
			set { NetRevenueField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public OrderOpenCloseDetail[] OpenCloseDetails
		{
			get { return OpenCloseDetailsField; }
			set { OpenCloseDetailsField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PickupQuantitiesDifference
		{
			get { return PickupQuantitiesDifferenceField; }
			set { PickupQuantitiesDifferenceField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PickupQuantitiesPercentageDifference
		{
			get { return PickupQuantitiesPercentageDifferenceField; }
			set { PickupQuantitiesPercentageDifferenceField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PlannedDeliveryCategory1Quantities
		{
			get { return PlannedDeliveryCategory1QuantitiesField; }
			set { PlannedDeliveryCategory1QuantitiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PlannedDeliveryCategory2Quantities
		{
			get { return PlannedDeliveryCategory2QuantitiesField; }
			set { PlannedDeliveryCategory2QuantitiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PlannedDeliveryCategory3Quantities
		{
			get { return PlannedDeliveryCategory3QuantitiesField; }
			set { PlannedDeliveryCategory3QuantitiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PlannedDeliveryQuantities
		{
			get { return PlannedDeliveryQuantitiesField; }
			set { PlannedDeliveryQuantitiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PlannedPickupCategory1Quantities
		{
			get { return PlannedPickupCategory1QuantitiesField; }
			set { PlannedPickupCategory1QuantitiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PlannedPickupCategory2Quantities
		{
			get { return PlannedPickupCategory2QuantitiesField; }
			set { PlannedPickupCategory2QuantitiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PlannedPickupCategory3Quantities
		{
			get { return PlannedPickupCategory3QuantitiesField; }
			set { PlannedPickupCategory3QuantitiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities PlannedPickupQuantities
		{
			get { return PlannedPickupQuantitiesField; }
			set { PlannedPickupQuantitiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string PreferredRouteIdentifier
		{
			get { return PreferredRouteIdentifierField; }
			set { PreferredRouteIdentifierField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string PreferredRouteIdentifierOverride
		{
			get { return PreferredRouteIdentifierOverrideField; }
			set { PreferredRouteIdentifierOverrideField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public ProductType[] ProductTypes
		{
			get { return ProductTypesField; }
			set { ProductTypesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities Restrictiveness
		{
			get { return RestrictivenessField; }
			set { RestrictivenessField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Worker[] RouteWorkers
		{
			get { return RouteWorkersField; }
			set { RouteWorkersField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public System.Collections.Generic.Dictionary<string, object> ServiceLocationCustomProperties
		{
			get { return ServiceLocationCustomPropertiesField; }
			set { ServiceLocationCustomPropertiesField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public OrderServiceWindowDetail[] ServiceWindowDetails
		{
			get { return ServiceWindowDetailsField; }
			set { ServiceWindowDetailsField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string SessionDate
		{
			get { return SessionDateField; }
			set { SessionDateField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string SessionDescription
		{
			get { return SessionDescriptionField; }
			set { SessionDescriptionField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public long? SessionEntityKey
		{
			get { return SessionEntityKeyField; }
			set { SessionEntityKeyField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public bool SessionIsDeleted
		{
			get { return SessionIsDeletedField; }
			set { SessionIsDeletedField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string SessionMode_SessionMode
		{
			get { return SessionMode_SessionModeField; }
			set { SessionMode_SessionModeField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string SpecialInstructions
		{
			get { return SpecialInstructionsField; }
			set { SpecialInstructionsField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public int? StopPlannedSequenceNumber
		{
			get { return StopPlannedSequenceNumberField; }
			set { StopPlannedSequenceNumberField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public int? StopSequenceNumber
		{
			get { return StopSequenceNumberField; }
			set { StopSequenceNumberField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public string TakenBy
		{
			get { return TakenByField; }
			set { TakenByField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public long? UnassignedOrderGroupEntityKey
		{
			get { return UnassignedOrderGroupEntityKeyField; }
			set { UnassignedOrderGroupEntityKeyField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public Quantities UnassignedRestrictiveness
		{
			get { return UnassignedRestrictivenessField; }
			set { UnassignedRestrictivenessField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public VerificationHistoryItem[] VerificationHistory
		{
			get { return VerificationHistoryField; }
			set { VerificationHistoryField = value; }
		}

		[System.Runtime.Serialization.DataMember]
		public WorkflowExtension[] WorkflowExtensions
		{
			get { return WorkflowExtensionsField; }
			set { WorkflowExtensionsField = value; }
		}
	}
}
