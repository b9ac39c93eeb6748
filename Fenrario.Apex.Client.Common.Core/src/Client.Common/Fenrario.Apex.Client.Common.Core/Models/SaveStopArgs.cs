/*
 * Defines the stop arguments used when saving a route and the per-order arguments a serviceable
 * stop carries. SaveStopArgs holds what every stop kind here shares, workflow extensions and a
 * workflow stop type identifier. It lists seven derived types as known types, so an array declared
 * as SaveStopArgs can carry any of them through DataContractSerializer. SaveServiceableStopArgs
 * adds a service location key, optional service-time adjustments, a coordinate override and an
 * array of SaveAssignedOrderArgs. SaveAssignedOrderArgs is a standalone contract with quantities,
 * dates as text, overrides and custom properties, and it exposes its hazmat flags, stored as text,
 * as an enum.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Each KnownType attribute below names a type the serializer accepts wherever SaveStopArgs is
    /// declared. The serializer writes the runtime type into the data so the reader can recreate
    /// the derived object. An instance of a derived type missing from this list fails to serialize,
    /// so a new stop kind needs its own attribute here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SaveStopArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveServiceableStopArgs))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveStrategicServiceableStopArgs))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveNonServiceableStopArgs))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveMidRouteDepotStopArgs))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveRouteDelayArgs))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveMaintenanceStopArgs))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(SaveLayoverStopArgs))]
    public class SaveStopArgs : DataTransferObject {
        
        /// <summary>
        /// The array reference is stored as given, so the caller and this object share it. It is
        /// null when no extensions are set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private WorkflowExtension[] WorkflowExtensionsField;
        
        /// <summary>
        /// Kept as free text and not checked here against any list of stop types.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string WorkflowStopTypeIdentifierField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtension[] WorkflowExtensions {
            get {
                return this.WorkflowExtensionsField;
            }
            set {
                this.WorkflowExtensionsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkflowStopTypeIdentifier {
            get {
                return this.WorkflowStopTypeIdentifierField;
            }
            set {
                this.WorkflowStopTypeIdentifierField = value;
            }
        }
    }
    
    /// <summary>
    /// Inherits WorkflowExtensions and WorkflowStopTypeIdentifier, and the serializer writes those
    /// base members before the ones declared here. Its place in the SaveStopArgs known types is
    /// what lets it travel inside a SaveStopArgs array.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SaveServiceableStopArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SaveServiceableStopArgs : SaveStopArgs {
        
        /// <summary>
        /// Both service-time fields are nullable, so null (nothing given) stays distinct from
        /// TimeSpan.Zero, an explicit zero. The two fields are independent, and one can be set
        /// without the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> AdjustedFixedServiceTimeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> AdjustedPerUnitServiceTimeField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Coordinate CoordinateOverrideField;
        
        /// <summary>
        /// The orders are SaveAssignedOrderArgs, which does not derive from SaveStopArgs. Each
        /// order has its own WorkflowExtensions array, separate from the stop-level one inherited
        /// here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private SaveAssignedOrderArgs[] OrdersField;
        
        /// <summary>
        /// Non-nullable, so an unset key reads 0 rather than null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private long ServiceLocationEntityKeyField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> AdjustedFixedServiceTime {
            get {
                return this.AdjustedFixedServiceTimeField;
            }
            set {
                this.AdjustedFixedServiceTimeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> AdjustedPerUnitServiceTime {
            get {
                return this.AdjustedPerUnitServiceTimeField;
            }
            set {
                this.AdjustedPerUnitServiceTimeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate CoordinateOverride {
            get {
                return this.CoordinateOverrideField;
            }
            set {
                this.CoordinateOverrideField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SaveAssignedOrderArgs[] Orders {
            get {
                return this.OrdersField;
            }
            set {
                this.OrdersField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ServiceLocationEntityKey {
            get {
                return this.ServiceLocationEntityKeyField;
            }
            set {
                this.ServiceLocationEntityKeyField = value;
            }
        }
    }
    
    /// <summary>
    /// Stands apart from the SaveStopArgs hierarchy; in this code it appears as the element type of
    /// SaveServiceableStopArgs.Orders. Every member is a plain accessor except HazmatTypeFlags,
    /// which converts the stored hazmat text.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SaveAssignedOrderArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SaveAssignedOrderArgs : DataTransferObject {
        
        /// <summary>
        /// A plain TimeSpan, so an unset value reads TimeSpan.Zero. Unlike the nullable
        /// service-time fields on the stop, zero and not given cannot be told apart here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan AdditionalServiceTimeField;
        
        /// <summary>
        /// BeginDate and EndDate are strings that this class neither parses nor validates. Any
        /// format, and any rule that BeginDate comes before EndDate, is left to whoever reads them.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string BeginDateField;
        
        /// <summary>
        /// Values typed object are serialized by their runtime type, which must be a primitive or
        /// otherwise known to the serializer, or serialization fails. A null dictionary and an
        /// empty one both carry no properties, but they serialize differently: null as a nil
        /// element, empty as an element with no entries.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<string, object> CustomPropertiesField;
        
        /// <summary>
        /// Each Quantities member is an independent reference. Nothing here keeps delivery, pickup,
        /// increase and the planned category quantities consistent with each other or with the line
        /// items.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities DeliveryQuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string EndDateField;
        
        /// <summary>
        /// Defaults to false when unset or absent from the data.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private bool ForceBulkServiceTimeField;
        
        /// <summary>
        /// Free text, and its uniqueness is not checked here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string IdentifierField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities IncreaseQuantitiesField;
        
        /// <summary>
        /// Stored by reference and may be null; no element is validated against the quantities
        /// above.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private LineItem[] LineItemsField;
        
        /// <summary>
        /// ManagedByUserEntityKey and OrderClassEntityKey are plain longs that read 0 when unset.
        /// Only the nullable origin keys further down can express "not given" apart from 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private long ManagedByUserEntityKeyField;
        
        /// <summary>
        /// Nullable, so null marks no revenue given, distinct from 0.0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> NetRevenueField;
        
        /// <summary>
        /// Holds the hazmat flags as text. HazmatTypeFlags at the end of the class converts this
        /// text, and both members are serialized over this one field.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        /// <summary>
        /// The override arrays here and in ServiceWindowOverrides are passed by reference and may
        /// be null. No overlap or ordering check between their entries happens here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private TaskOpenCloseOverrideDetail[] OpenCloseOverridesField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private long OrderClassEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities PickupQuantitiesField;
        
        /// <summary>
        /// There are three delivery and three pickup category slots, each holding its own
        /// Quantities. The category numbers 1 to 3 are fixed by the property names, so a fourth
        /// category would need new members.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedDeliveryCategory1QuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedDeliveryCategory2QuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedDeliveryCategory3QuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedPickupCategory1QuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedPickupCategory2QuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private Quantities PlannedPickupCategory3QuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string PreferredRouteIdentifierOverrideField;
        
        /// <summary>
        /// Null leaves the priority without an override, while Urgency further down, a plain int,
        /// has no unset state.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PriorityOverrideField;
        
        /// <summary>
        /// Both origin keys are nullable, so null stays distinct from an entity key of 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> RequiredOriginEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> RequiredRouteOriginEntityKeyField;
        
        /// <summary>
        /// Selector and UploadSelector are single nullable chars, so null stays distinct from every
        /// character value, including '\0'.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<char> SelectorField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private TaskServiceWindowOverrideDetail[] ServiceWindowOverridesField;
        
        /// <summary>
        /// SpecialInstructions and TakenBy are free text with no length or format check here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private string SpecialInstructionsField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private string TakenByField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private System.Nullable<char> UploadSelectorField;
        
        /// <summary>
        /// Urgency and UrgencyIncrease are plain ints with no range enforced here, and an unset
        /// value reads 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private int UrgencyField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private int UrgencyIncreaseField;
        
        /// <summary>
        /// Separate from the WorkflowExtensions on SaveStopArgs, so each order carries its own.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private WorkflowExtension[] WorkflowExtensionsField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AdditionalServiceTime {
            get {
                return this.AdditionalServiceTimeField;
            }
            set {
                this.AdditionalServiceTimeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BeginDate {
            get {
                return this.BeginDateField;
            }
            set {
                this.BeginDateField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> CustomProperties {
            get {
                return this.CustomPropertiesField;
            }
            set {
                this.CustomPropertiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities DeliveryQuantities {
            get {
                return this.DeliveryQuantitiesField;
            }
            set {
                this.DeliveryQuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceBulkServiceTime {
            get {
                return this.ForceBulkServiceTimeField;
            }
            set {
                this.ForceBulkServiceTimeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities IncreaseQuantities {
            get {
                return this.IncreaseQuantitiesField;
            }
            set {
                this.IncreaseQuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LineItem[] LineItems {
            get {
                return this.LineItemsField;
            }
            set {
                this.LineItemsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ManagedByUserEntityKey {
            get {
                return this.ManagedByUserEntityKeyField;
            }
            set {
                this.ManagedByUserEntityKeyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NetRevenue {
            get {
                return this.NetRevenueField;
            }
            set {
                this.NetRevenueField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkHazmatTypeFlags_HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TaskOpenCloseOverrideDetail[] OpenCloseOverrides {
            get {
                return this.OpenCloseOverridesField;
            }
            set {
                this.OpenCloseOverridesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderClassEntityKey {
            get {
                return this.OrderClassEntityKeyField;
            }
            set {
                this.OrderClassEntityKeyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PickupQuantities {
            get {
                return this.PickupQuantitiesField;
            }
            set {
                this.PickupQuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedDeliveryCategory1Quantities {
            get {
                return this.PlannedDeliveryCategory1QuantitiesField;
            }
            set {
                this.PlannedDeliveryCategory1QuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedDeliveryCategory2Quantities {
            get {
                return this.PlannedDeliveryCategory2QuantitiesField;
            }
            set {
                this.PlannedDeliveryCategory2QuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedDeliveryCategory3Quantities {
            get {
                return this.PlannedDeliveryCategory3QuantitiesField;
            }
            set {
                this.PlannedDeliveryCategory3QuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedPickupCategory1Quantities {
            get {
                return this.PlannedPickupCategory1QuantitiesField;
            }
            set {
                this.PlannedPickupCategory1QuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedPickupCategory2Quantities {
            get {
                return this.PlannedPickupCategory2QuantitiesField;
            }
            set {
                this.PlannedPickupCategory2QuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedPickupCategory3Quantities {
            get {
                return this.PlannedPickupCategory3QuantitiesField;
            }
            set {
                this.PlannedPickupCategory3QuantitiesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredRouteIdentifierOverride {
            get {
                return this.PreferredRouteIdentifierOverrideField;
            }
            set {
                this.PreferredRouteIdentifierOverrideField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PriorityOverride {
            get {
                return this.PriorityOverrideField;
            }
            set {
                this.PriorityOverrideField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RequiredOriginEntityKey {
            get {
                return this.RequiredOriginEntityKeyField;
            }
            set {
                this.RequiredOriginEntityKeyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RequiredRouteOriginEntityKey {
            get {
                return this.RequiredRouteOriginEntityKeyField;
            }
            set {
                this.RequiredRouteOriginEntityKeyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<char> Selector {
            get {
                return this.SelectorField;
            }
            set {
                this.SelectorField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides {
            get {
                return this.ServiceWindowOverridesField;
            }
            set {
                this.ServiceWindowOverridesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecialInstructions {
            get {
                return this.SpecialInstructionsField;
            }
            set {
                this.SpecialInstructionsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TakenBy {
            get {
                return this.TakenByField;
            }
            set {
                this.TakenByField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<char> UploadSelector {
            get {
                return this.UploadSelectorField;
            }
            set {
                this.UploadSelectorField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Urgency {
            get {
                return this.UrgencyField;
            }
            set {
                this.UrgencyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UrgencyIncrease {
            get {
                return this.UrgencyIncreaseField;
            }
            set {
                this.UrgencyIncreaseField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtension[] WorkflowExtensions {
            get {
                return this.WorkflowExtensionsField;
            }
            set {
                this.WorkflowExtensionsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkHazmatTypeFlags HazmatTypeFlags {
            get {
                NetworkHazmatTypeFlags enumValue;
                // TryParse accepts a single name, a comma-separated list of names, whose values it
                // combines with bitwise OR, or numeric text. A null or unmatched string leaves
                // default(NetworkHazmatTypeFlags), the value 0, and the failed parse gives no
                // signal.
                global::System.Enum.TryParse(this.NetworkHazmatTypeFlags_HazmatTypeFlags, out enumValue);

                return enumValue;
            }
            set {
                // ToString gives a member name, a comma-separated list of names when the enum has
                // FlagsAttribute and the value combines members, or the number otherwise. The
                // getter's TryParse reads each of these forms back to the same value.
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
