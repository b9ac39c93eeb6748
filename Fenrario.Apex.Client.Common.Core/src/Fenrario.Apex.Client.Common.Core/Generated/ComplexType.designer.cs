namespace Fenrario.Apex.Client.Common.Core.Models
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="TaskPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class TaskPropertyOptions : DomainEntityPropertyOptions, System.IComparable<TaskPropertyOptions>
	{
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool AdditionalServiceTimeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool AtEligibleLocationField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool BuildingDeliverySequenceField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool CancelledTimeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool CoordinateOverrideField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool DamagedQuantitiesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool DamagedQuantitiesReasonCodeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool DamagedQuantitiesReasonCodeDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions DamagedQuantitiesReasonCodeOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool DayOfWeekFlags_LocationDeliveryDaysField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool DependentOnField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool DisallowSignatureField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool FixedFeeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool GeocodeAccuracy_GeocodeAccuracyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IncreaseQuantitiesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsCancelledField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsPrimaryField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LastOrderDateField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LineItemsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.LineItemPropertyOptions LineItemsOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationAccountEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationAddressField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationAlternateContactField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationCategoryEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationContactField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationCoordinateField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationEquipmentTypeRestrictionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationIdentifierField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationIsDeletedField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationPhoneNumberField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationPriorityField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationStandardInstructionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationTypeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationWorkerRestrictionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.WorkerRestrictionPropertyOptions LocationWorkerRestrictionOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool LocationZoneField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ManipulationSource_CancelSourceField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool OpenCloseOverridesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions OpenCloseOverridesOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool OrderCancelReasonCodeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.OrderCancelReasonCodePropertyOptions OrderCancelReasonCodeOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool OrderEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool OverQuantitiesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool OverQuantitiesReasonCodeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool OverQuantitiesReasonCodeDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions OverQuantitiesReasonCodeOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool PlannedQuantitiesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool PriorityOverrideField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool QuantitiesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool QuantitiesReasonCodeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool QuantitiesReasonCodeDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions QuantitiesReasonCodeOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool QuantityInputQuality_QuantityInputQualityField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool QuantityInputTimestampField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool RouteHeadersField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool SequenceField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ServiceTimeTypeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ServiceTimeTypeEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.ServiceTimeTypePropertyOptions ServiceTimeTypeOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ServiceWindowOverridesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ShortQuantitiesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ShortQuantitiesReasonCodeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool ShortQuantitiesReasonCodeDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions ShortQuantitiesReasonCodeOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool StopCancelReasonCodeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.StopCancelReasonCodePropertyOptions StopCancelReasonCodeOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool TaskState_StateField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool TaskType_TypeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool TimeWindowImportanceField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool TimeWindowTypeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool TimeWindowTypeEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.TimeWindowTypePropertyOptions TimeWindowTypeOptionsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool VariableFeeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool WorldTimeZone_LocationTimeZoneField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool AdditionalServiceTime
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool AtEligibleLocation
		{
			get
			{
				return this.AtEligibleLocationField;
			}
			set
			{
				this.AtEligibleLocationField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool BuildingDeliverySequence
		{
			get
			{
				return this.BuildingDeliverySequenceField;
			}
			set
			{
				this.BuildingDeliverySequenceField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool CancelledTime
		{
			get
			{
				return this.CancelledTimeField;
			}
			set
			{
				this.CancelledTimeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool CoordinateOverride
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool DamagedQuantities
		{
			get
			{
				return this.DamagedQuantitiesField;
			}
			set
			{
				this.DamagedQuantitiesField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool DamagedQuantitiesReasonCode
		{
			get
			{
				return this.DamagedQuantitiesReasonCodeField;
			}
			set
			{
				this.DamagedQuantitiesReasonCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool DamagedQuantitiesReasonCodeDescription
		{
			get
			{
				return this.DamagedQuantitiesReasonCodeDescriptionField;
			}
			set
			{
				this.DamagedQuantitiesReasonCodeDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions DamagedQuantitiesReasonCodeOptions
		{
			get
			{
				return this.DamagedQuantitiesReasonCodeOptionsField;
			}
			set
			{
				this.DamagedQuantitiesReasonCodeOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool DayOfWeekFlags_LocationDeliveryDays
		{
			get
			{
				return this.DayOfWeekFlags_LocationDeliveryDaysField;
			}
			set
			{
				this.DayOfWeekFlags_LocationDeliveryDaysField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool DependentOn
		{
			get
			{
				return this.DependentOnField;
			}
			set
			{
				this.DependentOnField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool DisallowSignature
		{
			get
			{
				return this.DisallowSignatureField;
			}
			set
			{
				this.DisallowSignatureField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool FixedFee
		{
			get
			{
				return this.FixedFeeField;
			}
			set
			{
				this.FixedFeeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool GeocodeAccuracy_GeocodeAccuracy
		{
			get
			{
				return this.GeocodeAccuracy_GeocodeAccuracyField;
			}
			set
			{
				this.GeocodeAccuracy_GeocodeAccuracyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IncreaseQuantities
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsCancelled
		{
			get
			{
				return this.IsCancelledField;
			}
			set
			{
				this.IsCancelledField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsPrimary
		{
			get
			{
				return this.IsPrimaryField;
			}
			set
			{
				this.IsPrimaryField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LastOrderDate
		{
			get
			{
				return this.LastOrderDateField;
			}
			set
			{
				this.LastOrderDateField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LineItems
		{
			get
			{
				return this.LineItemsField;
			}
			set
			{
				this.LineItemsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.LineItemPropertyOptions LineItemsOptions
		{
			get
			{
				return this.LineItemsOptionsField;
			}
			set
			{
				this.LineItemsOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationAccountEntityKey
		{
			get
			{
				return this.LocationAccountEntityKeyField;
			}
			set
			{
				this.LocationAccountEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationAddress
		{
			get
			{
				return this.LocationAddressField;
			}
			set
			{
				this.LocationAddressField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationAlternateContact
		{
			get
			{
				return this.LocationAlternateContactField;
			}
			set
			{
				this.LocationAlternateContactField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationCategoryEntityKey
		{
			get
			{
				return this.LocationCategoryEntityKeyField;
			}
			set
			{
				this.LocationCategoryEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationContact
		{
			get
			{
				return this.LocationContactField;
			}
			set
			{
				this.LocationContactField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationCoordinate
		{
			get
			{
				return this.LocationCoordinateField;
			}
			set
			{
				this.LocationCoordinateField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationDescription
		{
			get
			{
				return this.LocationDescriptionField;
			}
			set
			{
				this.LocationDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationEntityKey
		{
			get
			{
				return this.LocationEntityKeyField;
			}
			set
			{
				this.LocationEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationEquipmentTypeRestrictions
		{
			get
			{
				return this.LocationEquipmentTypeRestrictionsField;
			}
			set
			{
				this.LocationEquipmentTypeRestrictionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationIdentifier
		{
			get
			{
				return this.LocationIdentifierField;
			}
			set
			{
				this.LocationIdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationIsDeleted
		{
			get
			{
				return this.LocationIsDeletedField;
			}
			set
			{
				this.LocationIsDeletedField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationPhoneNumber
		{
			get
			{
				return this.LocationPhoneNumberField;
			}
			set
			{
				this.LocationPhoneNumberField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationPriority
		{
			get
			{
				return this.LocationPriorityField;
			}
			set
			{
				this.LocationPriorityField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationStandardInstructions
		{
			get
			{
				return this.LocationStandardInstructionsField;
			}
			set
			{
				this.LocationStandardInstructionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationType
		{
			get
			{
				return this.LocationTypeField;
			}
			set
			{
				this.LocationTypeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationWorkerRestriction
		{
			get
			{
				return this.LocationWorkerRestrictionField;
			}
			set
			{
				this.LocationWorkerRestrictionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.WorkerRestrictionPropertyOptions LocationWorkerRestrictionOptions
		{
			get
			{
				return this.LocationWorkerRestrictionOptionsField;
			}
			set
			{
				this.LocationWorkerRestrictionOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationZone
		{
			get
			{
				return this.LocationZoneField;
			}
			set
			{
				this.LocationZoneField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ManipulationSource_CancelSource
		{
			get
			{
				return this.ManipulationSource_CancelSourceField;
			}
			set
			{
				this.ManipulationSource_CancelSourceField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool OpenCloseOverrides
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions OpenCloseOverridesOptions
		{
			get
			{
				return this.OpenCloseOverridesOptionsField;
			}
			set
			{
				this.OpenCloseOverridesOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool OrderCancelReasonCode
		{
			get
			{
				return this.OrderCancelReasonCodeField;
			}
			set
			{
				this.OrderCancelReasonCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.OrderCancelReasonCodePropertyOptions OrderCancelReasonCodeOptions
		{
			get
			{
				return this.OrderCancelReasonCodeOptionsField;
			}
			set
			{
				this.OrderCancelReasonCodeOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool OrderEntityKey
		{
			get
			{
				return this.OrderEntityKeyField;
			}
			set
			{
				this.OrderEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool OverQuantities
		{
			get
			{
				return this.OverQuantitiesField;
			}
			set
			{
				this.OverQuantitiesField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool OverQuantitiesReasonCode
		{
			get
			{
				return this.OverQuantitiesReasonCodeField;
			}
			set
			{
				this.OverQuantitiesReasonCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool OverQuantitiesReasonCodeDescription
		{
			get
			{
				return this.OverQuantitiesReasonCodeDescriptionField;
			}
			set
			{
				this.OverQuantitiesReasonCodeDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions OverQuantitiesReasonCodeOptions
		{
			get
			{
				return this.OverQuantitiesReasonCodeOptionsField;
			}
			set
			{
				this.OverQuantitiesReasonCodeOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool PlannedQuantities
		{
			get
			{
				return this.PlannedQuantitiesField;
			}
			set
			{
				this.PlannedQuantitiesField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool PriorityOverride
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Quantities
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool QuantitiesReasonCode
		{
			get
			{
				return this.QuantitiesReasonCodeField;
			}
			set
			{
				this.QuantitiesReasonCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool QuantitiesReasonCodeDescription
		{
			get
			{
				return this.QuantitiesReasonCodeDescriptionField;
			}
			set
			{
				this.QuantitiesReasonCodeDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions QuantitiesReasonCodeOptions
		{
			get
			{
				return this.QuantitiesReasonCodeOptionsField;
			}
			set
			{
				this.QuantitiesReasonCodeOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool QuantityInputQuality_QuantityInputQuality
		{
			get
			{
				return this.QuantityInputQuality_QuantityInputQualityField;
			}
			set
			{
				this.QuantityInputQuality_QuantityInputQualityField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool QuantityInputTimestamp
		{
			get
			{
				return this.QuantityInputTimestampField;
			}
			set
			{
				this.QuantityInputTimestampField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool RouteHeaders
		{
			get
			{
				return this.RouteHeadersField;
			}
			set
			{
				this.RouteHeadersField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Sequence
		{
			get
			{
				return this.SequenceField;
			}
			set
			{
				this.SequenceField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ServiceTimeType
		{
			get
			{
				return this.ServiceTimeTypeField;
			}
			set
			{
				this.ServiceTimeTypeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ServiceTimeTypeEntityKey
		{
			get
			{
				return this.ServiceTimeTypeEntityKeyField;
			}
			set
			{
				this.ServiceTimeTypeEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.ServiceTimeTypePropertyOptions ServiceTimeTypeOptions
		{
			get
			{
				return this.ServiceTimeTypeOptionsField;
			}
			set
			{
				this.ServiceTimeTypeOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ServiceWindowOverrides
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
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptions
		{
			get
			{
				return this.ServiceWindowOverridesOptionsField;
			}
			set
			{
				this.ServiceWindowOverridesOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ShortQuantities
		{
			get
			{
				return this.ShortQuantitiesField;
			}
			set
			{
				this.ShortQuantitiesField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ShortQuantitiesReasonCode
		{
			get
			{
				return this.ShortQuantitiesReasonCodeField;
			}
			set
			{
				this.ShortQuantitiesReasonCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ShortQuantitiesReasonCodeDescription
		{
			get
			{
				return this.ShortQuantitiesReasonCodeDescriptionField;
			}
			set
			{
				this.ShortQuantitiesReasonCodeDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions ShortQuantitiesReasonCodeOptions
		{
			get
			{
				return this.ShortQuantitiesReasonCodeOptionsField;
			}
			set
			{
				this.ShortQuantitiesReasonCodeOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool StopCancelReasonCode
		{
			get
			{
				return this.StopCancelReasonCodeField;
			}
			set
			{
				this.StopCancelReasonCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.StopCancelReasonCodePropertyOptions StopCancelReasonCodeOptions
		{
			get
			{
				return this.StopCancelReasonCodeOptionsField;
			}
			set
			{
				this.StopCancelReasonCodeOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool TaskState_State
		{
			get
			{
				return this.TaskState_StateField;
			}
			set
			{
				this.TaskState_StateField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool TaskType_Type
		{
			get
			{
				return this.TaskType_TypeField;
			}
			set
			{
				this.TaskType_TypeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool TimeWindowImportance
		{
			get
			{
				return this.TimeWindowImportanceField;
			}
			set
			{
				this.TimeWindowImportanceField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool TimeWindowType
		{
			get
			{
				return this.TimeWindowTypeField;
			}
			set
			{
				this.TimeWindowTypeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool TimeWindowTypeEntityKey
		{
			get
			{
				return this.TimeWindowTypeEntityKeyField;
			}
			set
			{
				this.TimeWindowTypeEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.TimeWindowTypePropertyOptions TimeWindowTypeOptions
		{
			get
			{
				return this.TimeWindowTypeOptionsField;
			}
			set
			{
				this.TimeWindowTypeOptionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool VariableFee
		{
			get
			{
				return this.VariableFeeField;
			}
			set
			{
				this.VariableFeeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool WorldTimeZone_LocationTimeZone
		{
			get
			{
				return this.WorldTimeZone_LocationTimeZoneField;
			}
			set
			{
				this.WorldTimeZone_LocationTimeZoneField = value;
			}
		}

		#region Methods
		public int CompareTo(TaskPropertyOptions other)
		{
			if (this.LineItems && !other.LineItems)
			{
				return 1;
			}
			else if (!this.LineItems && other.LineItems)
			{
				return -1;
			}

			return 0;
		}
		#endregion
		
		#region Models Support
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool QuantityInputQuality
		{
			get
			{
				return this.QuantityInputQuality_QuantityInputQuality;
			}
			set
			{
				this.QuantityInputQuality_QuantityInputQuality = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool State
		{
			get
			{
				return this.TaskState_State;
			}
			set
			{
				this.TaskState_State = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Type
		{
			get
			{
				return this.TaskType_Type;
			}
			set
			{
				this.TaskType_Type = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationTimeZone
		{
			get
			{
				return this.WorldTimeZone_LocationTimeZone;
			}
			set
			{
				this.WorldTimeZone_LocationTimeZone = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool LocationDeliveryDays
		{
			get
			{
				return this.DayOfWeekFlags_LocationDeliveryDays;
			}
			set
			{
				this.DayOfWeekFlags_LocationDeliveryDays = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool GeocodeAccuracy
		{
			get
			{
				return this.GeocodeAccuracy_GeocodeAccuracy;
			}
			set
			{
				this.GeocodeAccuracy_GeocodeAccuracy = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool CancelSource
		{
			get
			{
				return this.ManipulationSource_CancelSource;
			}
			set
			{
				this.ManipulationSource_CancelSource = value;
			}
		}
		#endregion
	}
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="WorkerRestrictionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class WorkerRestrictionPropertyOptions : PropertyOptions
	{
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool AllowDisallow_RuleField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool WorkerEntityKeysField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool AllowDisallow_Rule
		{
			get
			{
				return this.AllowDisallow_RuleField;
			}
			set
			{
				this.AllowDisallow_RuleField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool WorkerEntityKeys
		{
			get
			{
				return this.WorkerEntityKeysField;
			}
			set
			{
				this.WorkerEntityKeysField = value;
			}
		}
		
		#region Models Support
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Rule
		{
			get
			{
				return this.AllowDisallow_Rule;
			}
			set
			{
				this.AllowDisallow_Rule = value;
			}
		}
		#endregion
	}
}
