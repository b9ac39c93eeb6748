/*
 * Defines the client's data contracts for the server's query and data warehouse services:
 * dimension metadata, sample data generation settings, delivery and order details for active
 * alerts, and location comment results. Each class keeps its values in private fields behind plain
 * get/set properties, with no validation and no derived values. DataContractSerializer maps each
 * DataMember property to an element named after the property, within the contract name and
 * namespace set on the class. Classes implementing IExtensibleDataObject keep unrecognised
 * elements and write them back out. Any reference-typed member or array is null when the server
 * omits it.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Adds only a Name to whatever DimensionMetadata carries. The serializer matches incoming XML
    /// to this class by the pair of contract Name and Namespace, so both strings must stay equal to
    /// the server's. This is the DataWarehouse namespace, not the DataContracts namespace used by
    /// the delivery and order classes further down. DebuggerStepThrough makes the debugger step
    /// over these accessors instead of into them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="BooleanDimensionMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataWarehouse")]
    public class BooleanDimensionMetadata : DimensionMetadata {
        
        /// <summary>
        /// OptionalField lets binary ([Serializable]) deserialization of a stream that lacks this
        /// field go ahead without throwing. The field then stays null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        /// <summary>
        /// DataMember is used without IsRequired, so a message that omits Name still deserializes
        /// and the property reads null. The element name on the wire is the property name, Name.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    /// <summary>
    /// Has the same single Name member as BooleanDimensionMetadata. On the wire the two are told
    /// apart only by their contract names, so the Name values in the DataContract attributes must
    /// stay distinct and must not be swapped.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EnumDimensionMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataWarehouse")]
    public class EnumDimensionMetadata : DimensionMetadata {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        /// <summary>
        /// Returns exactly what was stored, with no trimming or check, so an empty string and null
        /// both pass through as the server sent them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    /// <summary>
    /// Carries an optional numeric range and a display precision alongside the Name. All four
    /// members are nullable or reference types, so a message can leave out any of them and the
    /// property reads null rather than a zero that could pass for a real bound.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="NumericDimensionMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataWarehouse")]
    public class NumericDimensionMetadata : DimensionMetadata {
        
        /// <summary>
        /// Kept nullable so that a missing bound stays distinguishable from a real one. For
        /// example, a message with Min 0 and no Max yields Min = 0 and Max = null. Nothing here
        /// checks that Min is not greater than Max.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double? MaxField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private double? MinField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        /// <summary>
        /// An int? with no range check, so a negative or very large precision is stored exactly as
        /// received, and null means none was sent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int? PrecisionField;

        /// <summary>
        /// No Order is set, so members are written in ordinal alphabetical order: Max, Min, Name,
        /// Precision. The serializer reads them back in that same order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double? Max {
            get {
                return this.MaxField;
            }
            set {
                this.MaxField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double? Min {
            get {
                return this.MinField;
            }
            set {
                this.MinField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int? Precision {
            get {
                return this.PrecisionField;
            }
            set {
                this.PrecisionField = value;
            }
        }
    }

    /// <summary>
    /// Name-only variant of the dimension metadata. It is matched to the server type by the
    /// StringDimensionMetadata contract name in the DataWarehouse namespace.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StringDimensionMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataWarehouse")]
    public class StringDimensionMetadata : DimensionMetadata {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        /// <summary>
        /// Behaves like the Name members of the other dimension classes: null when omitted, stored
        /// unchanged otherwise.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    /// <summary>
    /// Settings sent to the server for generating sample data: three flags, three counts, a start
    /// date and a hierarchy flag. It derives directly from object and implements
    /// IExtensibleDataObject itself. As a result, members that the server's version of this
    /// contract has and this class lacks are kept and sent back when the same instance is
    /// serialized again.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SampleDataGeneratorParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataWarehouse")]
    public class SampleDataGeneratorParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// NonSerialized keeps the extension data out of [Serializable] binary serialization. Only
        /// DataContractSerializer fills it and writes it, and it does so through the ExtensionData
        /// property.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// The serializer leaves a value-type field at its default when the element is absent. A
        /// missing flag therefore reads false, and a missing flag cannot be told apart from an
        /// explicit false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClearDataWarehouseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GenerateDepotLessRoutesField;
        
        /// <summary>
        /// Counts are plain ints with no validation here, so 0, negative values and int.MaxValue
        /// are all stored and sent unchanged. A message that omits NumberOfDays yields 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfDaysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RoutesPerDayField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StagedRoutesOnlyField;
        
        /// <summary>
        /// The start date is carried as a string, not a DateTime. This class does no parsing, so
        /// whatever text the sender writes is passed through untouched, and a malformed date goes
        /// unnoticed here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StopsPerRouteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseOperationalHierarchyField;
        
        /// <summary>
        /// Required by IExtensibleDataObject. While reading, DataContractSerializer stores here any
        /// elements it cannot match to a data member, and it writes them again while serializing.
        /// Replacing or clearing this value before resending drops those elements. The property has
        /// no DataMember attribute because the serializer reaches it through the interface.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Stored as sent. This class does nothing with the value itself and does not tie it to any
        /// other member.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClearDataWarehouse {
            get {
                return this.ClearDataWarehouseField;
            }
            set {
                this.ClearDataWarehouseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool GenerateDepotLessRoutes {
            get {
                return this.GenerateDepotLessRoutesField;
            }
            set {
                this.GenerateDepotLessRoutesField = value;
            }
        }
        
        /// <summary>
        /// Counts default to 0 when absent: NumberOfDays here, RoutesPerDay and StopsPerRoute
        /// below. None of them is multiplied or combined in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfDays {
            get {
                return this.NumberOfDaysField;
            }
            set {
                this.NumberOfDaysField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int RoutesPerDay {
            get {
                return this.RoutesPerDayField;
            }
            set {
                this.RoutesPerDayField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool StagedRoutesOnly {
            get {
                return this.StagedRoutesOnlyField;
            }
            set {
                this.StagedRoutesOnlyField = value;
            }
        }
        
        /// <summary>
        /// Between StagedRoutesOnly and StopsPerRoute in the alphabetical wire order. The sender
        /// must place it there for the serializer to match it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        /// <summary>
        /// Independent of RoutesPerDay, and has no upper limit here. Any bound on the work the
        /// server does with these counts is not enforced by this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int StopsPerRoute {
            get {
                return this.StopsPerRouteField;
            }
            set {
                this.StopsPerRouteField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseOperationalHierarchy {
            get {
                return this.UseOperationalHierarchyField;
            }
            set {
                this.UseOperationalHierarchyField = value;
            }
        }
    }

    /// <summary>
    /// Describes one stop's delivery for an active alert: timing, location, orders, proof of
    /// delivery, recipient and workers. It uses the DataContracts namespace and embeds further
    /// contracts (Coordinate, Address, OrderInfo, worker records and others), each of which is
    /// deserialized with its own contract. Everything is plain storage: the class derives nothing
    /// from the times or the state.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertDeliveryInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
    public class ActiveAlertDeliveryInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Times are nullable DateTime, so a missing element reads null rather than
        /// DateTime.MinValue. The DateTimeKind of a value that has been read depends on whether the
        /// sender wrote a UTC marker, an offset or neither.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ArrivalTimeField;
        
        /// <summary>
        /// Cancellation comes as two independent members: a string date here and a nullable
        /// DateTime in CancelledTime. Nothing in this class keeps the two consistent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CancelledDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CancelledTimeField;
        
        /// <summary>
        /// Reference-typed members such as Coordinate are null when the server omits them. Reading
        /// their members without a null check throws NullReferenceException.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate CoordinateField;
        
        /// <summary>
        /// A nullable short, so null means no rating was sent. No range is enforced here beyond the
        /// short limits of -32768 to 32767.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<short> DeliveryRatingField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DepartureTimeField;
        
        /// <summary>
        /// Not nullable, unlike Precision on NumericDimensionMetadata, so an omitted value reads as
        /// 0 precision.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DisplayQuantityPrecisionField;
        
        /// <summary>
        /// Its type is Field nested in the Quantities class. The global:: path makes it resolve the
        /// same way whatever other names are in scope.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.Quantities.Field DisplayQuantityUnitField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplaySizeAliasField;
        
        /// <summary>
        /// A DateTimePeriod object that is null when omitted. Check it before reading anything from
        /// it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DateTimePeriod ETAWindowField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpirationDateField;
        
        /// <summary>
        /// Not nullable: a missing value reads as 0, the same as a real count of zero stops.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfStopsToDestinationField;
        
        /// <summary>
        /// Arrays are null when the element is missing and empty when the server sends an empty
        /// list. Check for null before iterating.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderInfo[] OrdersField;
        
        /// <summary>
        /// The wire name is ProofOfDeliveryInfo, taken from the property and not from its
        /// SignatureCapture type.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private SignatureCapture ProofOfDeliveryInfoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActiveAlertRecipient RecipientField;
        
        /// <summary>
        /// The region, route and stop keys are longs that read 0 when absent. From this class
        /// alone, 0 cannot be told apart from a missing key.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RouteEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address ServiceLocationAddressField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorldTimeZone ServiceLocationTimeZoneField;
        
        /// <summary>
        /// Stored alongside Workers. This class does not clear or hide Workers when the flag is
        /// false, so any hiding has to be done by whoever reads it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowWorkerInformationField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long StopEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private StopState StopStateField;
        
        /// <summary>
        /// Uses the ActiveAlertDeliveryInfoDtoWorkerInfo contract, not OrderInfo.WorkerInfo. The
        /// two differ in members, since only OrderInfo.WorkerInfo has DeliveryRating, and in
        /// contract name, so neither can be assigned to the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActiveAlertDeliveryInfoDtoWorkerInfo[] WorkersField;
        
        /// <summary>
        /// Gives the same extension-data round trip as the other IExtensibleDataObject classes.
        /// Keeping it intact lets a read-modify-write cycle resend members this client does not
        /// model.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// A bare nullable DateTime here, while OrderInfo's ArrivalTime is a QualityPairedDateTime,
        /// so the timing members of the two classes are not interchangeable.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ArrivalTime {
            get {
                return this.ArrivalTimeField;
            }
            set {
                this.ArrivalTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelledDate {
            get {
                return this.CancelledDateField;
            }
            set {
                this.CancelledDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CancelledTime {
            get {
                return this.CancelledTimeField;
            }
            set {
                this.CancelledTimeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> DeliveryRating {
            get {
                return this.DeliveryRatingField;
            }
            set {
                this.DeliveryRatingField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DepartureTime {
            get {
                return this.DepartureTimeField;
            }
            set {
                this.DepartureTimeField = value;
            }
        }
        
        /// <summary>
        /// Returns the stored int. An absent element and an explicit 0 look the same.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DisplayQuantityPrecision {
            get {
                return this.DisplayQuantityPrecisionField;
            }
            set {
                this.DisplayQuantityPrecisionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.Quantities.Field DisplayQuantityUnit {
            get {
                return this.DisplayQuantityUnitField;
            }
            set {
                this.DisplayQuantityUnitField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplaySizeAlias {
            get {
                return this.DisplaySizeAliasField;
            }
            set {
                this.DisplaySizeAliasField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTimePeriod ETAWindow {
            get {
                return this.ETAWindowField;
            }
            set {
                this.ETAWindowField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ExpirationDate {
            get {
                return this.ExpirationDateField;
            }
            set {
                this.ExpirationDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfStopsToDestination {
            get {
                return this.NumberOfStopsToDestinationField;
            }
            set {
                this.NumberOfStopsToDestinationField = value;
            }
        }
        
        /// <summary>
        /// Returns the stored array itself, not a copy. Changes a caller makes to its elements are
        /// seen by every holder of this object.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public OrderInfo[] Orders {
            get {
                return this.OrdersField;
            }
            set {
                this.OrdersField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SignatureCapture ProofOfDeliveryInfo {
            get {
                return this.ProofOfDeliveryInfoField;
            }
            set {
                this.ProofOfDeliveryInfoField = value;
            }
        }
        
        /// <summary>
        /// Null when the server sends no recipient. The getter never creates one.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ActiveAlertRecipient Recipient {
            get {
                return this.RecipientField;
            }
            set {
                this.RecipientField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Address ServiceLocationAddress {
            get {
                return this.ServiceLocationAddressField;
            }
            set {
                this.ServiceLocationAddressField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationDescription {
            get {
                return this.ServiceLocationDescriptionField;
            }
            set {
                this.ServiceLocationDescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationIdentifier {
            get {
                return this.ServiceLocationIdentifierField;
            }
            set {
                this.ServiceLocationIdentifierField = value;
            }
        }
        
        /// <summary>
        /// A WorldTimeZone object that is null when omitted. The DateTime members in this class are
        /// not adjusted to it here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone ServiceLocationTimeZone {
            get {
                return this.ServiceLocationTimeZoneField;
            }
            set {
                this.ServiceLocationTimeZoneField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowWorkerInformation {
            get {
                return this.ShowWorkerInformationField;
            }
            set {
                this.ShowWorkerInformationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Plain storage of the StopState value. Setting it triggers nothing else in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public StopState StopState {
            get {
                return this.StopStateField;
            }
            set {
                this.StopStateField = value;
            }
        }
        
        /// <summary>
        /// A null array is still written, as an element marked nil, because EmitDefaultValue is
        /// left at its default of true.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ActiveAlertDeliveryInfoDtoWorkerInfo[] Workers {
            get {
                return this.WorkersField;
            }
            set {
                this.WorkersField = value;
            }
        }
    }


    /// <summary>
    /// One order at a stop: timing, actual and planned quantities, last known position, line items,
    /// custom properties and route workers. Its nested LineItemInfo and WorkerInfo classes have
    /// explicit contract names containing a dot. Those names fix the wire names whatever the C#
    /// nesting or class names become.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
    public class OrderInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Arrival, departure and service start use QualityPairedDateTime rather than a nullable
        /// DateTime. Reading a time means going through that object, which is null when the element
        /// is absent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private QualityPairedDateTime ArrivalTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CancelledDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CancelledTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConsigneeField;
        
        /// <summary>
        /// Four Quantities members: actual and planned, each for delivery and pickup. They are
        /// separate objects, and nothing here compares planned with actual.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities DeliveryQuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private QualityPairedDateTime DepartureTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private DateTimePeriod ETAWindowField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        /// <summary>
        /// Reads false when the element is missing, the same as an order the server marked
        /// serviceable.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsUnserviceableField;
        
        /// <summary>
        /// Distance and position are separate objects, each null when omitted. Nothing links one to
        /// the other here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance LastKnownDistanceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate LastKnownPositionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderInfo.LineItemInfo[] LineItemsField;
        
        /// <summary>
        /// Serialized as a collection of key/value pairs. Each value's runtime type must be one the
        /// serializer knows, such as a primitive or a declared known type, or serialization throws
        /// SerializationException.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Collections.Generic.Dictionary<string, object> OrderCustomPropertiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities PickupQuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities PlannedDeliveryQuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities PlannedPickupQuantitiesField;
        
        /// <summary>
        /// Entity keys default to 0 when absent, like those on ActiveAlertDeliveryInfo.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RouteEntityKeyField;
        
        /// <summary>
        /// Typed with the nested OrderInfo.WorkerInfo, whose contract name is OrderInfo.WorkerInfo.
        /// It is a different contract from the worker records on ActiveAlertDeliveryInfo.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderInfo.WorkerInfo[] RouteWorkerInfosField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ServiceLocationEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceStartDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private QualityPairedDateTime ServiceStartTimeField;
        
        /// <summary>
        /// long?, so null means no signature capture key was sent. The other entity keys are plain
        /// longs that read 0 in that case.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SignatureCaptureEntityKeyField;
        
        /// <summary>
        /// Free text stored and resent as received. Its length is not limited here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecialInstructionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrderState StateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long StopEntityKeyField;
        
        /// <summary>
        /// Holds unrecognised elements read for this order, so that they are written back if the
        /// same instance is serialized again.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime ArrivalTime {
            get {
                return this.ArrivalTimeField;
            }
            set {
                this.ArrivalTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelledDate {
            get {
                return this.CancelledDateField;
            }
            set {
                this.CancelledDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CancelledTime {
            get {
                return this.CancelledTimeField;
            }
            set {
                this.CancelledTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Consignee {
            get {
                return this.ConsigneeField;
            }
            set {
                this.ConsigneeField = value;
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
        public QualityPairedDateTime DepartureTime {
            get {
                return this.DepartureTimeField;
            }
            set {
                this.DepartureTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DateTimePeriod ETAWindow {
            get {
                return this.ETAWindowField;
            }
            set {
                this.ETAWindowField = value;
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
        public bool IsUnserviceable {
            get {
                return this.IsUnserviceableField;
            }
            set {
                this.IsUnserviceableField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Distance LastKnownDistance {
            get {
                return this.LastKnownDistanceField;
            }
            set {
                this.LastKnownDistanceField = value;
            }
        }
        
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
        public OrderInfo.LineItemInfo[] LineItems {
            get {
                return this.LineItemsField;
            }
            set {
                this.LineItemsField = value;
            }
        }
        
        /// <summary>
        /// Returns the stored dictionary instance. Entries a caller adds are included the next time
        /// this object is serialized, subject to the known-type rule on the field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.Generic.Dictionary<string, object> OrderCustomProperties {
            get {
                return this.OrderCustomPropertiesField;
            }
            set {
                this.OrderCustomPropertiesField = value;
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
        public Quantities PlannedDeliveryQuantities {
            get {
                return this.PlannedDeliveryQuantitiesField;
            }
            set {
                this.PlannedDeliveryQuantitiesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Quantities PlannedPickupQuantities {
            get {
                return this.PlannedPickupQuantitiesField;
            }
            set {
                this.PlannedPickupQuantitiesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public OrderInfo.WorkerInfo[] RouteWorkerInfos {
            get {
                return this.RouteWorkerInfosField;
            }
            set {
                this.RouteWorkerInfosField = value;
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceStartDate {
            get {
                return this.ServiceStartDateField;
            }
            set {
                this.ServiceStartDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime ServiceStartTime {
            get {
                return this.ServiceStartTimeField;
            }
            set {
                this.ServiceStartTimeField = value;
            }
        }
        
        /// <summary>
        /// Null and a real key are the only two states. There is no 0 sentinel as with
        /// StopEntityKey.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SignatureCaptureEntityKey {
            get {
                return this.SignatureCaptureEntityKeyField;
            }
            set {
                this.SignatureCaptureEntityKeyField = value;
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
        public OrderState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// One line item of the order, with its SKU, planned and actual quantities and a type. It
        /// is nested inside OrderInfo in C#, and the contract name OrderInfo.LineItemInfo fixes its
        /// wire name independently of that nesting.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.SerializableAttribute()]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderInfo.LineItemInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
        public class LineItemInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject {
            
            [global::System.NonSerializedAttribute()]
            private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string IdentifierField;
            
            /// <summary>
            /// Planned and actual quantities are separate Quantities objects, either of which may
            /// be null. This class does not derive a difference between them.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private Quantities PlannedQuantitiesField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private Quantities QuantitiesField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string SkuDescriptionField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string SkuIdentifierField;
            
            /// <summary>
            /// Stores the LineItemType as received. It is written last in the alphabetical wire
            /// order.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private LineItemType TypeField;
            
            /// <summary>
            /// Extension data for a single line item. It is kept per array element, so each item
            /// round-trips its own unknown members.
            /// </summary>
            public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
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
            public Quantities PlannedQuantities {
                get {
                    return this.PlannedQuantitiesField;
                }
                set {
                    this.PlannedQuantitiesField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public Quantities Quantities {
                get {
                    return this.QuantitiesField;
                }
                set {
                    this.QuantitiesField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string SkuDescription {
                get {
                    return this.SkuDescriptionField;
                }
                set {
                    this.SkuDescriptionField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string SkuIdentifier {
                get {
                    return this.SkuIdentifierField;
                }
                set {
                    this.SkuIdentifierField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public LineItemType Type {
                get {
                    return this.TypeField;
                }
                set {
                    this.TypeField = value;
                }
            }
        }
        
        /// <summary>
        /// A worker on the order's route: contact number, rating, key, name and profile image. It
        /// has the same members as ActiveAlertDeliveryInfoDtoWorkerInfo plus DeliveryRating, under
        /// its own contract name.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.SerializableAttribute()]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderInfo.WorkerInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
        public class WorkerInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject {
            
            [global::System.NonSerializedAttribute()]
            private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            /// <summary>
            /// A string with no format check, so any text the server sends, including an empty
            /// string, is kept.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string ContactNumberField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.Nullable<short> DeliveryRatingField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long EntityKeyField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private PersonName NameField;
            
            /// <summary>
            /// DataContractSerializer writes a byte[] as base64 text in XML, which grows it by
            /// about a third: a 3000-byte image becomes 4000 characters. Null means no image was
            /// sent.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private byte[] ProfileImageField;
            
            /// <summary>
            /// Extension data for a single worker entry in RouteWorkerInfos.
            /// </summary>
            public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string ContactNumber {
                get {
                    return this.ContactNumberField;
                }
                set {
                    this.ContactNumberField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public System.Nullable<short> DeliveryRating {
                get {
                    return this.DeliveryRatingField;
                }
                set {
                    this.DeliveryRatingField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public long EntityKey {
                get {
                    return this.EntityKeyField;
                }
                set {
                    this.EntityKeyField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public PersonName Name {
                get {
                    return this.NameField;
                }
                set {
                    this.NameField = value;
                }
            }
            
            /// <summary>
            /// Returns the stored array, not a copy, so writing into it changes the image held by
            /// this object.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public byte[] ProfileImage {
                get {
                    return this.ProfileImageField;
                }
                set {
                    this.ProfileImageField = value;
                }
            }
        }
    }
    
    /// <summary>
    /// The worker record used by ActiveAlertDeliveryInfo.Workers. The C# name drops the dot, but
    /// the contract Name keeps the dotted form, and the serializer matches by that name in the
    /// DataContracts namespace.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertDeliveryInfoDto.WorkerInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
    public class ActiveAlertDeliveryInfoDtoWorkerInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContactNumberField;
        
        /// <summary>
        /// Reads 0 when absent, since the field is a plain long.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonName NameField;
        
        /// <summary>
        /// Serialized as base64 like OrderInfo.WorkerInfo.ProfileImage. Null when omitted.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ProfileImageField;
        
        /// <summary>
        /// Lets members this class lacks survive a read-then-write of the worker record.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactNumber {
            get {
                return this.ContactNumberField;
            }
            set {
                this.ContactNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ProfileImage {
            get {
                return this.ProfileImageField;
            }
            set {
                this.ProfileImageField = value;
            }
        }
    }

    /// <summary>
    /// Result of a location comment retrieval. It declares only the LocationComments member, and
    /// anything else it carries comes from RetrievalResults.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LocationCommentResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
    public class LocationCommentResults : RetrievalResults {
        
        /// <summary>
        /// Null when the server omits the element and empty when it sends no comments. Treat both
        /// as no results.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private LocationCommentInfo[] LocationCommentsField;
        
        /// <summary>
        /// Returns the stored array itself, so edits to its elements affect this result object.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public LocationCommentInfo[] LocationComments {
            get {
                return this.LocationCommentsField;
            }
            set {
                this.LocationCommentsField = value;
            }
        }
    }
}
