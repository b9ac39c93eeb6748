using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Data contract for one imported row of a routed solution: a task, or a route origin or
    /// destination. [field: OptionalField] marks each auto-property's backing field, so a binary
    /// payload written without that field still deserializes. Every member may be absent. The
    /// nullable ones then stay null. The non-nullable ones come back as 0, TimeSpan.Zero,
    /// DateTime.MinValue or false. These are OrderClassEntityKey, OriginDepotEntityKey,
    /// PreRouteTime, PostRouteTime, RouteStartTime, StopSequenceNumber and the bool flags. For
    /// those members "not given" can't be told from a real zero.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ImportRoutedSolutionInfo", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ImportRoutedSolutionInfo : AggregateRootEntity, IEntityTypeAttributesAware
    {
        /// <summary>
        /// DataContractSerializer builds instances without running this constructor. Defaults
        /// placed here would not apply to received payloads.
        /// </summary>
        public ImportRoutedSolutionInfo() { }

        /// <summary>
        /// Gets or sets the task's adjusted fixed (stop) service time.
        /// If not specified, then the implied value is ImportDefaultFixedTaskServiceTime for the company that is importing the solution.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public TimeSpan? AdjustedFixedServiceTime { get; set; }

        /// <summary>
        /// Gets or sets the task's adjusted per-unit (delivery/pickup) service time.
        /// If not specified, then the implied value is ImportDefaultPerUnitTaskServiceTime for the company that is importing the solution.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public TimeSpan? AdjustedPerUnitServiceTime { get; set; }

        /// <summary>
        /// Gets or sets the date when this task begins to be active, expressed in the company's default culture.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string BeginDate { get; set; }

        /// <summary>
        /// Gets or sets the task's coordinate override.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Coordinate CoordinateOverride { get; set; }

        /// <summary>
        /// Gets or sets the task's delivery quantities.
        /// Not valid if this task is being used as a route origin or destination.
        /// If not specified, defaults to empty values for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities DeliveryQuantities { get; set; }

        /// <summary>
        /// Gets or sets the origin depot key that is used when defaulting to an origin depot.
        /// Not valid if this task is being used as a route origin or destination.
        /// </summary>
        /// <remarks>Set null and the column value null if no origin depot was defaulted.</remarks>
        [DataMember]
        [field: OptionalField]
        public long? DepotEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the destination depot key.
        /// Required only if this task is being used as a route destination.
        /// Not valid if this task is being used as a route origin.
        /// </summary>
        /// <remarks>Set null and the column value null if no destination depot was defaulted.</remarks>
        [DataMember]
        [field: OptionalField]
        public long? DestinationDepotEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the optional first driver key that should be assigned last when created.
        /// Not valid if this task is being used as a route origin or destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long? Driver1EntityKey { get; set; }

        /// <summary>
        /// Gets or sets the second driver key that should be assigned last when created.
        /// Not valid if this task is being used as a route origin or destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long? Driver2EntityKey { get; set; }

        /// <summary>
        /// Gets or sets the task's duration override.
        /// If not specified, then the implied value is zero.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public TimeSpan? Duration { get; set; }

        /// <summary>
        /// Gets or sets the date after which this task is no longer active, expressed in the company's default culture.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string EndDate { get; set; }

        /// <summary>
        /// Gets or sets the optional first equipment key that should be assigned last when created.
        /// Not valid if this task is being used as a route origin or destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long? Equipment1EntityKey { get; set; }

        /// <summary>
        /// Gets or sets the second equipment key that should be assigned last when created.
        /// Not valid if this task is being used as a route origin or destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long? Equipment2EntityKey { get; set; }

        /// <summary>
        /// Gets or sets the flag that indicates whether the first stop of the route to be created is an origin or not.
        /// Only valid if used to define a route as an origin.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public bool FirstStopIsOrigin { get; set; }

        /// <summary>
        /// Gets or sets the flag that indicates whether to force this route's stops to all use bulk when defaulting their service times.
        /// Not valid if creating a route.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public bool ForceBulkServiceTime { get; set; }

        /// <summary>
        /// Gets or sets whether the route (to be) populated with this task should or does require a helper.
        /// Not valid if this task is being used as a route origin or destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public bool Helper { get; set; }

        /// <summary>
        /// Gets or sets the increase quantities that should apply a per-unit reduction to this task's unassigned delivery quantities.
        /// If not specified, defaults to zero for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities IncreaseQuantities { get; set; }

        /// <summary>
        /// Gets or sets the flag that indicates whether the last stop of the route to be created is a destination or not.
        /// Only valid if used to define a route as a destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public bool LastStopIsDestination { get; set; }

        /// <summary>
        /// Gets or sets the task's line items collection that defines the set of items that are being ordered.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public LineItem[] LineItems { get; set; }

        /// <summary>
        /// Gets or sets the name of the load action of the generated route's mid-route origin depot stop.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string LoadAction_MidRouteDepotStopLoadAction { get; set; }

        /// <summary>
        /// Gets or sets the optional key of the user that manages this task.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long? ManagedByUserEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the net revenue generated when this task is performed.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public double? NetRevenue { get; set; }

        /// <summary>
        /// Gets or sets the name of the hazmat types that the equipment carrying the task must be compliant with.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string NetworkHazmatTypeFlags_HazmatTypeFlags { get; set; }

        /// <summary>
        /// Gets or sets the task's open-close overrides collection that defines spans of time that a task is closed and should not be serviced.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public TaskOpenCloseOverrideDetail[] OpenCloseOverrides { get; set; }

        /// <summary>
        /// Gets or sets the order class key that is used to denote the ownership of this task.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long OrderClassEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the user defined identifier that identifies this task.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string OrderIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the origin depot key that is required when creating a route origin.
        /// Not valid if this task is being used as a route destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long OriginDepotEntityKey { get; set; }

        /// <summary>
        /// Gets or sets whether the task has been paid.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public bool? Paid { get; set; }

        /// <summary>
        /// Gets or sets the task's pickup quantities.
        /// Not valid if this site is being used as a route origin or destination.
        /// If not specified, defaults to empty values for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities PickupQuantities { get; set; }

        /// <summary>
        /// Gets or sets the planned delivery category 1 quantities.
        /// Not valid if this task is being used as a route origin or destination.
        /// If not specified, defaults to empty values for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities PlannedDeliveryCategory1Quantities { get; set; }
        /// <summary>
        /// Gets or sets the planned delivery category 2 quantities.
        /// Not valid if this task is being used as a route origin or destination.
        /// If not specified, defaults to empty values for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities PlannedDeliveryCategory2Quantities { get; set; }
        /// <summary>
        /// Gets or sets the planned delivery category 3 quantities.
        /// Not valid if this task is being used as a route origin or destination.
        /// If not specified, defaults to empty values for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities PlannedDeliveryCategory3Quantities { get; set; }

        /// <summary>
        /// Gets or sets the planned pickup category 1 quantities.
        /// Not valid if this task is being used as a route origin or destination.
        /// If not specified, defaults to empty values for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities PlannedPickupCategory1Quantities { get; set; }

        /// <summary>
        /// Gets or sets the planned pickup category 2 quantities.
        /// Not valid if this task is being used as a route origin or destination.
        /// If not specified, defaults to empty values for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities PlannedPickupCategory2Quantities { get; set; }

        /// <summary>
        /// Gets or sets the planned pickup category 3 quantities.
        /// Not valid if this task is being used as a route origin or destination.
        /// If not specified, defaults to empty values for all defined Capacity quantities.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public Quantities PlannedPickupCategory3Quantities { get; set; }

        /// <summary>
        /// Gets or sets the route's post-route (return to depot) time.
        /// Not valid if this task is being used as a task.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public TimeSpan PostRouteTime { get; set; }

        /// <summary>
        /// Gets or sets the route's pre-route (pre-trip) time.
        /// Not valid if this task is being used as a task.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public TimeSpan PreRouteTime { get; set; }

        /// <summary>
        /// Gets or sets the optional preferred route identifier or override.
        /// Not valid if this task is being used as a route origin or destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string PreferredRouteIdentifierOverride { get; set; }

        /// <summary>
        /// Gets or sets the priority value that, if available, should be applied to this task.
        /// <para>When this value is provided, the system determines whether the values of the task's urgency and urgency increase</para>
        /// <para>properties should be overwritten based on the system's collection of priority rules.</para>
        /// <para>This value must be a non-negative integer greater than or equal to zero.</para>
        /// <para>OPTIONAL: Required only if the system's collection of priority rules must be used to determine the task's urgency or urgency increase.</para>
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public int? PriorityOverride { get; set; }

        /// <summary>
        /// Gets or sets the reload time override.
        /// A reload time override must be accompanied with setting a destination depot on the task.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public TimeSpan? ReloadTimeOverride { get; set; }

        /// <summary>
        /// Gets or sets the required route origin key that must be used if required when creating a route origin.
        /// Not valid if this task is being used as a route destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long? RequiredRouteOriginEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the route's description.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string RouteDescription { get; set; }

        /// <summary>
        /// Gets or sets the route's identifier.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string RouteIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the starting time of the route.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public DateTime RouteStartTime { get; set; }

        /// <summary>
        /// Gets or sets the task's selector.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public char? Selector { get; set; }

        /// <summary>
        /// Gets or sets the service location key that is defaulted when adding a task to a route.
        /// Not valid if this site is being used as a route origin or destination.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public long? ServiceLocationEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the task's service window overrides collection that defines spans of time that a task must be serviced.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides { get; set; }

        /// <summary>
        /// Gets or sets the date that the route should be scheduled on.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string SessionDate { get; set; }

        /// <summary>
        /// Gets or sets the task's special instructions.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// Gets or sets the step number that describes the stop's position on the route.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public int StopSequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets an optional comment as to who took the task.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public string TakenBy { get; set; }

        /// <summary>
        /// Gets or sets the selector value to be set on this task when uploaded.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public char? UploadSelector { get; set; }

        /// <summary>
        /// Gets or sets the task's importance.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public int? Urgency { get; set; }

        /// <summary>
        /// Gets or sets the increase of the task's urgency.
        /// </summary>
        [DataMember]
        [field: OptionalField]
        public int? UrgencyIncrease { get; set; }

        /// <summary>
        /// Gets or sets what the resulting load action of the generated route's mid-route origin depot stop will be.
        /// </summary>
        [DataMember]
        public LoadAction MidRouteDepotStopLoadAction
        {
            // This property and LoadAction_MidRouteDepotStopLoadAction are both data members, so a
            // payload can carry both. Whichever the serializer assigns later decides the stored
            // string. The computed property has no field, so binary serialization carries only the
            // string.
            get
            {
                LoadAction result;
                // The bool from Enum.TryParse is dropped. A null, empty or unrecognized name
                // leaves result at default(LoadAction), the member whose value is zero, so bad
                // input reads as that member instead of failing. The match is case-sensitive
                // because this overload takes no ignoreCase argument. "Deliver" would not match a
                // member named "deliver".
                Enum.TryParse(this.LoadAction_MidRouteDepotStopLoadAction, out result);
                return result;
            }
            // The setter always writes the member name, so any value set here reads back
            // unchanged. An undefined numeric value is written as its digits, and TryParse accepts
            // digits too. For example, (LoadAction)99 is stored as "99" and read back as 99.
            set { this.LoadAction_MidRouteDepotStopLoadAction = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the hazmat types that the equipment carrying the task must be compliant with.
        /// </summary>
        [DataMember]
        public NetworkHazmatTypeFlags HazmatTypeFlags
        {
            // Like the load action pair, both this property and its backing string are data
            // members. Only the string survives binary serialization.
            get
            {
                NetworkHazmatTypeFlags result;
                // Same rule as MidRouteDepotStopLoadAction. A null or unknown
                // NetworkHazmatTypeFlags_HazmatTypeFlags reads as the zero value of
                // NetworkHazmatTypeFlags, with no error raised.
                Enum.TryParse(this.NetworkHazmatTypeFlags_HazmatTypeFlags, out result);
                return result;
            }
            // Whatever ToString produces for the value is what TryParse must read back. Keep the
            // string member holding that exact form, not a display text.
            set { this.NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString(); }
        }

        /// <summary>
        /// Public and static, so one instance describes this type for every row. Any change to its
        /// members is seen by every reader of the field. The small route icon is used both as the
        /// small icon and as the import icon.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.ImportRoutedSolutionInfoEntityTitlePlural,
            TitleSingular = ProjectResources.ImportRoutedSolutionInfoEntityTitleSingular,
            IconImageSmall = ProjectResources.RouteIconImageSmall,
            ImportIconImage = ProjectResources.RouteIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Import,
            HasPermissions = false,
            HasImportOptions = true,
            IsCacheable = false
        };
    }
}
