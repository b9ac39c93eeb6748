/*
 * Holds a block of serializable state for a Route: every property reads and writes its own backing
 * field directly, with no validation, conversion, defaulting or change notification in either
 * accessor. Values enter and leave mainly through DataContract serialization, which writes each
 * member through its getter and, on read, assigns through its setter. Because no attribute sets
 * Name or Order, each wire element takes the property name verbatim, and members are written in
 * ordinal alphabetical order after any base-class members, so renaming a property changes the
 * contract. The properties are independent: assigning one never updates another, so related values
 * such as a count and the array it describes must each be set by the caller. Value-typed members
 * always carry a value and default to zero or false, while Nullable and reference-typed members
 * can be absent.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    using Fenrario.Apex.Client.Common.Core.Interfaces;

    public partial class Route : RegionBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity, IEntityTypeAttributesAware, IDepotContextAwareEntity, IMappablePath, IMappable, IPrintableMapItem {
        
        /// <summary>
        /// A bare DataMemberAttribute means IsRequired is false and EmitDefaultValue is true. A
        /// payload that omits CompartmentContents therefore deserializes without error, the setter
        /// is not called, and the field keeps whatever value it already had.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompartmentContents[] CompartmentContents {
            get {
                // The getter returns the stored array itself rather than a copy, so a caller that
                // replaces an element through the result changes this route's contents directly. A
                // stored null comes back as null.
                return this.CompartmentContentsField;
            }
            set {
                // The setter keeps the caller's array reference, so later element edits made
                // through the caller's variable also show through this property. Null is accepted
                // and stored as is.
                this.CompartmentContentsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime CompleteTime {
            get {
                return this.CompleteTimeField;
            }
            set {
                this.CompleteTimeField = value;
            }
        }
        
        /// <summary>
        /// TimeSpan is a value type, so this member always has a value: an unassigned field reads
        /// as TimeSpan.Zero and is written as "PT0S" instead of being left out. For example, 90
        /// minutes is written as "PT1H30M".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan CompleteTimeDifference {
            get {
                return this.CompleteTimeDifferenceField;
            }
            set {
                // No sign or range check is made here. A negative span such as minus five minutes
                // is stored and round-trips as "-PT5M".
                this.CompleteTimeDifferenceField = value;
            }
        }
        
        /// <summary>
        /// The double is stored unclamped, so 150.0 or -20.0 are kept exactly as given. A NaN value
        /// serializes as the text "NaN" and infinity as "INF", and both read back unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double CompleteTimePercentageDifference {
            get {
                return this.CompleteTimePercentageDifferenceField;
            }
            set {
                this.CompleteTimePercentageDifferenceField = value;
            }
        }
        
        /// <summary>
        /// Costs, PlannedCosts and PlannedBusinessOptimalCosts are three separate members of the
        /// same type. Assigning one leaves the other two as they were.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RouteCosts Costs {
            get {
                return this.CostsField;
            }
            set {
                this.CostsField = value;
            }
        }
        
        /// <summary>
        /// The underscore is part of the element name on the wire, because no Name overrides the
        /// property name. The value is a plain string with no check against any set of allowed
        /// values.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DataCommunicationsType_TelematicsDeviceCurrentDataComms {
            get {
                return this.DataCommunicationsType_TelematicsDeviceCurrentDataCommsField;
            }
            set {
                this.DataCommunicationsType_TelematicsDeviceCurrentDataCommsField = value;
            }
        }
        
        /// <summary>
        /// DepartureTime, DepartureTimeDifference and DepartureTimePercentageDifference mirror the
        /// CompleteTime trio member for member. Nothing in these accessors computes the difference
        /// members from the time, so each must be assigned on its own.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime DepartureTime {
            get {
                return this.DepartureTimeField;
            }
            set {
                this.DepartureTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan DepartureTimeDifference {
            get {
                return this.DepartureTimeDifferenceField;
            }
            set {
                this.DepartureTimeDifferenceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double DepartureTimePercentageDifference {
            get {
                return this.DepartureTimePercentageDifferenceField;
            }
            set {
                this.DepartureTimePercentageDifferenceField = value;
            }
        }
        
        /// <summary>
        /// Null and empty strings are both accepted. With EmitDefaultValue true, a null string is
        /// written as a nil element rather than omitted, so a reader can tell it apart from an
        /// empty string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// The four DestinationDepot members are stored independently. Changing
        /// DestinationDepotEntityKey does not refresh the coordinate, description or identifier, so
        /// a caller switching depots must set all four.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate DestinationDepotCoordinate {
            get {
                return this.DestinationDepotCoordinateField;
            }
            set {
                this.DestinationDepotCoordinateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationDepotDescription {
            get {
                return this.DestinationDepotDescriptionField;
            }
            set {
                this.DestinationDepotDescriptionField = value;
            }
        }
        
        /// <summary>
        /// The nullable key lets "no destination depot key" be told apart from any numeric key.
        /// This contrasts with OriginDepotEntityKey, a plain long that reads as 0 when never
        /// assigned. A null value serializes as a nil element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DestinationDepotEntityKey {
            get {
                return this.DestinationDepotEntityKeyField;
            }
            set {
                this.DestinationDepotEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationDepotIdentifier {
            get {
                return this.DestinationDepotIdentifierField;
            }
            set {
                this.DestinationDepotIdentifierField = value;
            }
        }
        
        /// <summary>
        /// Null here is distinct from TimeSpan.Zero: zero is written as "PT0S", while null is
        /// written as a nil element and reads back as null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> DestinationEngineIdleTime {
            get {
                return this.DestinationEngineIdleTimeField;
            }
            set {
                this.DestinationEngineIdleTimeField = value;
            }
        }
        
        /// <summary>
        /// DestinationEngineRunTime and DestinationEngineIdleTime are stored separately, and
        /// neither accessor checks that one fits within the other. For example, a run time of 10
        /// minutes with an idle time of 30 minutes is accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> DestinationEngineRunTime {
            get {
                return this.DestinationEngineRunTimeField;
            }
            set {
                this.DestinationEngineRunTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LiquidVolume DestinationFuelUsed {
            get {
                return this.DestinationFuelUsedField;
            }
            set {
                this.DestinationFuelUsedField = value;
            }
        }
        
        /// <summary>
        /// This array has the same reference semantics as CompartmentContents: the getter returns
        /// the stored array and the setter keeps the caller's array, with no copying either way.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtension[] DestinationWorkflowExtensions {
            get {
                return this.DestinationWorkflowExtensionsField;
            }
            set {
                this.DestinationWorkflowExtensionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationWorkflowStopTypeDescription {
            get {
                return this.DestinationWorkflowStopTypeDescriptionField;
            }
            set {
                this.DestinationWorkflowStopTypeDescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationWorkflowStopTypeIdentifier {
            get {
                return this.DestinationWorkflowStopTypeIdentifierField;
            }
            set {
                this.DestinationWorkflowStopTypeIdentifierField = value;
            }
        }
        
        /// <summary>
        /// On serialization, the DateTime Kind shapes the text. A Utc value ends in "Z", a Local
        /// value carries its offset, and an Unspecified value carries no zone marker, so mixing
        /// kinds across routes changes how times compare after a round trip.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DeviceLoadTime {
            get {
                return this.DeviceLoadTimeField;
            }
            set {
                this.DeviceLoadTimeField = value;
            }
        }
        
        /// <summary>
        /// Nullable bool gives three states: true, false and null. Code reading it with
        /// GetValueOrDefault() folds null into false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DispatcherAutoCompleted {
            get {
                return this.DispatcherAutoCompletedField;
            }
            set {
                this.DispatcherAutoCompletedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DispatcherEmailAddress {
            get {
                return this.DispatcherEmailAddressField;
            }
            set {
                this.DispatcherEmailAddressField = value;
            }
        }
        
        /// <summary>
        /// As a non-nullable long, this key reads as 0 when never assigned, and nothing here
        /// distinguishes that 0 from a real key value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DispatcherEntityKey {
            get {
                return this.DispatcherEntityKeyField;
            }
            set {
                this.DispatcherEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName DispatcherName {
            get {
                return this.DispatcherNameField;
            }
            set {
                this.DispatcherNameField = value;
            }
        }
        
        /// <summary>
        /// DisplayName is stored as given. Assigning it does not set DisplayNameOverridden, and
        /// setting the flag does not change the name.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayNameOverridden {
            get {
                return this.DisplayNameOverriddenField;
            }
            set {
                this.DisplayNameOverriddenField = value;
            }
        }
        
        /// <summary>
        /// This flag is not tied to Jurisdictions: assigning or clearing the Jurisdictions array
        /// leaves it unchanged, and the reverse also holds.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DistanceByJurisdictionHasBeenCalculated {
            get {
                return this.DistanceByJurisdictionHasBeenCalculatedField;
            }
            set {
                this.DistanceByJurisdictionHasBeenCalculatedField = value;
            }
        }
        
        /// <summary>
        /// DistanceToDestination, DistanceToDestinationGps and DistanceToDestinationOdometer are
        /// three separate members. None of them is computed from the others in these accessors.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDistance DistanceToDestination {
            get {
                return this.DistanceToDestinationField;
            }
            set {
                this.DistanceToDestinationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Distance DistanceToDestinationGps {
            get {
                return this.DistanceToDestinationGpsField;
            }
            set {
                this.DistanceToDestinationGpsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Distance DistanceToDestinationOdometer {
            get {
                return this.DistanceToDestinationOdometerField;
            }
            set {
                this.DistanceToDestinationOdometerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Distance DistanceToFirstStop {
            get {
                return this.DistanceToFirstStopField;
            }
            set {
                this.DistanceToFirstStopField = value;
            }
        }
        
        /// <summary>
        /// A null EngineRunTimeToDestination stays null on a round trip, while TimeSpan.Zero is
        /// written as "PT0S", so the two remain distinguishable to readers.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EngineRunTimeToDestination {
            get {
                return this.EngineRunTimeToDestinationField;
            }
            set {
                this.EngineRunTimeToDestinationField = value;
            }
        }
        
        /// <summary>
        /// When an element's runtime type is not RouteEquipmentBase itself, DataContractSerializer
        /// can only write it if that type is registered as a known type with the serializer.
        /// Otherwise serialization throws. The getter returns the stored array itself.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RouteEquipmentBase[] Equipment {
            get {
                return this.EquipmentField;
            }
            set {
                this.EquipmentField = value;
            }
        }
        
        /// <summary>
        /// FirstStopIsOrigin and LastStopIsDestination are plain flags with no link to GroupStops
        /// or to the depot members. Changing the stops does not update them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstStopIsOrigin {
            get {
                return this.FirstStopIsOriginField;
            }
            set {
                this.FirstStopIsOriginField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public FuelEconomy FuelEconomy {
            get {
                return this.FuelEconomyField;
            }
            set {
                this.FuelEconomyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LiquidVolume FuelUsedToDestination {
            get {
                return this.FuelUsedToDestinationField;
            }
            set {
                this.FuelUsedToDestinationField = value;
            }
        }
        
        /// <summary>
        /// GroupStops follows the same no-copy rule as the other array members: the getter returns
        /// the stored array and the setter keeps the caller's reference. No stop count elsewhere in
        /// the route is recalculated from its length.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public GroupStop[] GroupStops {
            get {
                return this.GroupStopsField;
            }
            set {
                this.GroupStopsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPositionHistory {
            get {
                return this.HasPositionHistoryField;
            }
            set {
                this.HasPositionHistoryField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Helper {
            get {
                return this.HelperField;
            }
            set {
                this.HelperField = value;
            }
        }
        
        /// <summary>
        /// The identifier is stored untrimmed and unchecked, so leading spaces, an empty string, or
        /// a value shared with another route are all kept as given.
        /// </summary>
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
        public bool IgnoreErrorsDuringMobileMessageProcessing {
            get {
                return this.IgnoreErrorsDuringMobileMessageProcessingField;
            }
            set {
                this.IgnoreErrorsDuringMobileMessageProcessingField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RouteScores InternalScoring {
            get {
                return this.InternalScoringField;
            }
            set {
                this.InternalScoringField = value;
            }
        }
        
        /// <summary>
        /// Setting IsDeleted to true removes nothing and clears no other member. The route keeps
        /// all its other values, and only this flag changes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        /// <summary>
        /// IsLoadedToDevice, IsLoadedToMobileDevice and IsLoadedToTelematicsDevice are three
        /// separate flags. Setting one does not set or clear the others, and none of them changes
        /// DeviceLoadTime.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadedToDevice {
            get {
                return this.IsLoadedToDeviceField;
            }
            set {
                this.IsLoadedToDeviceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadedToMobileDevice {
            get {
                return this.IsLoadedToMobileDeviceField;
            }
            set {
                this.IsLoadedToMobileDeviceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadedToTelematicsDevice {
            get {
                return this.IsLoadedToTelematicsDeviceField;
            }
            set {
                this.IsLoadedToTelematicsDeviceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPlannedOptimalValid {
            get {
                return this.IsPlannedOptimalValidField;
            }
            set {
                this.IsPlannedOptimalValidField = value;
            }
        }
        
        /// <summary>
        /// IsReadyToLoadToDevice is independent of the IsLoadedTo flags. A route can hold true for
        /// both ready and loaded at once, because nothing here enforces exclusivity.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReadyToLoadToDevice {
            get {
                return this.IsReadyToLoadToDeviceField;
            }
            set {
                this.IsReadyToLoadToDeviceField = value;
            }
        }
        
        /// <summary>
        /// Jurisdictions follows the same no-copy array rules. Assigning it does not set
        /// DistanceByJurisdictionHasBeenCalculated.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RouteJurisdiction[] Jurisdictions {
            get {
                return this.JurisdictionsField;
            }
            set {
                this.JurisdictionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepRelativeSequenceOfLockedStops {
            get {
                return this.KeepRelativeSequenceOfLockedStopsField;
            }
            set {
                this.KeepRelativeSequenceOfLockedStopsField = value;
            }
        }
        
        /// <summary>
        /// LastContactTime and LastKnownPositionTime are separate nullable times, and nothing
        /// orders them. Either can be later than the other, or null while the other has a value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastContactTime {
            get {
                return this.LastContactTimeField;
            }
            set {
                this.LastContactTimeField = value;
            }
        }
        
        /// <summary>
        /// LastKnownPosition, LastKnownPositionText and LastKnownPositionTime are stored
        /// independently, so updating the coordinate leaves a stale text and time unless those are
        /// also assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate LastKnownPosition {
            get {
                return this.LastKnownPositionField;
            }
            set {
                this.LastKnownPositionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LastKnownPositionText {
            get {
                return this.LastKnownPositionTextField;
            }
            set {
                this.LastKnownPositionTextField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastKnownPositionTime {
            get {
                return this.LastKnownPositionTimeField;
            }
            set {
                this.LastKnownPositionTimeField = value;
            }
        }
        
        /// <summary>
        /// LastMessageId has no increment or monotonic check. Any int from -2147483648 to
        /// 2147483647 is stored as given, including a value lower than the previous one.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int LastMessageId {
            get {
                return this.LastMessageIdField;
            }
            set {
                this.LastMessageIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastStopIsDestination {
            get {
                return this.LastStopIsDestinationField;
            }
            set {
                this.LastStopIsDestinationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LoadAction_OriginLoadAction {
            get {
                return this.LoadAction_OriginLoadActionField;
            }
            set {
                this.LoadAction_OriginLoadActionField = value;
            }
        }
        
        /// <summary>
        /// LoadPriority is a short, limited to -32768 through 32767. Assigning from an int variable
        /// needs an explicit cast, and in an unchecked context (short)40000 silently becomes
        /// -25536, because 40000 - 65536 = -25536.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short LoadPriority {
            get {
                return this.LoadPriorityField;
            }
            set {
                this.LoadPriorityField = value;
            }
        }
        
        /// <summary>
        /// MaxRunningQuantity and PlannedMaxRunningQuantity are separate members of the same type.
        /// Assigning one does not copy into the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities MaxRunningQuantity {
            get {
                return this.MaxRunningQuantityField;
            }
            set {
                this.MaxRunningQuantityField = value;
            }
        }
        
        /// <summary>
        /// MaximumRuntime is non-nullable and reads as TimeSpan.Zero when unset. In contrast,
        /// MaximumTravelTime below is nullable, so "no limit given" can only be expressed as null
        /// on the latter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan MaximumRuntime {
            get {
                return this.MaximumRuntimeField;
            }
            set {
                this.MaximumRuntimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> MaximumTravelTime {
            get {
                return this.MaximumTravelTimeField;
            }
            set {
                this.MaximumTravelTimeField = value;
            }
        }
        
        /// <summary>
        /// The five Missed...Duration members are non-nullable TimeSpans that default to zero.
        /// Their Planned counterparts further down are nullable, so an unset actual duration reads
        /// as zero while an unset planned one reads as null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan MissedOpenCloseEarlyDuration {
            get {
                return this.MissedOpenCloseEarlyDurationField;
            }
            set {
                this.MissedOpenCloseEarlyDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan MissedOpenCloseLateDuration {
            get {
                return this.MissedOpenCloseLateDurationField;
            }
            set {
                this.MissedOpenCloseLateDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan MissedServiceWindowsEarlyDuration {
            get {
                return this.MissedServiceWindowsEarlyDurationField;
            }
            set {
                this.MissedServiceWindowsEarlyDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan MissedServiceWindowsLateDuration {
            get {
                return this.MissedServiceWindowsLateDurationField;
            }
            set {
                this.MissedServiceWindowsLateDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan MissedTimeWindowDuration {
            get {
                return this.MissedTimeWindowDurationField;
            }
            set {
                this.MissedTimeWindowDurationField = value;
            }
        }
        
        /// <summary>
        /// MobileDeviceBatteryState and the three MobileDevice members that follow are stored
        /// separately. Changing MobileDeviceEntityKey does not update the description, identifier
        /// or battery state.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public BatteryState MobileDeviceBatteryState {
            get {
                return this.MobileDeviceBatteryStateField;
            }
            set {
                this.MobileDeviceBatteryStateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceDescription {
            get {
                return this.MobileDeviceDescriptionField;
            }
            set {
                this.MobileDeviceDescriptionField = value;
            }
        }
        
        /// <summary>
        /// The nullable key allows "no mobile device" as null, unlike DispatcherEntityKey, which
        /// falls back to 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceIdentifier {
            get {
                return this.MobileDeviceIdentifierField;
            }
            set {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        /// <summary>
        /// Null NetRevenue is distinct from 0.0: null serializes as a nil element, and 0.0 as "0".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> NetRevenue {
            get {
                return this.NetRevenueField;
            }
            set {
                this.NetRevenueField = value;
            }
        }
        
        /// <summary>
        /// Both NetworkHazmatTypeFlags members are plain strings with underscores kept in their
        /// wire names. No parsing or flag validation happens in the accessors.
        /// </summary>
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
        public string NetworkHazmatTypeFlags_RemainingHazmat {
            get {
                return this.NetworkHazmatTypeFlags_RemainingHazmatField;
            }
            set {
                this.NetworkHazmatTypeFlags_RemainingHazmatField = value;
            }
        }
        
        /// <summary>
        /// Every NumberOf counter is a plain int with no lower bound, so a negative value such as
        /// -1 is stored and serialized unchanged. None of them is recalculated from any array on
        /// this route.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfCancelledStops {
            get {
                return this.NumberOfCancelledStopsField;
            }
            set {
                this.NumberOfCancelledStopsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfCompletedServiceableStops {
            get {
                return this.NumberOfCompletedServiceableStopsField;
            }
            set {
                this.NumberOfCompletedServiceableStopsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfLayoverStops {
            get {
                return this.NumberOfLayoverStopsField;
            }
            set {
                this.NumberOfLayoverStopsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfLockedStops {
            get {
                return this.NumberOfLockedStopsField;
            }
            set {
                this.NumberOfLockedStopsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfMidRouteDepotStops {
            get {
                return this.NumberOfMidRouteDepotStopsField;
            }
            set {
                this.NumberOfMidRouteDepotStopsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfMissedOpenCloseEarly {
            get {
                return this.NumberOfMissedOpenCloseEarlyField;
            }
            set {
                this.NumberOfMissedOpenCloseEarlyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfMissedOpenCloseLate {
            get {
                return this.NumberOfMissedOpenCloseLateField;
            }
            set {
                this.NumberOfMissedOpenCloseLateField = value;
            }
        }
        
        /// <summary>
        /// NumberOfMissedServiceWindows is stored apart from its Early and Late counterparts, and
        /// nothing here makes the total equal their sum. For example, 5, 2 and 2 are all accepted
        /// together.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfMissedServiceWindows {
            get {
                return this.NumberOfMissedServiceWindowsField;
            }
            set {
                this.NumberOfMissedServiceWindowsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfMissedServiceWindowsEarly {
            get {
                return this.NumberOfMissedServiceWindowsEarlyField;
            }
            set {
                this.NumberOfMissedServiceWindowsEarlyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfMissedServiceWindowsLate {
            get {
                return this.NumberOfMissedServiceWindowsLateField;
            }
            set {
                this.NumberOfMissedServiceWindowsLateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfNavigationEvents {
            get {
                return this.NumberOfNavigationEventsField;
            }
            set {
                this.NumberOfNavigationEventsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfNonServiceableStops {
            get {
                return this.NumberOfNonServiceableStopsField;
            }
            set {
                this.NumberOfNonServiceableStopsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfOrders {
            get {
                return this.NumberOfOrdersField;
            }
            set {
                this.NumberOfOrdersField = value;
            }
        }
        
        /// <summary>
        /// NumberOfPendingDispatcherOptimizationSuggestions is not derived from the
        /// OptimizationSuggestions array, so its value can differ from that array's length.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfPendingDispatcherOptimizationSuggestions {
            get {
                return this.NumberOfPendingDispatcherOptimizationSuggestionsField;
            }
            set {
                this.NumberOfPendingDispatcherOptimizationSuggestionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfProcessedSuggestedResequenceOptimizations {
            get {
                return this.NumberOfProcessedSuggestedResequenceOptimizationsField;
            }
            set {
                this.NumberOfProcessedSuggestedResequenceOptimizationsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfServiceableStops {
            get {
                return this.NumberOfServiceableStopsField;
            }
            set {
                this.NumberOfServiceableStopsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfUnacknowledgedExceptions {
            get {
                return this.NumberOfUnacknowledgedExceptionsField;
            }
            set {
                this.NumberOfUnacknowledgedExceptionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfUnacknowledgedNotes {
            get {
                return this.NumberOfUnacknowledgedNotesField;
            }
            set {
                this.NumberOfUnacknowledgedNotesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfUnknownStops {
            get {
                return this.NumberOfUnknownStopsField;
            }
            set {
                this.NumberOfUnknownStopsField = value;
            }
        }
        
        /// <summary>
        /// OptimizationSuggestions uses the same no-copy array rules: the getter returns the stored
        /// array and the setter keeps the caller's reference.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RouteOptimizationSuggestion[] OptimizationSuggestions {
            get {
                return this.OptimizationSuggestionsField;
            }
            set {
                this.OptimizationSuggestionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate OriginDepotCoordinate {
            get {
                return this.OriginDepotCoordinateField;
            }
            set {
                this.OriginDepotCoordinateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginDepotDescription {
            get {
                return this.OriginDepotDescriptionField;
            }
            set {
                this.OriginDepotDescriptionField = value;
            }
        }
        
        /// <summary>
        /// This key is a non-nullable long, so an unassigned origin reads as 0.
        /// DestinationDepotEntityKey above can be null instead.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OriginDepotEntityKey {
            get {
                return this.OriginDepotEntityKeyField;
            }
            set {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginDepotIdentifier {
            get {
                return this.OriginDepotIdentifierField;
            }
            set {
                this.OriginDepotIdentifierField = value;
            }
        }
        
        /// <summary>
        /// OriginEngineIdleTime and OriginEngineRunTime mirror the Destination engine members. Null
        /// stays distinct from TimeSpan.Zero, and no relation between the two is checked.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> OriginEngineIdleTime {
            get {
                return this.OriginEngineIdleTimeField;
            }
            set {
                this.OriginEngineIdleTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> OriginEngineRunTime {
            get {
                return this.OriginEngineRunTimeField;
            }
            set {
                this.OriginEngineRunTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LiquidVolume OriginFuelUsed {
            get {
                return this.OriginFuelUsedField;
            }
            set {
                this.OriginFuelUsedField = value;
            }
        }
        
        /// <summary>
        /// OriginWorkflowExtensions is a separate array from DestinationWorkflowExtensions.
        /// Assigning one array object to both makes the two properties share the same elements.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowExtension[] OriginWorkflowExtensions {
            get {
                return this.OriginWorkflowExtensionsField;
            }
            set {
                this.OriginWorkflowExtensionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginWorkflowStopTypeDescription {
            get {
                return this.OriginWorkflowStopTypeDescriptionField;
            }
            set {
                this.OriginWorkflowStopTypeDescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginWorkflowStopTypeIdentifier {
            get {
                return this.OriginWorkflowStopTypeIdentifierField;
            }
            set {
                this.OriginWorkflowStopTypeIdentifierField = value;
            }
        }
        
        /// <summary>
        /// OutOfSequence is a plain flag. Nothing in these accessors derives it from the stops or
        /// resets it when they change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutOfSequence {
            get {
                return this.OutOfSequenceField;
            }
            set {
                this.OutOfSequenceField = value;
            }
        }
        
        /// <summary>
        /// The Pass members store their values directly on the route. Changing PassEntityKey does
        /// not refresh PassDescription, PassIdentifier or any other Pass setting.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassCompartmentRoutingIsEnabled {
            get {
                return this.PassCompartmentRoutingIsEnabledField;
            }
            set {
                this.PassCompartmentRoutingIsEnabledField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PassDescription {
            get {
                return this.PassDescriptionField;
            }
            set {
                this.PassDescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long PassEntityKey {
            get {
                return this.PassEntityKeyField;
            }
            set {
                this.PassEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PassIdentifier {
            get {
                return this.PassIdentifierField;
            }
            set {
                this.PassIdentifierField = value;
            }
        }
        
        /// <summary>
        /// The layover bounds are nullable and unchecked against each other. A minimum of 2 hours
        /// with a maximum of 1 hour is accepted and round-trips as "PT2H" and "PT1H".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PassMaximumLayoverDuration {
            get {
                return this.PassMaximumLayoverDurationField;
            }
            set {
                this.PassMaximumLayoverDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PassMinimumLayoverDuration {
            get {
                return this.PassMinimumLayoverDurationField;
            }
            set {
                this.PassMinimumLayoverDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassMultiDayRoutingIsEnabled {
            get {
                return this.PassMultiDayRoutingIsEnabledField;
            }
            set {
                this.PassMultiDayRoutingIsEnabledField = value;
            }
        }
        
        /// <summary>
        /// PassRecalculateBreaksAfterRouteCreation and PassRecalculateLayoversAfterRouteCreation
        /// are plain flags. Setting them here triggers nothing; any effect depends on code that
        /// reads them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassRecalculateBreaksAfterRouteCreation {
            get {
                return this.PassRecalculateBreaksAfterRouteCreationField;
            }
            set {
                this.PassRecalculateBreaksAfterRouteCreationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PassRecalculateLayoversAfterRouteCreation {
            get {
                return this.PassRecalculateLayoversAfterRouteCreationField;
            }
            set {
                this.PassRecalculateLayoversAfterRouteCreationField = value;
            }
        }
        
        /// <summary>
        /// PlannedArrivalTime, PlannedDepartureTime and PlannedCompleteTime are independent
        /// nullable times, and no ordering between them is enforced. The same DateTime Kind rules
        /// apply to them on serialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PlannedArrivalTime {
            get {
                return this.PlannedArrivalTimeField;
            }
            set {
                this.PlannedArrivalTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RouteCosts PlannedBusinessOptimalCosts {
            get {
                return this.PlannedBusinessOptimalCostsField;
            }
            set {
                this.PlannedBusinessOptimalCostsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PlannedCompleteTime {
            get {
                return this.PlannedCompleteTimeField;
            }
            set {
                this.PlannedCompleteTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RouteCosts PlannedCosts {
            get {
                return this.PlannedCostsField;
            }
            set {
                this.PlannedCostsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PlannedDepartureTime {
            get {
                return this.PlannedDepartureTimeField;
            }
            set {
                this.PlannedDepartureTimeField = value;
            }
        }
        
        /// <summary>
        /// PlannedDistanceToDestination is separate from the three actual distance members above,
        /// and none is computed from the others.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Distance PlannedDistanceToDestination {
            get {
                return this.PlannedDistanceToDestinationField;
            }
            set {
                this.PlannedDistanceToDestinationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedMaxRunningQuantity {
            get {
                return this.PlannedMaxRunningQuantityField;
            }
            set {
                this.PlannedMaxRunningQuantityField = value;
            }
        }
        
        /// <summary>
        /// The Planned missed durations are nullable, so "not planned" is null rather than zero.
        /// Code comparing them with the non-nullable actual durations must handle null first.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedOpenCloseEarlyDuration {
            get {
                return this.PlannedMissedOpenCloseEarlyDurationField;
            }
            set {
                this.PlannedMissedOpenCloseEarlyDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedOpenCloseLateDuration {
            get {
                return this.PlannedMissedOpenCloseLateDurationField;
            }
            set {
                this.PlannedMissedOpenCloseLateDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedServiceWindowsEarlyDuration {
            get {
                return this.PlannedMissedServiceWindowsEarlyDurationField;
            }
            set {
                this.PlannedMissedServiceWindowsEarlyDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedServiceWindowsLateDuration {
            get {
                return this.PlannedMissedServiceWindowsLateDurationField;
            }
            set {
                this.PlannedMissedServiceWindowsLateDurationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> PlannedMissedTimeWindowDuration {
            get {
                return this.PlannedMissedTimeWindowDurationField;
            }
            set {
                this.PlannedMissedTimeWindowDurationField = value;
            }
        }
        
        /// <summary>
        /// The Planned stop counts are int? while the actual counts are plain int. Null here means
        /// no planned figure, whereas the actual NumberOfLayoverStops reads 0 when unset.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PlannedNumberOfLayoverStops {
            get {
                return this.PlannedNumberOfLayoverStopsField;
            }
            set {
                this.PlannedNumberOfLayoverStopsField = value;
            }
        }
        
        /// <summary>
        /// PlannedNumberOfMidRouteDepotStops is not tied to NumberOfMidRouteDepotStops. Both can
        /// hold any value, including a planned figure of null beside an actual figure of 3.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PlannedNumberOfMidRouteDepotStops {
            get {
                return this.PlannedNumberOfMidRouteDepotStopsField;
            }
            set {
                this.PlannedNumberOfMidRouteDepotStopsField = value;
            }
        }
    }
}
