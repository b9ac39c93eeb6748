using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A Transfer is an order type that has a pickup site and a delivery site
    /// and will always occur on the same route.
    /// </summary>
    [Serializable]
    public class TransferOrder : Order
    {
        /// <summary>
        /// Internal backing variable time window client detail objects for the pickup task.
        /// </summary>
        private TimeWindowClientDetail[] _pickupTimeWindowClientDetailOverrides;

        /// <summary>
        /// Internal backing variable time window client detail objects for the delivery task.
        /// </summary>
        private TimeWindowClientDetail[] _deliveryTimeWindowClientDetailOverrides;

        /// <summary>
        /// Gets the type attributes.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.OrderEntityTitlePlural,
            TitleSingular = ProjectResources.OrderEntityTitleSingular,
            IconImageSmall = ProjectResources.OrderIconImageSmall,
            ImportIconImage = ProjectResources.OrderImportIconImage,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false
        };

        /// <summary>
        /// Pickup location validator
        /// </summary>
        public static  RequiredValidationRule PickupLocationValidator = new RequiredValidationRule
        {
            Required = true,
            ValidatedProperty = ProjectResources.PickupLocationTitle
        };

        /// <summary>
        /// Delivery location validator
        /// </summary>
        public static RequiredValidationRule DeliveryLocationValidator = new RequiredValidationRule
        {
            Required = true,
            ValidatedProperty = ProjectResources.DeliveryLocationTitle
        };

        /// <summary>
        /// Pickup additional service time validator
        /// </summary>
        public static ServiceTimeValidationRule PickupAdditionalServiceTimeValidator = new ServiceTimeWithSecondsValidationRule
        {
            ValidatedProperty = ProjectResources.PickupAdditionalServiceTime
        };

        /// <summary>
        /// Delivery additional service time validator
        /// </summary>
        public static ServiceTimeValidationRule DeliveryAdditionalServiceTimeValidator = new ServiceTimeWithSecondsValidationRule
        {
            ValidatedProperty = ProjectResources.DeliveryAdditionalServiceTime
        };

        /// <summary>
        /// Net Revenue validator
        /// </summary>
        public static CostValidationRule NetRevenueValidator = new CostValidationRule
        {
            ValidatedProperty = ProjectResources.NetRevenueTitle
        };

        /// <summary>
        /// Planned quantities property.
        /// </summary>
        public Quantities PlannedQuantities { get; set; }

        /// <summary>
        /// Quantities property.
        /// </summary>
        public Quantities Quantities { get; set; }

        /// <summary>
        /// IncreaseQuantities property.
        /// </summary>
        public Quantities IncreaseQuantities { get; set; }

        /// <summary>
        /// A marker that spells out why we are here... to pickup something
        /// usually, however it could be to pickup a customer to bring back.
        /// </summary>
        public Location PickupLocation { get; set; }

        /// <summary>
        /// Where do we have to *leave* this stuff? usually we get it from
        /// the pickup and leave it at the delivery. no surprise
        /// </summary>
        public Location DeliveryLocation { get; set; }

        /// <summary>
        /// Additional service time at the Pickup task.
        /// </summary>
        public TimeSpan PickupAdditionalServiceTime { get; set; }

        /// <summary>
        /// Additional service time at the Delivery task.
        /// </summary>
        public TimeSpan DeliveryAdditionalServiceTime { get; set; }

        /// <summary>
        /// List of open/close overrides to be used on the pickup order task.
        /// </summary>
        public TaskOpenCloseOverrideDetail[] PickupOpenCloseOverrides { get; set; }

        /// <summary>
        /// List of open/close overrides to be used on the delivery order task.
        /// </summary>
        public TaskOpenCloseOverrideDetail[] DeliveryOpenCloseOverrides { get; set; }

        /// <summary>
        /// List of service Window overrides to be used on the pickup order task.
        /// </summary>
        public TaskServiceWindowOverrideDetail[] PickupServiceWindowOverrides { get; set; }

        /// <summary>
        /// List of service window overrides to be used on the delivery order task.
        /// </summary>
        public TaskServiceWindowOverrideDetail[] DeliveryServiceWindowOverrides { get; set; }

        /// <summary>
        /// Gets the time window client detail overrides for this entity to be used on the pickup order task, 
        /// it is a combination of the <see cref="PickupOpenCloseOverrides"/> and <see cref="PickupServiceWindowOverrides"/>.
        /// </summary>
        /// <value>The client detail overrides.</value>
        public TimeWindowClientDetail[] PickupTimeWindowClientDetailOverrides
        {
            get
            {
                // This is built on first read and then kept. Setting PickupOpenCloseOverrides or
                // PickupServiceWindowOverrides afterwards does not rebuild it. Only
                // SetPickupTimeWindowClientDetailOverrides replaces the stored array.
                return _pickupTimeWindowClientDetailOverrides ?? (_pickupTimeWindowClientDetailOverrides =
                      TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>
                          .GetClientDetails(PickupOpenCloseOverrides, PickupServiceWindowOverrides));
            }
        }

        /// <summary>
        /// Gets the time window client detail overrides for this entity to be used on the delivery order task, 
        /// it is a combination of the <see cref="DeliveryOpenCloseOverrides"/> and <see cref="DeliveryServiceWindowOverrides"/>.
        /// </summary>
        /// <value>The client detail overrides.</value>
        public TimeWindowClientDetail[] DeliveryTimeWindowClientDetailOverrides
        {
            get
            {
                // This is built on first read and then kept. Setting DeliveryOpenCloseOverrides or
                // DeliveryServiceWindowOverrides afterwards does not rebuild it. Only
                // SetDeliveryTimeWindowClientDetailOverrides replaces the stored array.
                return _deliveryTimeWindowClientDetailOverrides ?? (_deliveryTimeWindowClientDetailOverrides =
                      TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>
                          .GetClientDetails(DeliveryOpenCloseOverrides, DeliveryServiceWindowOverrides));
            }
        }

        /// <summary>
        /// Gets or sets the pickup coordinate override.
        /// </summary>
        /// <value>The pickup location coordinate override.</value>
        public Coordinate PickupCoordinateOverride { get; set; }

        /// <summary>
        /// Gets or sets the coordinate override.
        /// </summary>
        /// <value>The coordinate override.</value>
        public Coordinate DeliveryCoordinateOverride { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a pickup coordinate override.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has a pickup coordinate override; otherwise, <c>false</c>.
        /// </value>
        public bool HasPickupCoordinateOverride { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has a coordinate override.
        /// </summary>
        /// <value><c>true</c> if this instance has a coordinate override; otherwise, <c>false</c>.</value>
        public bool HasDeliveryCoordinateOverride { get; set; }

        /// <summary>
        /// Constructs a new transfer order and establishes the type.
        /// </summary>
        public TransferOrder()
        {
            // Only this constructor assigns Type. The copying constructor below leaves it to
            // base(order).
            Type = OrderType.Transfer;
        }

        /// <summary>
        /// We want to construct a <see cref="TransferOrder"/> from a 
        /// preexisting <see cref="Order"/>
        /// </summary>
        /// <param name="order">the order to construct from</param>
        public TransferOrder(Order order) : base(order)
        {
            // With null Tasks, none of the task-derived members, _locations or Coordinate are
            // assigned by this constructor.
            if (order.Tasks != null)
            {
                // Without a pickup task, the pickup members keep their defaults: null location and
                // overrides, a zero TimeSpan, and false for the flag.
                if (order.Tasks.Any(t => t.Type == TaskType.Pickup))
                {
                    // The Any guard covers the case of no pickup task. Single still throws if the
                    // order holds two or more tasks of type Pickup.
                    Task pickupTask = order.Tasks.Single(t => t.Type == TaskType.Pickup);
                    PickupLocation = pickupTask.Location;
                    PickupAdditionalServiceTime = pickupTask.AdditionalServiceTime;
                    PickupOpenCloseOverrides = pickupTask.OpenCloseOverrides;
                    PickupServiceWindowOverrides = pickupTask.ServiceWindowOverrides;
                    PickupCoordinateOverride = pickupTask.CoordinateOverride;
                    // The flag is derived from whether the task has an override, so a null
                    // override always reads as false.
                    HasPickupCoordinateOverride = pickupTask.CoordinateOverride != null;
                }

                if (order.Tasks.Any(t => t.Type == TaskType.Delivery))
                {
                    // The Any guard covers the case of no delivery task. Single still throws if
                    // the order holds two or more tasks of type Delivery.
                    Task deliveryTask = order.Tasks.Single(t => t.Type == TaskType.Delivery);
                    DeliveryLocation = deliveryTask.Location;
                    DeliveryAdditionalServiceTime = deliveryTask.AdditionalServiceTime;
                    DeliveryOpenCloseOverrides = deliveryTask.OpenCloseOverrides;
                    DeliveryServiceWindowOverrides = deliveryTask.ServiceWindowOverrides;
                    DeliveryCoordinateOverride = deliveryTask.CoordinateOverride;
                    // The flag is derived from whether the task has an override, so a null
                    // override always reads as false.
                    HasDeliveryCoordinateOverride = deliveryTask.CoordinateOverride != null;
                }

                // Single throws when the order has no primary task or more than one, so a non-null
                // but empty Tasks list fails here. This line, not the pickup or delivery blocks,
                // is what requires exactly one primary task.
                PlannedQuantities = order.Tasks.Single(t => t.IsPrimary).PlannedQuantities;
                Quantities = order.Tasks.Single(t => t.IsPrimary).Quantities;
                IncreaseQuantities = order.Tasks.Single(t => t.IsPrimary).IncreaseQuantities;
                // The primary task's location always comes first, so First() below refers to it.
                // This is the only place _locations is assigned. It stays null after the
                // parameterless constructor or when order.Tasks is null.
                _locations = new List<Location> { order.Tasks.Single(t => t.IsPrimary).Location };
                // Single below throws if there is more than one non-primary task. Each order must
                // hold one primary task and at most one other.
                if (order.Tasks.Any(t => !t.IsPrimary))
                {
                    _locations.Add(order.Tasks.Single(t => !t.IsPrimary).Location);
                }

                // When the flag is set, the primary task's own override is used even if its
                // location carries a coordinate.
                if(HasCoordinateOverride)
                {
                    Coordinate = order.Tasks.Single(t => t.IsPrimary).CoordinateOverride;
                }
                else
                {
                    // A null primary location leaves Coordinate at the value it already has rather
                    // than clearing it.
                    Coordinate = _locations.First() != null ? _locations.First().Coordinate : Coordinate;
                }
            }
        }

        /// <summary>
        /// Sets the pickup client detail overrides using the provided pickup client details, and order openClose and order service window overrides.
        /// </summary>
        /// <param name="newPickupClientDetails">The new pickup client details.</param>
        /// <param name="originalPickupOpenCloseOverrides">The original pickup open close overrides.</param>
        /// <param name="originalPickupServiceWindowOverrides">The original pickup service window overrides.</param>
        public void SetPickupTimeWindowClientDetailOverrides(TimeWindowClientDetail[] newPickupClientDetails,
            TaskOpenCloseOverrideDetail[] originalPickupOpenCloseOverrides,
            TaskServiceWindowOverrideDetail[] originalPickupServiceWindowOverrides)
        {
            // The new details are stored first because both conversions below read this field
            // rather than the parameter. Later reads of PickupTimeWindowClientDetailOverrides
            // return this array as given, not a rebuilt one.
            _pickupTimeWindowClientDetailOverrides = newPickupClientDetails;
            PickupOpenCloseOverrides =
                TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>
                    .GetOpenCloseDetails(_pickupTimeWindowClientDetailOverrides, originalPickupOpenCloseOverrides);
            PickupServiceWindowOverrides =
                TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>
                    .GetServiceWindows(_pickupTimeWindowClientDetailOverrides, originalPickupServiceWindowOverrides);
        }

        /// <summary>
        /// Sets the delivery client detail overrides using the provided delivery client details, and order openClose and order service window overrides.
        /// </summary>
        /// <param name="newDeliveryClientDetails">The new delivery client details.</param>
        /// <param name="originalDeliveryOpenCloseOverrides">The original delivery open close overrides.</param>
        /// <param name="originalDeliveryServiceWindowOverrides">The original delivery service window overrides.</param>
        public void SetDeliveryTimeWindowClientDetailOverrides(TimeWindowClientDetail[] newDeliveryClientDetails,
            TaskOpenCloseOverrideDetail[] originalDeliveryOpenCloseOverrides,
            TaskServiceWindowOverrideDetail[] originalDeliveryServiceWindowOverrides)
        {
            // The new details are stored first because both conversions below read this field
            // rather than the parameter. Later reads of DeliveryTimeWindowClientDetailOverrides
            // return this array as given, not a rebuilt one.
            _deliveryTimeWindowClientDetailOverrides = newDeliveryClientDetails;
            DeliveryOpenCloseOverrides =
                TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>
                    .GetOpenCloseDetails(_deliveryTimeWindowClientDetailOverrides, originalDeliveryOpenCloseOverrides);
            DeliveryServiceWindowOverrides =
                TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>
                    .GetServiceWindows(_deliveryTimeWindowClientDetailOverrides, originalDeliveryServiceWindowOverrides);
        }

        /// <summary>
        /// Gets a <see cref="ComparableList{T}"/> of <see cref="Location"/>
        /// being composed of a flat list of pickup location and delivery location
        /// in that order.
        /// </summary>
        public override EntityComparableList<Location> LocationCollection
        {
            // Null locations are dropped, so the list holds 0, 1 or 2 items, with pickup always
            // before delivery. For example, a null pickup with a set delivery gives one item, the
            // delivery. A new list is built on every read.
            get { return new EntityComparableList<Location> { Items = new[] { PickupLocation, DeliveryLocation }.Where(l => l != null).ToList() }; }
        }

        private readonly List<Location> _locations;
    }
}
