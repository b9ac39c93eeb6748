/*
 * Represents a recurring transfer order made of a pickup task and a delivery task. Each task's
 * location, additional service time, open/close and service window overrides and coordinate
 * override are copied into separate Pickup and Delivery properties. The copy constructor reads
 * these from the base order's Tasks and gathers the non-null locations into _locations, which
 * LocationCollection exposes for IMappable. The Set methods store the time window client details
 * first and then rebuild the override arrays with TimeWindowClientDetailConverter. The getters do
 * the reverse, building client details from the override arrays on first read when nothing is
 * stored yet. MapDescription supplies the text for ToString, and static validator and entity
 * attribute fields describe the order type.
 */
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Spatial;
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Measurement;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    public class TransferRecurringOrder : RecurringOrder, IMappable
    {
        #region Private Data Members

        /// <summary>
        /// Cache of client-side time window details. It stays null until a Set method assigns it or
        /// a getter derives it. Assigning the override array properties directly afterwards does
        /// not refresh it.
        /// </summary>
        private TimeWindowClientDetail[] _pickupTimeWindowClientDetailOverrides;
        private TimeWindowClientDetail[] _deliveryTimeWindowClientDetailOverrides;

        /// <summary>
        /// Pickup and delivery locations collected by the copy constructor, with pickup first.
        /// Setting PickupLocation or DeliveryLocation later does not add to this list.
        /// </summary>
        private readonly List<Location> _locations;
        #endregion

        #region Constructors
        /// <summary>
        /// Starts with Type set to Transfer and an empty location list, so LocationCollection is
        /// empty until the order is rebuilt through the copy constructor.
        /// </summary>
        public TransferRecurringOrder()
        {
            Type = OrderType.Transfer;
            _locations = new List<Location>();
        }

        /// <summary>
        /// Copies the base order's data first, then flattens its pickup and delivery tasks into
        /// this type's properties.
        /// </summary>
        public TransferRecurringOrder(RecurringOrder order)
            : base(order)
        {
            Type = OrderType.Transfer;
            // If the order or its Tasks is null, only the else branch runs. The result is an empty
            // location list, and every Pickup and Delivery property keeps its default.
            if (order?.Tasks != null)
            {

                // SingleOrDefault throws InvalidOperationException when more than one task of a
                // type exists, so the source order may hold at most one pickup task and at most
                // one delivery task.
                var pickupTask = order.Tasks.SingleOrDefault(t => t.Type == TaskType.Pickup);
                var deliveryTask = order.Tasks.SingleOrDefault(t => t.Type == TaskType.Delivery);
                _locations = new List<Location>();
                if (pickupTask != null)
                {
                    PickupLocation = pickupTask.Location;
                    PickupAdditionalServiceTime = pickupTask.AdditionalServiceTime;
                    PickupOpenCloseOverrides = pickupTask.OpenCloseOverrides;
                    PickupServiceWindowOverrides = pickupTask.ServiceWindowOverrides;
                    PickupCoordinateOverride = pickupTask.CoordinateOverride;
                    // The flag is derived from whether the task carries a coordinate override, not
                    // copied from any flag on the task.
                    HasPickupCoordinateOverride = pickupTask.CoordinateOverride != null;
                    if (PickupLocation != null)
                    {
                        // Only non-null locations are added, so the list holds 0, 1 or 2 entries,
                        // with pickup first when both exist.
                        _locations.Add(PickupLocation);
                    }
                }
                if (deliveryTask != null)
                {
                    DeliveryLocation = deliveryTask.Location;
                    DeliveryAdditionalServiceTime = deliveryTask.AdditionalServiceTime;
                    DeliveryOpenCloseOverrides = deliveryTask.OpenCloseOverrides;
                    DeliveryServiceWindowOverrides = deliveryTask.ServiceWindowOverrides;
                    DeliveryCoordinateOverride = deliveryTask.CoordinateOverride;
                    HasDeliveryCoordinateOverride = deliveryTask.CoordinateOverride != null;
                    if (DeliveryLocation != null)
                    {
                        _locations.Add(DeliveryLocation);
                    }
                }
                // IncreaseQuantities stays null when the base order has no PrimaryTask.
                if (PrimaryTask != null)
                {
                    IncreaseQuantities = PrimaryTask.IncreaseQuantities;
                }
                // When HasCoordinateOverride is set and a primary task exists, its
                // CoordinateOverride is used. Otherwise the first collected location's coordinate
                // is used, which is the pickup's when it exists. With no locations, the Coordinate
                // copied from the base stays. Example: no pickup task and a delivery location at
                // point P gives Coordinate = P.
                Coordinate = HasCoordinateOverride && PrimaryTask != null
                    ? PrimaryTask.CoordinateOverride
                    : _locations.FirstOrDefault() != null ? _locations.First().Coordinate : Coordinate;
            }
            else
            {
                _locations = new List<Location>();
            }

        }
        /// <summary>
        /// The cache field is assigned before conversion, so the getter afterwards returns exactly
        /// these details rather than recomputing them. The original override arrays are passed to
        /// the converter along with the new details.
        /// </summary>
        public void SetPickupTimeWindowClientDetailOverrides(TimeWindowClientDetail[] newPickupClientDetails,
            TaskOpenCloseOverrideDetail[] originalPickupOpenCloseOverrides, TaskServiceWindowOverrideDetail[] originalPickupServiceWindowOverrides)
        {
            _pickupTimeWindowClientDetailOverrides = newPickupClientDetails;
            PickupOpenCloseOverrides = TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail,TaskServiceWindowOverrideDetail>.
                GetOpenCloseDetails(_pickupTimeWindowClientDetailOverrides, originalPickupOpenCloseOverrides);

            PickupServiceWindowOverrides = TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>.
                GetServiceWindows(_pickupTimeWindowClientDetailOverrides, originalPickupServiceWindowOverrides);
        }

        /// <summary>
        /// Same sequence as the pickup setter, applied to the delivery cache and the delivery
        /// override arrays.
        /// </summary>
        public void SetDeliveryTimeWindowClientDetailOverrides(TimeWindowClientDetail[] newDeliveryClientDetails,
            TaskOpenCloseOverrideDetail[] originalDeliveryOpenCloseOverrides, TaskServiceWindowOverrideDetail[] originalDeliveryServiceWindowOverrides)
        {
            _deliveryTimeWindowClientDetailOverrides = newDeliveryClientDetails;
            DeliveryOpenCloseOverrides = TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>.
                GetOpenCloseDetails(_deliveryTimeWindowClientDetailOverrides, originalDeliveryOpenCloseOverrides);
            DeliveryServiceWindowOverrides = TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>.
                GetServiceWindows(_deliveryTimeWindowClientDetailOverrides, originalDeliveryServiceWindowOverrides);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Delegates to MapDescription, so an order without a primary task prints as an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            return MapDescription;
        }
        #endregion

        /// <summary>
        /// Expression-bodied, so every read creates a new EntityComparableList. Each one wraps the
        /// same _locations instance, so changes made through Items reach this order's list.
        /// </summary>
        public override EntityComparableList<Location> LocationCollection => new EntityComparableList<Location>
        {
            Items = _locations
        };

        #region Properties

        public Quantities IncreaseQuantities { get; set; }

        public Location PickupLocation { get; set; }
        public Location DeliveryLocation { get; set; }

        public TimeSpan PickupAdditionalServiceTime { get; set; }
        public TimeSpan DeliveryAdditionalServiceTime { get; set; }
        public TaskOpenCloseOverrideDetail[] PickupOpenCloseOverrides { get; set; }
        public TaskOpenCloseOverrideDetail[] DeliveryOpenCloseOverrides { get; set; }
        public TaskServiceWindowOverrideDetail[] PickupServiceWindowOverrides { get; set; }
        public TaskServiceWindowOverrideDetail[] DeliveryServiceWindowOverrides { get; set; }

        public TimeWindowClientDetail[] PickupTimeWindowClientDetailOverrides
        {
            get
            {
                // Reads lazily with ??. On first access the details are built from the current
                // pickup override arrays and cached. Later reads return the cache even if those
                // arrays have changed since. A null result from the converter is recomputed on the
                // next read.
                return _pickupTimeWindowClientDetailOverrides ??
                       (_pickupTimeWindowClientDetailOverrides =
                           TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>.
                               GetClientDetails(PickupOpenCloseOverrides, PickupServiceWindowOverrides));
            }
        }

        public TimeWindowClientDetail[] DeliveryTimeWindowClientDetailOverrides
        {
            get
            {
                // Same lazy cache as the pickup getter, built from the delivery override arrays.
                return _deliveryTimeWindowClientDetailOverrides ??
                       (_deliveryTimeWindowClientDetailOverrides =
                           TimeWindowClientDetailConverter<TaskOpenCloseOverrideDetail, TaskServiceWindowOverrideDetail>.
                               GetClientDetails(DeliveryOpenCloseOverrides, DeliveryServiceWindowOverrides));
            }
        }

        public Coordinate PickupCoordinateOverride { get; set; }
        public Coordinate DeliveryCoordinateOverride { get; set; }
        public bool HasPickupCoordinateOverride { get; set; }
        public bool HasDeliveryCoordinateOverride { get; set; }

        public string MapDescription
        {
            get
            {
                // The two-task form applies only when a primary task exists and Tasks has exactly
                // two entries. Each task is formatted with UnassignedOrderGroupStringFormat from
                // its identifier and description, then combined in array order with its localized
                // task type and the order Identifier.
                if (PrimaryTask != null && Tasks.Length == 2)
                {
                    var task1 = string.Format(ProjectResources.UnassignedOrderGroupStringFormat, Tasks[0].LocationIdentifier, Tasks[0].LocationDescription);
                    var task2 = string.Format(ProjectResources.UnassignedOrderGroupStringFormat, Tasks[1].LocationIdentifier, Tasks[1].LocationDescription);
                    return string.Format(
                        ProjectResources.RecurringOrderTransferOrdersMapDescriptionFormat, Identifier,
                        Tasks[0].Type.ToLocalizedString(), task1, Tasks[1].Type.ToLocalizedString(), task2);
                }

                // With a primary task but any other task count, only the primary task's location
                // description is shown.
                if (PrimaryTask != null)
                {
                    return string.Format(ProjectResources.RecurringOrderMapDescriptionFormat, Identifier,
                        PrimaryTask.LocationDescription);
                }

                // With no primary task, the description is empty rather than null.
                return string.Empty;
            }
        }

        #endregion

        #region Entity Attributes

        /// <summary>
        /// A public static field shared by all instances. It marks orders as having no permissions,
        /// no import options and not cacheable, and has no functional group.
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
            IsCacheable = false,
        };

        #endregion

        #region Validators

        /// <summary>
        /// Required rule labelled with the pickup location title. The delivery rule below uses the
        /// same shape.
        /// </summary>
        public static RequiredValidationRule PickupLocationValidator = new RequiredValidationRule()
        {
            Required = true,
            ValidatedProperty = ProjectResources.PickupLocationTitle
        };

        public static RequiredValidationRule DeliveryLocationValidator = new RequiredValidationRule()
        {
            Required = true,
            ValidatedProperty = ProjectResources.DeliveryLocationTitle
        };

        /// <summary>
        /// The declared type is ServiceTimeValidationRule, but the instance is a
        /// ServiceTimeWithSecondsValidationRule, so the subtype's rules are the ones that apply.
        /// </summary>
        public static ServiceTimeValidationRule PickupAdditionalServiceTimeValidator = new ServiceTimeWithSecondsValidationRule()
        {
            ValidatedProperty = ProjectResources.PickupAdditionalServiceTime
        };

        public static ServiceTimeValidationRule DeliveryAdditionalServiceTimeValidator = new ServiceTimeWithSecondsValidationRule()
        {
            ValidatedProperty = ProjectResources.DeliveryAdditionalServiceTime
        };

        /// <summary>
        /// Cost rule labelled with the net revenue title.
        /// </summary>
        public static CostValidationRule NetRevenueValidator = new CostValidationRule()
        {
            ValidatedProperty = ProjectResources.NetRevenueTitle
        };

        #endregion
    }
}
