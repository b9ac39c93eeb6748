using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <summary>
  /// TaskSpec of the primary task (stop) associated with this order.
  /// </summary>
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "TaskSpec", Namespace = "http://fenrario.example/apex/DataContracts/")]
  [KnownType(typeof(DeliveryAndPickupTaskSpec))]
  [KnownType(typeof(DeliveryTaskSpec))]
  [KnownType(typeof(TransferTaskSpec))]
  [KnownType(typeof(PickupTaskSpec))]
  public class TaskSpec : DataTransferObject
  {
    [OptionalField]
    private Boolean IsCancelledField;
    /// <summary>
    /// Indicate whether this task is of the cancelled type.
    /// </summary>
    [DataMember]
    public Boolean IsCancelled
    {
      get { return IsCancelledField; }
      set { IsCancelledField = value; }
    }
  }

  /// <summary>
  /// This is specialization of the base class for DeliveryAndPickupTaskSpec.
  /// It contains the properties that are specific to processing Delivery and Pickup orders.
  /// </summary>
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "DeliveryAndPickupTaskSpec", Namespace = "http://fenrario.example/apex/DataContracts/")]
  public class DeliveryAndPickupTaskSpec : TaskSpec
  {
    [OptionalField]
    private TimeSpan AdditionalServiceTimeField;
    /// <summary>
    /// Additional time required to service the task.
    /// </summary>
    [DataMember]
    public TimeSpan AdditionalServiceTime
    {
      get { return AdditionalServiceTimeField; }
      set { AdditionalServiceTimeField = value; }
    }

    [OptionalField]
    private Coordinate CoordinateOverrideField;
    /// <summary>
    /// Coordinate that overrides the service location coordinate.
    /// </summary>
    [DataMember]
    public Coordinate CoordinateOverride
    {
      get { return CoordinateOverrideField; }
      set { CoordinateOverrideField = value; }
    }

    [OptionalField]
    private Quantities DamagedDeliveryQuantitiesField;
    /// <summary>
    /// Quantities delivered damaged.
    /// </summary>
    [DataMember]
    public Quantities DamagedDeliveryQuantities
    {
      get { return DamagedDeliveryQuantitiesField; }
      set { DamagedDeliveryQuantitiesField = value; }
    }

    [OptionalField]
    private QuantityReasonCode DamagedDeliveryQuantitiesReasonCodeField;
    /// <summary>
    /// Reason code for the damaged delivery quantities.
    /// </summary>
    [DataMember]
    public QuantityReasonCode DamagedDeliveryQuantitiesReasonCode
    {
      get { return DamagedDeliveryQuantitiesReasonCodeField; }
      set { DamagedDeliveryQuantitiesReasonCodeField = value; }
    }

    [OptionalField]
    private Quantities DamagedPickupQuantitiesField;
    /// <summary>
    /// Quantities picked up damaged.
    /// </summary>
    [DataMember]
    public Quantities DamagedPickupQuantities
    {
      get { return DamagedPickupQuantitiesField; }
      set { DamagedPickupQuantitiesField = value; }
    }

    [OptionalField]
    private QuantityReasonCode DamagedPickupQuantitiesReasonCodeField;
    /// <summary>
    /// Reason code for the damaged pickup quantities.
    /// </summary>
    [DataMember]
    public QuantityReasonCode DamagedPickupQuantitiesReasonCode
    {
      get { return DamagedPickupQuantitiesReasonCodeField; }
      set { DamagedPickupQuantitiesReasonCodeField = value; }
    }

    [OptionalField]
    private Quantities DeliveryIncreaseQuantitiesField;
    /// <summary>
    /// Increase quantities for the delivery.
    /// </summary>
    [DataMember]
    public Quantities DeliveryIncreaseQuantities
    {
      get { return DeliveryIncreaseQuantitiesField; }
      set { DeliveryIncreaseQuantitiesField = value; }
    }

    [OptionalField]
    private Quantities DeliveryQuantitiesField;
    /// <summary>
    /// Quantities to deliver.
    /// </summary>
    [DataMember]
    public Quantities DeliveryQuantities
    {
      get { return DeliveryQuantitiesField; }
      set { DeliveryQuantitiesField = value; }
    }

    [OptionalField]
    private QuantityReasonCode DeliveryQuantitiesReasonCodeField;
    /// <summary>
    /// Reason code for the delivery quantities.
    /// </summary>
    [DataMember]
    public QuantityReasonCode DeliveryQuantitiesReasonCode
    {
      get { return DeliveryQuantitiesReasonCodeField; }
      set { DeliveryQuantitiesReasonCodeField = value; }
    }

    [OptionalField]
    private bool DisallowDeliverySignatureField;
    /// <summary>
    /// Whether a signature is disallowed for the delivery.
    /// </summary>
    [DataMember]
    public bool DisallowDeliverySignature
    {
      get { return DisallowDeliverySignatureField; }
      set { DisallowDeliverySignatureField = value; }
    }

    [OptionalField]
    private bool DisallowPickupSignatureField;
    /// <summary>
    /// Whether a signature is disallowed for the pickup.
    /// </summary>
    [DataMember]
    public bool DisallowPickupSignature
    {
      get { return DisallowPickupSignatureField; }
      set { DisallowPickupSignatureField = value; }
    }

    [OptionalField]
    private TaskOpenCloseOverrideDetail[] OpenCloseOverridesField;
    /// <summary>
    /// Open and close time overrides of the task.
    /// </summary>
    [DataMember]
    public TaskOpenCloseOverrideDetail[] OpenCloseOverrides
    {
      get { return OpenCloseOverridesField; }
      set { OpenCloseOverridesField = value; }
    }

    [OptionalField]
    private Quantities OverDeliveryQuantitiesField;
    /// <summary>
    /// Quantities delivered over the ordered amount.
    /// </summary>
    [DataMember]
    public Quantities OverDeliveryQuantities
    {
      get { return OverDeliveryQuantitiesField; }
      set { OverDeliveryQuantitiesField = value; }
    }

    [OptionalField]
    private QuantityReasonCode OverDeliveryQuantitiesReasonCodeField;
    /// <summary>
    /// Reason code for the over delivery quantities.
    /// </summary>
    [DataMember]
    public QuantityReasonCode OverDeliveryQuantitiesReasonCode
    {
      get { return OverDeliveryQuantitiesReasonCodeField; }
      set { OverDeliveryQuantitiesReasonCodeField = value; }
    }

    [OptionalField]
    private Quantities OverPickupQuantitiesField;
    /// <summary>
    /// Quantities picked up over the ordered amount.
    /// </summary>
    [DataMember]
    public Quantities OverPickupQuantities
    {
      get { return OverPickupQuantitiesField; }
      set { OverPickupQuantitiesField = value; }
    }

    [OptionalField]
    private QuantityReasonCode OverPickupQuantitiesReasonCodeField;
    /// <summary>
    /// Reason code for the over pickup quantities.
    /// </summary>
    [DataMember]
    public QuantityReasonCode OverPickupQuantitiesReasonCode
    {
      get { return OverPickupQuantitiesReasonCodeField; }
      set { OverPickupQuantitiesReasonCodeField = value; }
    }

    [OptionalField]
    private Quantities PickupIncreaseQuantitiesField;
    /// <summary>
    /// Increase quantities for the pickup.
    /// </summary>
    [DataMember]
    public Quantities PickupIncreaseQuantities
    {
      get { return PickupIncreaseQuantitiesField; }
      set { PickupIncreaseQuantitiesField = value; }
    }

    [OptionalField]
    private Quantities PickupQuantitiesField;
    /// <summary>
    /// Quantities to pick up.
    /// </summary>
    [DataMember]
    public Quantities PickupQuantities
    {
      get { return PickupQuantitiesField; }
      set { PickupQuantitiesField = value; }
    }

    [OptionalField]
    private QuantityReasonCode PickupQuantitiesReasonCodeField;
    /// <summary>
    /// Reason code for the pickup quantities.
    /// </summary>
    [DataMember]
    public QuantityReasonCode PickupQuantitiesReasonCode
    {
      get { return PickupQuantitiesReasonCodeField; }
      set { PickupQuantitiesReasonCodeField = value; }
    }

    [OptionalField]
    private Nullable<int> PriorityOverrideField;
    /// <summary>
    /// Priority that overrides the default priority of the task.
    /// </summary>
    [DataMember]
    public Nullable<int> PriorityOverride
    {
      get { return PriorityOverrideField; }
      set { PriorityOverrideField = value; }
    }

    [OptionalField]
    private Nullable<long> RequiredDestinationEntityKeyField;
    /// <summary>
    /// Entity key of the required route destination.
    /// </summary>
    [DataMember]
    public Nullable<long> RequiredDestinationEntityKey
    {
      get { return RequiredDestinationEntityKeyField; }
      set { RequiredDestinationEntityKeyField = value; }
    }

    [OptionalField]
    private Nullable<long> RequiredOriginEntityKeyField;
    /// <summary>
    /// Entity key of the required route origin.
    /// </summary>
    [DataMember]
    public Nullable<long> RequiredOriginEntityKey
    {
      get { return RequiredOriginEntityKeyField; }
      set { RequiredOriginEntityKeyField = value; }
    }

    [OptionalField]
    private long ServiceLocationEntityKeyField;
    /// <summary>
    /// Entity key of the service location of the task.
    /// </summary>
    [DataMember]
    public long ServiceLocationEntityKey
    {
      get { return ServiceLocationEntityKeyField; }
      set { ServiceLocationEntityKeyField = value; }
    }

    [OptionalField]
    private TaskServiceWindowOverrideDetail[] ServiceWindowOverridesField;
    /// <summary>
    /// Service window overrides of the task.
    /// </summary>
    [DataMember]
    public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides
    {
      get { return ServiceWindowOverridesField; }
      set { ServiceWindowOverridesField = value; }
    }

    [OptionalField]
    private Quantities ShortDeliveryQuantitiesField;
    /// <summary>
    /// Quantities delivered short of the ordered amount.
    /// </summary>
    [DataMember]
    public Quantities ShortDeliveryQuantities
    {
      get { return ShortDeliveryQuantitiesField; }
      set { ShortDeliveryQuantitiesField = value; }
    }

    [OptionalField]
    private QuantityReasonCode ShortDeliveryQuantitiesReasonCodeField;
    /// <summary>
    /// Reason code for the short delivery quantities.
    /// </summary>
    [DataMember]
    public QuantityReasonCode ShortDeliveryQuantitiesReasonCode
    {
      get { return ShortDeliveryQuantitiesReasonCodeField; }
      set { ShortDeliveryQuantitiesReasonCodeField = value; }
    }

    [OptionalField]
    private Quantities ShortPickupQuantitiesField;
    /// <summary>
    /// Quantities picked up short of the ordered amount.
    /// </summary>
    [DataMember]
    public Quantities ShortPickupQuantities
    {
      get { return ShortPickupQuantitiesField; }
      set { ShortPickupQuantitiesField = value; }
    }

    [OptionalField]
    private QuantityReasonCode ShortPickupQuantitiesReasonCodeField;
    /// <summary>
    /// Reason code for the short pickup quantities.
    /// </summary>
    [DataMember]
    public QuantityReasonCode ShortPickupQuantitiesReasonCode
    {
      get { return ShortPickupQuantitiesReasonCodeField; }
      set { ShortPickupQuantitiesReasonCodeField = value; }
    }
  }

  /// <summary>
  /// This is specialization of the base class for DeliveryTaskSpec.
  /// It contains the properties that are specific to processing Delivery orders.
  /// </summary>
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "DeliveryTaskSpec", Namespace = "http://fenrario.example/apex/DataContracts/")]
  public class DeliveryTaskSpec : TaskSpec
  {
    [OptionalField]
    private TimeSpan AdditionalServiceTimeField;
    /// <summary>
    /// Additional time required to service the task.
    /// </summary>
    [DataMember]
    public TimeSpan AdditionalServiceTime
    {
      get { return AdditionalServiceTimeField; }
      set { AdditionalServiceTimeField = value; }
    }

    [OptionalField]
    private Coordinate CoordinateOverrideField;
    /// <summary>
    /// Coordinate that overrides the service location coordinate.
    /// </summary>
    [DataMember]
    public Coordinate CoordinateOverride
    {
      get { return CoordinateOverrideField; }
      set { CoordinateOverrideField = value; }
    }

    [OptionalField]
    private bool DisallowSignatureField;
    /// <summary>
    /// Whether a signature is disallowed for the delivery.
    /// </summary>
    [DataMember]
    public bool DisallowSignature
    {
      get { return DisallowSignatureField; }
      set { DisallowSignatureField = value; }
    }

    [OptionalField]
    private Quantities IncreaseQuantitiesField;
    /// <summary>
    /// Increase quantities for the delivery.
    /// </summary>
    [DataMember]
    public Quantities IncreaseQuantities
    {
      get { return IncreaseQuantitiesField; }
      set { IncreaseQuantitiesField = value; }
    }

    [OptionalField]
    private TaskOpenCloseOverrideDetail[] OpenCloseOverridesField;
    /// <summary>
    /// Open and close time overrides of the task.
    /// </summary>
    [DataMember]
    public TaskOpenCloseOverrideDetail[] OpenCloseOverrides
    {
      get { return OpenCloseOverridesField; }
      set { OpenCloseOverridesField = value; }
    }

    [OptionalField]
    private Nullable<int> PriorityOverrideField;
    /// <summary>
    /// Priority that overrides the default priority of the task.
    /// </summary>
    [DataMember]
    public Nullable<int> PriorityOverride
    {
      get { return PriorityOverrideField; }
      set { PriorityOverrideField = value; }
    }

    [OptionalField]
    private Quantities QuantitiesField;
    /// <summary>
    /// Quantities to deliver.
    /// </summary>
    [DataMember]
    public Quantities Quantities
    {
      get { return QuantitiesField; }
      set { QuantitiesField = value; }
    }

    [OptionalField]
    private Nullable<long> RequiredOriginEntityKeyField;
    /// <summary>
    /// Entity key of the required route origin.
    /// </summary>
    [DataMember]
    public Nullable<long> RequiredOriginEntityKey
    {
      get { return RequiredOriginEntityKeyField; }
      set { RequiredOriginEntityKeyField = value; }
    }

    [OptionalField]
    private long ServiceLocationEntityKeyField;
    /// <summary>
    /// Entity key of the service location of the task.
    /// </summary>
    [DataMember]
    public long ServiceLocationEntityKey
    {
      get { return ServiceLocationEntityKeyField; }
      set { ServiceLocationEntityKeyField = value; }
    }

    [OptionalField]
    private TaskServiceWindowOverrideDetail[] ServiceWindowOverridesField;
    /// <summary>
    /// Service window overrides of the task.
    /// </summary>
    [DataMember]
    public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides
    {
      get { return ServiceWindowOverridesField; }
      set { ServiceWindowOverridesField = value; }
    }
  }
}
