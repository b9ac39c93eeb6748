namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Fenrario.Base.Persistence;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;

#endregion


    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("ReSharper", "InconsistentNaming")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "StopAction", Namespace = "http://fenrario.example/apex/DataContracts/")]
   public partial class StopAction : DomainEntity, IEntityTypeAttributesAware
   {

       public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
       {
           TitlePlural = ProjectResources.StopActionTitlePlural,
           TitleSingular = ProjectResources.StopActionTitleSingular,
           IconImageSmall = ProjectResources.OrderIconImageSmall,
           FunctionalGroup = null,
           HasPermissions = false,
           HasImportOptions = false,
           IsCacheable = true
       };

       public static IntegerValidationRule UrgencyIncreaseValidator = new IntegerValidationRule
       {
           MinValue = 0,
           MaxValue = 999999999,
           ValidatedProperty = ProjectResources.UrgencyIncreaseTitle
       };
       /// <summary>
       /// Instantiates an instance of the StopAction class.
       /// </summary>
       public StopAction()
       {
       }


       #region PropertiesFields

       [DataMember]
       public string Consignee
       {
           get { return ConsigneeField; }

           set { ConsigneeField = value; }
       }

       [DataMember]
       public Quantities DamagedQuantities
       {
           get { return DamagedQuantitiesField; }

           set { DamagedQuantitiesField = value; }
       }

       [DataMember]
       public string EntryMethod_OrderEntryMethod
       {
           get { return EntryMethod_OrderEntryMethodField; }

           set { EntryMethod_OrderEntryMethodField = value; }
       }

       [DataMember]
       public bool IsCurrent
       {
           get { return IsCurrentField; }

           set { IsCurrentField = value; }
       }

       [DataMember]
       public bool IsLockedToRoute
       {
           get { return IsLockedToRouteField; }

           set { IsLockedToRouteField = value; }
       }

       [DataMember]
       public string LineItemTypeDefault_OrderLineItemPreference
       {
           get { return LineItemTypeDefault_OrderLineItemPreferenceField; }

           set { LineItemTypeDefault_OrderLineItemPreferenceField = value; }
       }

       [DataMember]
       public string NetworkHazmatTypeFlags_OrderHazmatTypeFlags
       {
           get { return NetworkHazmatTypeFlags_OrderHazmatTypeFlagsField; }

           set { NetworkHazmatTypeFlags_OrderHazmatTypeFlagsField = value; }
       }

       [DataMember]
       public TimeSpan OrderAdditionalServiceTime
       {
           get { return OrderAdditionalServiceTimeField; }

           set { OrderAdditionalServiceTimeField = value; }
       }

       [DataMember]
       public string OrderBeginDate
       {
           get { return OrderBeginDateField; }

           set { OrderBeginDateField = value; }
       }

       [DataMember]
       public long OrderClassEntityKey
       {
           get { return OrderClassEntityKeyField; }

           set { OrderClassEntityKeyField = value; }
       }

       [DataMember]
       public string OrderClassIdentifier
       {
           get { return OrderClassIdentifierField; }

           set { OrderClassIdentifierField = value; }
       }

       [DataMember]
       public Coordinate OrderCoordinate
       {
           get { return OrderCoordinateField; }

           set { OrderCoordinateField = value; }
       }

       [DataMember]
       public string OrderCreatedBy
       {
           get { return OrderCreatedByField; }

           set { OrderCreatedByField = value; }
       }

       [DataMember]
       public DateTime OrderCreatedTime
       {
           get { return OrderCreatedTimeField; }

           set { OrderCreatedTimeField = value; }
       }

       [DataMember]
       public System.Collections.DictionaryEntry[] OrderCustomProperties
       {
           get { return OrderCustomPropertiesField; }

           set { OrderCustomPropertiesField = value; }
       }

       [DataMember]
       public string OrderEndDate
       {
           get { return OrderEndDateField; }

           set { OrderEndDateField = value; }
       }

       [DataMember]
       public long OrderEntityKey
       {
           get { return OrderEntityKeyField; }

           set { OrderEntityKeyField = value; }
       }

       [DataMember]
       public bool OrderForceBulkServiceTime
       {
           get { return OrderForceBulkServiceTimeField; }

           set { OrderForceBulkServiceTimeField = value; }
       }

       [DataMember]
       public string OrderIdentifier
       {
           get { return OrderIdentifierField; }

           set { OrderIdentifierField = value; }
       }

       [DataMember]
       public long OrderManagedByUserEntityKey
       {
           get { return OrderManagedByUserEntityKeyField; }

           set { OrderManagedByUserEntityKeyField = value; }
       }

       [DataMember]
       public string OrderModifiedBy
       {
           get { return OrderModifiedByField; }

           set { OrderModifiedByField = value; }
       }

       [DataMember]
       public DateTime OrderModifiedTime
       {
           get { return OrderModifiedTimeField; }

           set { OrderModifiedTimeField = value; }
       }

       [DataMember]
       public double? OrderNetRevenue
       {
           get { return OrderNetRevenueField; }

           set { OrderNetRevenueField = value; }
       }

       [DataMember]
       public int OrderNumberOfLineItems
       {
           get { return OrderNumberOfLineItemsField; }

           set { OrderNumberOfLineItemsField = value; }
       }

       [DataMember]
       public OrderOpenCloseDetail[] OrderOpenCloseDetails
       {
           get { return OrderOpenCloseDetailsField; }

           set { OrderOpenCloseDetailsField = value; }
       }

       [DataMember]
       public Quantities OrderPlannedDeliveryCategory1Quantities
       {
           get { return OrderPlannedDeliveryCategory1QuantitiesField; }

           set { OrderPlannedDeliveryCategory1QuantitiesField = value; }
       }

       [DataMember]
       public Quantities OrderPlannedDeliveryCategory2Quantities
       {
           get { return OrderPlannedDeliveryCategory2QuantitiesField; }

           set { OrderPlannedDeliveryCategory2QuantitiesField = value; }
       }

       [DataMember]
       public Quantities OrderPlannedDeliveryCategory3Quantities
       {
           get { return OrderPlannedDeliveryCategory3QuantitiesField; }

           set { OrderPlannedDeliveryCategory3QuantitiesField = value; }
       }

       [DataMember]
       public Quantities OrderPlannedPickupCategory1Quantities
       {
           get { return OrderPlannedPickupCategory1QuantitiesField; }

           set { OrderPlannedPickupCategory1QuantitiesField = value; }
       }

       [DataMember]
       public Quantities OrderPlannedPickupCategory2Quantities
       {
           get { return OrderPlannedPickupCategory2QuantitiesField; }

           set { OrderPlannedPickupCategory2QuantitiesField = value; }
       }

       [DataMember]
       public Quantities OrderPlannedPickupCategory3Quantities
       {
           get { return OrderPlannedPickupCategory3QuantitiesField; }

           set { OrderPlannedPickupCategory3QuantitiesField = value; }
       }

       [DataMember]
       public string OrderPreferredRouteIdentifier
       {
           get { return OrderPreferredRouteIdentifierField; }

           set { OrderPreferredRouteIdentifierField = value; }
       }

       [DataMember]
       public string OrderPreferredRouteIdentifierOverride
       {
           get { return OrderPreferredRouteIdentifierOverrideField; }

           set { OrderPreferredRouteIdentifierOverrideField = value; }
       }

       [DataMember]
       public long? OrderRequiredRouteOriginEntityKey
       {
           get { return OrderRequiredRouteOriginEntityKeyField; }

           set { OrderRequiredRouteOriginEntityKeyField = value; }
       }

       [DataMember]
       public string OrderRequiredRouteOriginIdentifier
       {
           get { return OrderRequiredRouteOriginIdentifierField; }

           set { OrderRequiredRouteOriginIdentifierField = value; }
       }

       [DataMember]
       public char? OrderSelector
       {
           get { return OrderSelectorField; }

           set { OrderSelectorField = value; }
       }

       [DataMember]
       public OrderServiceWindowDetail[] OrderServiceWindowDetails
       {
           get { return OrderServiceWindowDetailsField; }

           set { OrderServiceWindowDetailsField = value; }
       }

       [DataMember]
       public string OrderSessionDescription
       {
           get { return OrderSessionDescriptionField; }

           set { OrderSessionDescriptionField = value; }
       }

       [DataMember]
       public long? OrderSessionEntityKey
       {
           get { return OrderSessionEntityKeyField; }

           set { OrderSessionEntityKeyField = value; }
       }

       [DataMember]
       public string OrderSessionStartDate
       {
           get { return OrderSessionStartDateField; }

           set { OrderSessionStartDateField = value; }
       }

       [DataMember]
       public string OrderSpecialInstructions
       {
           get { return OrderSpecialInstructionsField; }

           set { OrderSpecialInstructionsField = value; }
       }

       [DataMember]
       public string OrderState_OrderState
       {
           get { return OrderState_OrderStateField; }

           set { OrderState_OrderStateField = value; }
       }

       [DataMember]
       public string OrderTakenBy
       {
           get { return OrderTakenByField; }

           set { OrderTakenByField = value; }
       }

       [DataMember]
       public string OrderType_OrderType
       {
           get { return OrderType_OrderTypeField; }

           set { OrderType_OrderTypeField = value; }
       }

       [DataMember]
       public char? OrderUploadSelector
       {
           get { return OrderUploadSelectorField; }

           set { OrderUploadSelectorField = value; }
       }

       [DataMember]
       public int? OrderUrgency
       {
           get { return OrderUrgencyField; }

           set { OrderUrgencyField = value; }
       }

       [DataMember]
       public int? OrderUrgencyIncrease
       {
           get { return OrderUrgencyIncreaseField; }

           set { OrderUrgencyIncreaseField = value; }
       }

       [DataMember]
       public long OrderVersion
       {
           get { return OrderVersionField; }

           set { OrderVersionField = value; }
       }

       [DataMember]
       public WorkflowExtension[] OrderWorkflowExtensions
       {
           get { return OrderWorkflowExtensionsField; }

           set { OrderWorkflowExtensionsField = value; }
       }

       [DataMember]
       public Quantities OverQuantities
       {
           get { return OverQuantitiesField; }

           set { OverQuantitiesField = value; }
       }

       [DataMember]
       public Quantities PlannedQuantities
       {
           get { return PlannedQuantitiesField; }

           set { PlannedQuantitiesField = value; }
       }

       [DataMember]
       public Quantities Quantities
       {
           get { return QuantitiesField; }

           set { QuantitiesField = value; }
       }

       [DataMember]
       public int RecurringVisitNumber
       {
           get { return RecurringVisitNumberField; }

           set { RecurringVisitNumberField = value; }
       }

       [DataMember]
       public Quantities Restrictiveness
       {
           get { return RestrictivenessField; }

           set { RestrictivenessField = value; }
       }

       [DataMember]
       public int Sequence
       {
           get { return SequenceField; }

           set { SequenceField = value; }
       }

       [DataMember]
       public Dictionary<string, object> ServiceLocationCustomProperties
       {
           get { return ServiceLocationCustomPropertiesField; }

           set { ServiceLocationCustomPropertiesField = value; }
       }

       [DataMember]
       public Quantities ShortQuantities
       {
           get { return ShortQuantitiesField; }

           set { ShortQuantitiesField = value; }
       }

       [DataMember]
       public long? SignatureCaptureEntityKey
       {
           get { return SignatureCaptureEntityKeyField; }

           set { SignatureCaptureEntityKeyField = value; }
       }

       [DataMember]
       public bool SkipSignature
       {
           get { return SkipSignatureField; }

           set { SkipSignatureField = value; }
       }

       [DataMember]
       public StopActionLineItemQuantities[] StopActionLineItemQuantities
       {
           get { return StopActionLineItemQuantitiesField; }

           set { StopActionLineItemQuantitiesField = value; }
       }

       [DataMember]
       public string StopActionType_Type
       {
           get { return StopActionType_TypeField; }

           set { StopActionType_TypeField = value; }
       }

       [DataMember]
       public Task Task
       {
           get { return TaskField; }

           set { TaskField = value; }
       }

       [DataMember]
       public Quantities UnassignedRestrictiveness
       {
           get { return UnassignedRestrictivenessField; }

           set { UnassignedRestrictivenessField = value; }
       }
       #endregion

       #region MemberFields

       [OptionalField]
       private string ConsigneeField;

       [OptionalField]
       private Quantities DamagedQuantitiesField;

       [OptionalField]
       private string EntryMethod_OrderEntryMethodField;

       [OptionalField]
       private bool IsCurrentField;

       [OptionalField]
       private bool IsLockedToRouteField;

       [OptionalField]
       private string LineItemTypeDefault_OrderLineItemPreferenceField;

       [OptionalField]
       private string NetworkHazmatTypeFlags_OrderHazmatTypeFlagsField;

       [OptionalField]
       private TimeSpan OrderAdditionalServiceTimeField;

       [OptionalField]
       private string OrderBeginDateField;

       [OptionalField]
       private long OrderClassEntityKeyField;

       [OptionalField]
       private string OrderClassIdentifierField;

       [OptionalField]
       private Coordinate OrderCoordinateField;

       [OptionalField]
       private string OrderCreatedByField;

       [OptionalField]
       private DateTime OrderCreatedTimeField;

       [OptionalField]
       private System.Collections.DictionaryEntry[] OrderCustomPropertiesField;

       [OptionalField]
       private string OrderEndDateField;

       [OptionalField]
       private long OrderEntityKeyField;

       [OptionalField]
       private bool OrderForceBulkServiceTimeField;

       [OptionalField]
       private string OrderIdentifierField;

       [OptionalField]
       private long OrderManagedByUserEntityKeyField;

       [OptionalField]
       private string OrderModifiedByField;

       [OptionalField]
       private DateTime OrderModifiedTimeField;

       [OptionalField]
       private double? OrderNetRevenueField;

       [OptionalField]
       private int OrderNumberOfLineItemsField;

       [OptionalField]
       private OrderOpenCloseDetail[] OrderOpenCloseDetailsField;

       [OptionalField]
       private Quantities OrderPlannedDeliveryCategory1QuantitiesField;

       [OptionalField]
       private Quantities OrderPlannedDeliveryCategory2QuantitiesField;

       [OptionalField]
       private Quantities OrderPlannedDeliveryCategory3QuantitiesField;

       [OptionalField]
       private Quantities OrderPlannedPickupCategory1QuantitiesField;

       [OptionalField]
       private Quantities OrderPlannedPickupCategory2QuantitiesField;

       [OptionalField]
       private Quantities OrderPlannedPickupCategory3QuantitiesField;

       [OptionalField]
       private string OrderPreferredRouteIdentifierField;

       [OptionalField]
       private string OrderPreferredRouteIdentifierOverrideField;

       [OptionalField]
       private long? OrderRequiredRouteOriginEntityKeyField;

       [OptionalField]
       private string OrderRequiredRouteOriginIdentifierField;

       [OptionalField]
       private char? OrderSelectorField;

       [OptionalField]
       private OrderServiceWindowDetail[] OrderServiceWindowDetailsField;

       [OptionalField]
       private string OrderSessionDescriptionField;

       [OptionalField]
       private long? OrderSessionEntityKeyField;

       [OptionalField]
       private string OrderSessionStartDateField;

       [OptionalField]
       private string OrderSpecialInstructionsField;

       [OptionalField]
       private string OrderState_OrderStateField;

       [OptionalField]
       private string OrderTakenByField;

       [OptionalField]
       private string OrderType_OrderTypeField;

       [OptionalField]
       private char? OrderUploadSelectorField;

       [OptionalField]
       private int? OrderUrgencyField;

       [OptionalField]
       private int? OrderUrgencyIncreaseField;

       [OptionalField]
       private long OrderVersionField;

       [OptionalField]
       private WorkflowExtension[] OrderWorkflowExtensionsField;

       [OptionalField]
       private Quantities OverQuantitiesField;

       [OptionalField]
       private Quantities PlannedQuantitiesField;

       [OptionalField]
       private Quantities QuantitiesField;

       [OptionalField]
       private int RecurringVisitNumberField;

       [OptionalField]
       private Quantities RestrictivenessField;

       [OptionalField]
       private int SequenceField;

       [OptionalField]
       private Dictionary<string, object> ServiceLocationCustomPropertiesField;

       [OptionalField]
       private Quantities ShortQuantitiesField;

       [OptionalField]
       private long? SignatureCaptureEntityKeyField;

       [OptionalField]
       private bool SkipSignatureField;

       [OptionalField]
       private StopActionLineItemQuantities[] StopActionLineItemQuantitiesField;

       [OptionalField]
       private string StopActionType_TypeField;

       [OptionalField]
       private Task TaskField;

       [OptionalField]
       private Quantities UnassignedRestrictivenessField;
       #endregion
   }
}
