using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <summary>
  /// This is the base class for order specifications.  It contains the common properties.
  /// </summary>
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Namespace = "http://fenrario.example/apex/DataContracts/", Name = "OrderBaseSpec", IsReference = false)]
  [KnownType(typeof(OrderSpec))]
  [KnownType(typeof(RecurringOrderSpec))]
  public class OrderBaseSpec : DataTransferObject
  {
    #region Public accessors

    [OptionalField]
    private Dictionary<string, Object> CustomPropertiesField;
    /// <summary>
    /// Set of dynamic property objects (key value pairs) associated with an instance of entity 
    /// or its sub-entities created by application code beyond the standard set of properties.
    /// </summary>
    [DataMember]
    public Dictionary<string, Object> CustomProperties
    {
      get { return CustomPropertiesField; }
      set { CustomPropertiesField = value; }
    }

    [OptionalField]
    private bool ForceBulkServiceTimeField;
    /// <summary>
    /// Indicates whether to always use the bulk service time when a non-bulk entity is added to a stop.
    /// </summary>
    [DataMember]
    public bool ForceBulkServiceTime
    {
      get { return ForceBulkServiceTimeField; }
      set { ForceBulkServiceTimeField = value; }
    }

    [OptionalField]
    private string IdentifierField;
    /// <summary>
    /// User-friendly identifier that uniquely identifies the order.
    /// </summary>
    [DataMember]
    public string Identifier
    {
      get { return IdentifierField; }
      set { IdentifierField = value; }
    }

    [OptionalField]
    private string LineItemTypeDefault_LineItemPreferenceField;
    /// <summary>
    /// Whether line items in this order are specified with host codes or line item types.
    /// </summary>
    [DataMember]
    public string LineItemTypeDefault_LineItemPreference
    {
      get { return LineItemTypeDefault_LineItemPreferenceField; }
      set { LineItemTypeDefault_LineItemPreferenceField = value; }
    }
    /// <summary>
    /// Whether line items in this order are specified with host codes or line item types.
    /// </summary>
    [DataMember]
    public LineItemTypeDefault LineItemPreference
    {
      get { Enum.TryParse(LineItemTypeDefault_LineItemPreference, out LineItemTypeDefault value); return value; }
      set { LineItemTypeDefault_LineItemPreference = value.ToString(); }
    }

    [OptionalField]
    private LineItem[] LineItemsField;
    /// <summary>
    /// The list of line item records for this order.
    /// </summary>
    [DataMember]
    public LineItem[] LineItems
    {
      get { return LineItemsField; }
      set { LineItemsField = value; }
    }

    [OptionalField]
    private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;
    /// <summary>
    /// Mask of hazardous material types stored at the network level.
    /// </summary>
    [DataMember]
    public string NetworkHazmatTypeFlags_HazmatTypeFlags
    {
      get { return NetworkHazmatTypeFlags_HazmatTypeFlagsField; }
      set { NetworkHazmatTypeFlags_HazmatTypeFlagsField = value; }
    }
    /// <summary>
    /// Mask of hazardous material types stored at the network level.
    /// </summary>
    [DataMember]
    public NetworkHazmatTypeFlags HazmatTypeFlags
    {
      get { Enum.TryParse(NetworkHazmatTypeFlags_HazmatTypeFlags, out NetworkHazmatTypeFlags value); return value; }
      set { NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString(); }
    }

    [OptionalField]
    private long OrderClassEntityKeyField;
    /// <summary>
    /// The long-generated key of the order class entity this order is assigned to.
    /// </summary>
    [DataMember]
    public long OrderClassEntityKey
    {
      get { return OrderClassEntityKeyField; }
      set { OrderClassEntityKeyField = value; }
    }

    [OptionalField]
    private DomainInstance OrderInstanceField;
    /// <summary>
    /// Primary key of this order.
    /// </summary>
    [DataMember]
    public DomainInstance OrderInstance
    {
      get { return OrderInstanceField; }
      set { OrderInstanceField = value; }
    }

    [OptionalField]
    private long RegionEntityKeyField;
    /// <summary>
    /// The long-generated key of the region entity this order is assigned to.
    /// </summary>
    [DataMember]
    public long RegionEntityKey
    {
      get { return RegionEntityKeyField; }
      set { RegionEntityKeyField = value; }
    }

    [OptionalField]
    private bool SaveOnEveryRouteStateField;
    /// <summary>
    /// Whether this order state change should save the entities as the route state changes.
    /// </summary>
    [DataMember]
    public bool SaveOnEveryRouteState
    {
      get { return SaveOnEveryRouteStateField; }
      set { SaveOnEveryRouteStateField = value; }
    }

    [OptionalField]
    private Nullable<char> SelectorField;
    /// <summary>
    /// Contains the selection key value assigned to the order.
    /// </summary>
    [DataMember]
    public Nullable<char> Selector
    {
      get { return SelectorField; }
      set { SelectorField = value; }
    }

    [OptionalField]
    private TaskSpec TaskSpecField;
    /// <summary>
    /// TaskSpec of the primary task (stop) associated with this order.
    /// </summary>
    [DataMember]
    public TaskSpec TaskSpec
    {
      get { return TaskSpecField; }
      set { TaskSpecField = value; }
    }

    [OptionalField]
    private Nullable<char> UploadSelectorField;
    /// <summary>
    /// Selector character for indicating mileage record preferences.
    /// </summary>
    [DataMember]
    public Nullable<char> UploadSelector
    {
      get { return UploadSelectorField; }
      set { UploadSelectorField = value; }
    }

    [OptionalField]
    private Nullable<int> UrgencyField;
    /// <summary>
    /// The urgency the task requires to be completed on.
    /// </summary>
    [DataMember]
    public Nullable<int> Urgency
    {
      get { return UrgencyField; }
      set { UrgencyField = value; }
    }

    [OptionalField]
    private Nullable<int> UrgencyIncreaseField;
    /// <summary>
    /// The urgency increase for rescheduling the task.
    /// </summary>
    [DataMember]
    public Nullable<int> UrgencyIncrease
    {
      get { return UrgencyIncreaseField; }
      set { UrgencyIncreaseField = value; }
    }

    #endregion

    /// <summary>
    /// Initializes a new instance of class OrderBaseSpec.
    /// </summary>
    protected OrderBaseSpec() : base() { }

    /// <summary>
    /// Initializes a new instance of class OrderBaseSpec initializing all values from a SimpleOrder instance.
    /// </summary>
    /// <param name="order">Order containing the values of this new instance.</param>
    protected OrderBaseSpec(SimpleOrder order) : base()
    {
      Initialize(order);
      if (order.LineItems == null)
        order.LineItems = new LineItem[0];
      AssignSimpleTaskSpec(order, order);
    }

    /// <summary>
    /// Initializes a new instance of class OrderBaseSpec initializing all values from a SimpleRecurringOrder instance.
    /// </summary>
    /// <param name="order">Order containing the values of this new instance.</param>
    protected OrderBaseSpec(SimpleRecurringOrder order) : base()
    {
      Initialize(order);
      if (order.LineItems == null)
        order.LineItems = new LineItem[0];
      AssignSimpleTaskSpec(order, order);
    }

    /// <summary>
    /// Initializes a new instance of class OrderBaseSpec initializing all values from a TransferOrder instance.
    /// </summary>
    /// <param name="order">Order containing the values of this new instance.</param>
    protected OrderBaseSpec(TransferOrder order) : base()
    {
      Initialize(order);
      AssignTransferTaskSpec(order);
    }

    /// <summary>
    /// Initializes a new instance of class OrderBaseSpec initializing all values from a TransferRecurringOrder instance.
    /// </summary>
    /// <param name="order">Order containing the values of this new instance.</param>
    protected OrderBaseSpec(TransferRecurringOrder order) : base()
    {
      Initialize(order);
      if (order.LineItems == null)
        order.LineItems = new LineItem[0];
      AssignTransferRecurringTaskSpec(order);
    }

    #region Assignment Calls

    /// <summary>
    /// Initialize OrderBaseSpec with all OrderBase values.
    /// </summary>
    private void Initialize(OrderBase order)
    {
      Identifier = order.Identifier;
      ForceBulkServiceTime = order.ForceBulkServiceTime;
      Urgency = order.Urgency;
      UrgencyIncrease = order.UrgencyIncrease;
      OrderClassEntityKey = order.OrderClassEntityKey;
      Selector = order.Selector;
      UploadSelector = order.UploadSelector;
      LineItems = order.LineItems;
      RegionEntityKey = order.RegionEntityKey;
      LineItemPreference = order.LineItemPreference;
      CustomProperties = order.CustomProperties;
      HazmatTypeFlags = order.HazmatTypeFlags;
    }

    /// <summary>
    /// Initialize OrderBaseSpec with the appropriate SimpleTaskSpec values.
    /// </summary>
    private void AssignSimpleTaskSpec(OrderBase order, ISimpleTask task)
    {
      bool hasPickup = order.LineItems.Any(li =>
                                       li.Type == LineItemType.Pickup && li.Action != ActionType.Delete) ||
                                       order.PickupQuantities.HasValue();

      bool hasDelivery = order.LineItems.Any(li =>
                                       li.Type == LineItemType.Delivery && li.Action != ActionType.Delete) ||
                                       order.DeliveryQuantities.HasValue();

      if (!hasPickup && !hasDelivery)
      {
        hasDelivery = order.Type == OrderType.Delivery || order.Type == OrderType.DeliveryAndPickup;
        hasPickup = order.Type == OrderType.Pickup || order.Type == OrderType.DeliveryAndPickup;
      }

      if (hasPickup && hasDelivery)
      {
        TaskSpec = new DeliveryAndPickupTaskSpec
        {
          AdditionalServiceTime = order.AdditionalServiceTime,
          DeliveryQuantities = order.DeliveryQuantities,
          PickupQuantities = order.PickupQuantities,

          CoordinateOverride = task.CoordinateOverride,
          PriorityOverride = task.PriorityOverride,
          RequiredOriginEntityKey = order.RequiredRouteOriginEntityKey,
          RequiredDestinationEntityKey = order.RequiredRouteDestinationEntityKey,
          ServiceLocationEntityKey = GetTaskLocationEntityKey(task),
          ServiceWindowOverrides = task.ServiceWindowOverrides,
          OpenCloseOverrides = task.OpenCloseOverrides,
          DeliveryIncreaseQuantities = task.IncreaseQuantities,
          PickupIncreaseQuantities = task.IncreaseQuantities
        };
      }
      else if (hasPickup)
      {
        TaskSpec = new PickupTaskSpec
        {
          AdditionalServiceTime = order.AdditionalServiceTime,
          Quantities = order.PickupQuantities,

          CoordinateOverride = task.CoordinateOverride,
          PriorityOverride = task.PriorityOverride,
          RequiredOriginEntityKey = order.RequiredRouteOriginEntityKey,
          RequiredDestinationEntityKey = order.RequiredRouteDestinationEntityKey,
          ServiceLocationEntityKey = GetTaskLocationEntityKey(task),
          ServiceWindowOverrides = task.ServiceWindowOverrides,
          OpenCloseOverrides = task.OpenCloseOverrides,
          IncreaseQuantities = task.IncreaseQuantities
        };
      }
      else
      {
        TaskSpec = new DeliveryTaskSpec
        {
          AdditionalServiceTime = order.AdditionalServiceTime,
          Quantities = order.DeliveryQuantities,

          CoordinateOverride = task.CoordinateOverride,
          PriorityOverride = task.PriorityOverride,
          RequiredOriginEntityKey = order.RequiredRouteOriginEntityKey,
          ServiceLocationEntityKey = GetTaskLocationEntityKey(task),
          ServiceWindowOverrides = task.ServiceWindowOverrides,
          OpenCloseOverrides = task.OpenCloseOverrides,
          IncreaseQuantities = task.IncreaseQuantities
        };
      }
    }

    /// <summary>
    /// Initialize OrderBaseSpec with the appropriate TransferTaskSpec values.
    /// </summary>
    private void AssignTransferTaskSpec(TransferOrder order)
    {
      TaskSpec = new TransferTaskSpec
      {
        PickupAdditionalServiceTime = order.PickupAdditionalServiceTime,
        DeliveryAdditionalServiceTime = order.DeliveryAdditionalServiceTime,

        Quantities = order.Quantities,

        PickupCoordinateOverride = order.PickupCoordinateOverride,
        DeliveryCoordinateOverride = order.DeliveryCoordinateOverride,

        PickupOpenCloseOverrides = order.PickupOpenCloseOverrides,
        DeliveryOpenCloseOverrides = order.DeliveryOpenCloseOverrides,

        PickupServiceWindowOverrides = order.PickupServiceWindowOverrides,
        DeliveryServiceWindowOverrides = order.DeliveryServiceWindowOverrides,
        RequiredOriginEntityKey = order.RequiredRouteOriginEntityKey,

        PickupLocationEntityKey = order.PickupLocation.EntityKey,
        DeliveryLocationEntityKey = order.DeliveryLocation.EntityKey,
        IncreaseQuantities = order.IncreaseQuantities
      };
    }

    /// <summary>
    /// Initialize OrderBaseSpec with the appropriate TransferRecurringTaskSpec values.
    /// </summary>
    private void AssignTransferRecurringTaskSpec(TransferRecurringOrder order)
    {
      TaskSpec = new TransferTaskSpec
      {
        PickupAdditionalServiceTime = order.PickupAdditionalServiceTime,
        DeliveryAdditionalServiceTime = order.DeliveryAdditionalServiceTime,

        Quantities = order.IncreaseQuantities,

        PickupCoordinateOverride = order.PickupCoordinateOverride,
        DeliveryCoordinateOverride = order.DeliveryCoordinateOverride,

        PickupOpenCloseOverrides = order.PickupOpenCloseOverrides,
        DeliveryOpenCloseOverrides = order.DeliveryOpenCloseOverrides,

        PickupServiceWindowOverrides = order.PickupServiceWindowOverrides,
        DeliveryServiceWindowOverrides = order.DeliveryServiceWindowOverrides,
        RequiredOriginEntityKey = order.RequiredRouteOriginEntityKey,

        PickupLocationEntityKey = order.PickupLocation.EntityKey,
        DeliveryLocationEntityKey = order.DeliveryLocation.EntityKey,
        IncreaseQuantities = order.IncreaseQuantities
      };
    }

    #endregion

    #region Helper Functions

    private long GetTaskLocationEntityKey(ISimpleTask task)
    {
      if (task.ServiceLocation != null)
        return task.ServiceLocation.EntityKey;
      else if (task is Task)
        return (task as Task).LocationEntityKey;
      else if (task is RecurringOrder)
      {
        var recurringOrder = task as RecurringOrder;
        if (recurringOrder.PrimaryTask != null)
          return recurringOrder.PrimaryTask.LocationEntityKey;
      }
      return 0;
    }

    #endregion
  }
}
