/*
 * Declares serializable message classes that the client exchanges with server query, routing and
 * service pattern analyzer operations. Most are flat sets of private backing fields exposed
 * through plain get/set properties, with no validation or side effects. The data contract name and
 * namespace on each class must match the server's contract exactly, because DataContractSerializer
 * uses them to pair incoming XML with these types. Values enter through setters or deserialization
 * and leave through getters unchanged. The one computed member is DayShiftOptions.ValidDays, which
 * parses and formats a string field so the same stored value can be read either as text or as an
 * enum.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region RegionContextInfo
    /// <summary>
    /// Carries a region's context values: default keys, unit names, time zone, alias strings and a
    /// few flags. Every member is optional on the wire. A reply that omits one leaves that field at
    /// its default: null for strings, 0 for the long keys and false for the bools. Because 0 is
    /// also a possible key value, a zero key cannot be told apart from one that was never sent.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RegionContextInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
    public class RegionContextInfo : DataTransferObject
    {

        /// <summary>
        /// OptionalField only matters to formatters that store the [Serializable] fields directly;
        /// it lets a stream that lacks this field deserialize without error. DataContractSerializer
        /// ignores it and reads the DataMember properties further down.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoCreateRoutingSessionField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessWeekField;

        /// <summary>
        /// The key fields are plain long rather than Nullable&lt;long&gt;. An unset default depot
        /// and a depot key of 0 therefore arrive identically.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DefaultDepotPkeyField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DefaultEquipmentTypePkeyField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DefaultOrderClassPkeyField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        /// <summary>
        /// The unit fields are free strings, not enums. Any text the server sends is kept, and a
        /// missing element leaves null, so code that maps units to calculations must handle unknown
        /// text and null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceUnitField;

        /// <summary>
        /// A default-constructed instance reports EntityKey 0 until a value is set or deserialized
        /// into it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EntityKeyField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelEconomyUnitField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LengthUnitField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LiquidVolumeUnitField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingSessionDayField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SPSize1AliasField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SPSize2AliasField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SPSize3AliasField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpeedUnitField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TemperatureUnitField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeZoneField;

        /// <summary>
        /// This flag is independent of the three alias strings. Nothing in this class fills or
        /// clears the aliases when it changes.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseSPAliasField;

        /// <summary>
        /// Carried as an opaque long; this class neither increments nor compares it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long VersionField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeightUnitField;
        
        /// <summary>
        /// No Name or Order is given on DataMemberAttribute. The wire element name is therefore the
        /// property name, and DataContractSerializer emits members in alphabetical order. Renaming
        /// a property changes the contract and breaks matching with the server.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoCreateRoutingSession
        {
            // The generated accessors read and write the backing field directly.
            // DebuggerStepThrough on the class makes the debugger step over them.
            get
            {
                return this.AutoCreateRoutingSessionField;
            }
            // The setter stores the value with no validation and no change notification, so
            // assigning here has no effect beyond the field.
            set
            {
                this.AutoCreateRoutingSessionField = value;
            }
        }
        
        /// <summary>
        /// BusinessWeek is passed through as raw text; any format it follows is interpreted outside
        /// this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessWeek
        {
            get
            {
                return this.BusinessWeekField;
            }
            set
            {
                this.BusinessWeekField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DefaultDepotPkey
        {
            get
            {
                return this.DefaultDepotPkeyField;
            }
            set
            {
                this.DefaultDepotPkeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DefaultEquipmentTypePkey
        {
            get
            {
                return this.DefaultEquipmentTypePkeyField;
            }
            set
            {
                this.DefaultEquipmentTypePkeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DefaultOrderClassPkey
        {
            get
            {
                return this.DefaultOrderClassPkeyField;
            }
            set
            {
                this.DefaultOrderClassPkeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceUnit
        {
            get
            {
                return this.DistanceUnitField;
            }
            set
            {
                this.DistanceUnitField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long EntityKey
        {
            get
            {
                return this.EntityKeyField;
            }
            set
            {
                this.EntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FuelEconomyUnit
        {
            get
            {
                return this.FuelEconomyUnitField;
            }
            set
            {
                this.FuelEconomyUnitField = value;
            }
        }
        
        /// <summary>
        /// Identifier is a free string; nothing here enforces that it is non-null or unique.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LengthUnit
        {
            get
            {
                return this.LengthUnitField;
            }
            set
            {
                this.LengthUnitField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LiquidVolumeUnit
        {
            get
            {
                return this.LiquidVolumeUnitField;
            }
            set
            {
                this.LiquidVolumeUnitField = value;
            }
        }
        
        /// <summary>
        /// Held as a string, separate from the AutoCreateRoutingSession flag; neither member reads
        /// the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RoutingSessionDay
        {
            get
            {
                return this.RoutingSessionDayField;
            }
            set
            {
                this.RoutingSessionDayField = value;
            }
        }
        
        /// <summary>
        /// SPSize1Alias, SPSize2Alias and SPSize3Alias are separate members with no shared storage,
        /// so each must be set on its own.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SPSize1Alias
        {
            get
            {
                return this.SPSize1AliasField;
            }
            set
            {
                this.SPSize1AliasField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SPSize2Alias
        {
            get
            {
                return this.SPSize2AliasField;
            }
            set
            {
                this.SPSize2AliasField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SPSize3Alias
        {
            get
            {
                return this.SPSize3AliasField;
            }
            set
            {
                this.SPSize3AliasField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SpeedUnit
        {
            get
            {
                return this.SpeedUnitField;
            }
            set
            {
                this.SpeedUnitField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TemperatureUnit
        {
            get
            {
                return this.TemperatureUnitField;
            }
            set
            {
                this.TemperatureUnitField = value;
            }
        }
        
        /// <summary>
        /// Kept as a string rather than a TimeZoneInfo. Conversion, and handling of null or
        /// unrecognized names, is left to the caller.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeZone
        {
            get
            {
                return this.TimeZoneField;
            }
            set
            {
                this.TimeZoneField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseSPAlias
        {
            get
            {
                return this.UseSPAliasField;
            }
            set
            {
                this.UseSPAliasField = value;
            }
        }
        
        /// <summary>
        /// Version travels unchanged through this class; any comparison against a stored copy
        /// happens elsewhere.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Version
        {
            get
            {
                return this.VersionField;
            }
            set
            {
                this.VersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WeightUnit
        {
            get
            {
                return this.WeightUnitField;
            }
            set
            {
                this.WeightUnitField = value;
            }
        }
    }
    #endregion

    #region RetrieveStopTemplateResults
    /// <summary>
    /// Wraps the array of stop templates returned by a retrieval. The namespace literal is split
    /// across two strings that the compiler joins into one constant equal to the query namespace
    /// used by RegionContextInfo. Editing either half changes the contract namespace and stops the
    /// type matching server replies.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RetrieveStopTemplateResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataC" +
        "ontracts")]
    public class RetrieveStopTemplateResults : DataTransferObject
    {
        
        /// <summary>
        /// The array passes through as is. It is null when the element is missing or nil, and it is
        /// an empty array when the element is present with no items, so callers need a null check
        /// before iterating.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ServiceableStopTemplate[] ServiceableStopTemplatesField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceableStopTemplate[] ServiceableStopTemplates
        {
            get
            {
                return this.ServiceableStopTemplatesField;
            }
            // The setter keeps the caller's array reference rather than a copy. Later changes to
            // that array's elements are visible through this object.
            set
            {
                this.ServiceableStopTemplatesField = value;
            }
        }
    }
    #endregion

    #region ServiceableStopTemplateRetrievalOptions
    /// <summary>
    /// Request options that pair a free-text search string with a StopTemplatePropertyOptions
    /// object. Either may be null; this class does not check them.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ServiceableStopTemplateRetrievalOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataC" +
        "ontracts")]
    public class ServiceableStopTemplateRetrievalOptions : DataTransferObject
    {
        
        /// <summary>
        /// A reference-typed member. If the request leaves it unset, null is sent as a nil element,
        /// because EmitDefaultValue keeps its default of true.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private StopTemplatePropertyOptions RetrievalPropertyOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchStringField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public StopTemplatePropertyOptions RetrievalPropertyOptions
        {
            get
            {
                return this.RetrievalPropertyOptionsField;
            }
            set
            {
                this.RetrievalPropertyOptionsField = value;
            }
        }
        
        /// <summary>
        /// The search text is sent exactly as assigned, with no trimming or case change here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchString
        {
            get
            {
                return this.SearchStringField;
            }
            set
            {
                this.SearchStringField = value;
            }
        }
    }
    #endregion

    #region QUAVITECDataRetrievalJobParameters
    /// <summary>
    /// KnownType registers DVIRRetrievalJobParameters with DataContractSerializer. This lets a
    /// member or operation parameter typed as this base class carry a DVIRRetrievalJobParameters
    /// instance. Without the attribute, serializing the derived object through the base type would
    /// throw, because the serializer would not expect that type.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="QUAVITECDataRetrievalJobParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataC" +
        "ontracts")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(DVIRRetrievalJobParameters))]
    public class QUAVITECDataRetrievalJobParameters : DataTransferObject
    {
        
        /// <summary>
        /// Both date fields are plain DateTime, so an unset one is DateTime.MinValue. This class
        /// does not enforce that the start precedes the end.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateTimeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateTimeField;

        /// <summary>
        /// The worker keys are stored as the array given: null if unset, an empty array if sent
        /// empty, and any duplicate keys kept as supplied.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] WorkerEntityKeysField;
        
        /// <summary>
        /// DataContractSerializer writes DateTime with its Kind. A UTC value round-trips with a Z
        /// suffix and a Local value with an offset, so mixing kinds shifts the instant the server
        /// sees.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDateTime
        {
            get
            {
                return this.EndDateTimeField;
            }
            set
            {
                this.EndDateTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDateTime
        {
            get
            {
                return this.StartDateTimeField;
            }
            set
            {
                this.StartDateTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] WorkerEntityKeys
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
    }
    #endregion

    #region DVIRRetrievalJobParameters
    /// <summary>
    /// Adds no members and inherits the three fields of its base. When sent where the base type is
    /// expected, the serializer marks the element with an xsi:type naming this contract, and the
    /// receiver deserializes it as this subclass.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DVIRRetrievalJobParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataC" +
        "ontracts")]
    public class DVIRRetrievalJobParameters : QUAVITECDataRetrievalJobParameters
    {
    }
    #endregion

    #region GetNextOrPreviousRouteOptions
    /// <summary>
    /// Request options for moving from one route to the next or previous one. RouteEntityKey is a
    /// plain long, while the equipment and worker keys are Nullable&lt;long&gt;. Only the latter
    /// two can be sent as null; an unset route key goes out as 0.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="GetNextOrPreviousRouteOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataC" +
        "ontracts")]
    public class GetNextOrPreviousRouteOptions : DataTransferObject
    {
        
        /// <summary>
        /// Null here is written as a nil element and read back as null. This keeps "no equipment
        /// given" distinct from a key of 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EquipmentEntityKeyField;

        /// <summary>
        /// If left unset, this field holds the zero value of PropertyInclusionMode.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode ReturnInclusionModeField;

        /// <summary>
        /// Typed as RoutePropertyOptions, unlike SaveRoutePlanOptions, which uses the general
        /// PropertyOptions. May be null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private RoutePropertyOptions ReturnPropertyOptionsField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RouteEntityKeyField;

        /// <summary>
        /// Nullable like EquipmentEntityKey; the two are independent, and either, both or neither
        /// may be supplied.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> WorkerEntityKeyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EquipmentEntityKey
        {
            get
            {
                return this.EquipmentEntityKeyField;
            }
            set
            {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode ReturnInclusionMode
        {
            get
            {
                return this.ReturnInclusionModeField;
            }
            set
            {
                this.ReturnInclusionModeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RoutePropertyOptions ReturnPropertyOptions
        {
            get
            {
                return this.ReturnPropertyOptionsField;
            }
            set
            {
                this.ReturnPropertyOptionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteEntityKey
        {
            get
            {
                return this.RouteEntityKeyField;
            }
            set
            {
                this.RouteEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> WorkerEntityKey
        {
            get
            {
                return this.WorkerEntityKeyField;
            }
            set
            {
                this.WorkerEntityKeyField = value;
            }
        }
    }
    #endregion

    #region ExecuteServicePatternAnalyzerParameters
    /// <summary>
    /// Uses a different contract namespace from the other classes here, ending in
    /// ServicePatternAnalyzer rather than DataContracts. It must keep that exact string to match
    /// the server; the two concatenated literals join at compile time.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ExecuteServicePatternAnalyzerParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.Servi" +
        "cePatternAnalyzer")]
    public class ExecuteServicePatternAnalyzerParameters : DataTransferObject
    {
        
        /// <summary>
        /// A plain int, so an unset cycle length is sent as 0. Any range check happens outside this
        /// class.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CycleWeeksField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateField;

        /// <summary>
        /// Nullable&lt;bool&gt; gives three states. Null is sent as nil, which differs on the wire
        /// from an explicit false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> GenerateReportField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateField;

        /// <summary>
        /// A null Threshold is sent as nil, distinct from an explicit 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ThresholdField;

        /// <summary>
        /// A plain bool, unlike GenerateReport, so it cannot be left unspecified; an unset value is
        /// false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseActualsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CycleWeeks
        {
            get
            {
                return this.CycleWeeksField;
            }
            set
            {
                this.CycleWeeksField = value;
            }
        }
        
        /// <summary>
        /// EndDate and StartDate default to DateTime.MinValue, and their relative order is not
        /// checked here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate
        {
            get
            {
                return this.EndDateField;
            }
            set
            {
                this.EndDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> GenerateReport
        {
            get
            {
                return this.GenerateReportField;
            }
            set
            {
                this.GenerateReportField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate
        {
            get
            {
                return this.StartDateField;
            }
            set
            {
                this.StartDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Threshold
        {
            get
            {
                return this.ThresholdField;
            }
            set
            {
                this.ThresholdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseActuals
        {
            get
            {
                return this.UseActualsField;
            }
            set
            {
                this.UseActualsField = value;
            }
        }
    }
    #endregion

    #region BuildSameDayMatricesOptions
    /// <summary>
    /// Holds a single nullable routing session key.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="BuildSameDayMatricesOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class BuildSameDayMatricesOptions : DataTransferObject
    {
        
        /// <summary>
        /// An instance created without setting this field carries null. That null is written as a
        /// nil element rather than left out, because EmitDefaultValue is not turned off.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RoutingSessionEntityKeyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RoutingSessionEntityKey
        {
            get
            {
                return this.RoutingSessionEntityKeyField;
            }
            set
            {
                this.RoutingSessionEntityKeyField = value;
            }
        }
    }
    #endregion

    #region NavClientActivationCodeRefreshStatus
    /// <summary>
    /// Reports the outcome of refreshing one mobile device's activation code: the new code, an
    /// error kind and message, and the device key. The namespace literal splits at a different
    /// point, "Routing" + ".DataContracts", but joins to the same string as the other routing
    /// contracts.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="NavClientActivationCodeRefreshStatus", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing" +
        ".DataContracts")]
    public class NavClientActivationCodeRefreshStatus : DataTransferObject
    {

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivationCodeField;

        /// <summary>
        /// Typed as the nested ErrorType enum. Its default is None (0), so a new instance reports
        /// no error until Error is set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.NavClientActivationCodeRefreshStatus.ErrorType ErrorField;

        /// <summary>
        /// Nothing ties ErrorMessage to Error. A status can carry a message with Error None, or an
        /// error kind with a null message.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;

        /// <summary>
        /// A plain long, so an unset device key reads as 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MobileDeviceEntityKeyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivationCode
        {
            get
            {
                return this.ActivationCodeField;
            }
            set
            {
                this.ActivationCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.NavClientActivationCodeRefreshStatus.ErrorType Error
        {
            get
            {
                return this.ErrorField;
            }
            set
            {
                this.ErrorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage
        {
            get
            {
                return this.ErrorMessageField;
            }
            set
            {
                this.ErrorMessageField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long MobileDeviceEntityKey
        {
            get
            {
                return this.MobileDeviceEntityKeyField;
            }
            set
            {
                this.MobileDeviceEntityKeyField = value;
            }
        }

        /// <summary>
        /// A nested enum with its own data contract name,
        /// "NavClientActivationCodeRefreshStatus.ErrorType". Only values marked EnumMember belong
        /// to the contract, and serializing any other integer cast to this type throws. Members go
        /// on the wire by name, so renaming one breaks the match with the server even if its number
        /// stays the same.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [global::System.Runtime.Serialization.DataContractAttribute(Name="NavClientActivationCodeRefreshStatus.ErrorType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routin" +
            "g.DataContracts")]
        public enum ErrorType
        {
            #region None
            /// <summary>
            /// Zero is the default of an unset ErrorField. A freshly constructed status, or one
            /// received without an Error element, therefore reads as None.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,

            #endregion

            #region UnknownError
            /// <summary>
            /// The explicit numbers keep values stable for code that casts to or from int; the wire
            /// form uses the names instead.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            UnknownError = 1,

            #endregion

            #region MobileDeviceError
            /// <summary>
            /// Adding a member here also requires EnumMember, or the new value cannot be
            /// serialized.
            /// </summary>
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            MobileDeviceError = 2,

            #endregion
        }
    }
    #endregion

    #region NavDeviceStatusDto
    /// <summary>
    /// Holds one mobile device's activation state: the code, its expiry, the activation status, a
    /// pre-authentication flag and the device key. All five members are optional on the wire and
    /// default when missing.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="NavDeviceStatusDto", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class NavDeviceStatusDto : DataTransferObject
    {

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivationCodeField;

        /// <summary>
        /// A plain DateTime, so an unset expiry is DateTime.MinValue, and its Kind is serialized
        /// with it. Comparing it against the current time requires both values in the same Kind, or
        /// local-versus-UTC offsets skew the result.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActivationCodeExpirationField;

        /// <summary>
        /// If unset, this field holds the zero value of NavDeviceActivationStatus.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private NavDeviceActivationStatus ActivationStatusField;

        /// <summary>
        /// False when the element is missing, the same as an explicit false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDevicePreAuthenticatedField;

        /// <summary>
        /// Same device key field as in NavClientActivationCodeRefreshStatus, but the two classes
        /// share no code; each holds its own copy.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MobileDeviceEntityKeyField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivationCode
        {
            get
            {
                return this.ActivationCodeField;
            }
            set
            {
                this.ActivationCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ActivationCodeExpiration
        {
            get
            {
                return this.ActivationCodeExpirationField;
            }
            set
            {
                this.ActivationCodeExpirationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NavDeviceActivationStatus ActivationStatus
        {
            get
            {
                return this.ActivationStatusField;
            }
            set
            {
                this.ActivationStatusField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDevicePreAuthenticated
        {
            get
            {
                return this.IsDevicePreAuthenticatedField;
            }
            set
            {
                this.IsDevicePreAuthenticatedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long MobileDeviceEntityKey
        {
            get
            {
                return this.MobileDeviceEntityKeyField;
            }
            set
            {
                this.MobileDeviceEntityKeyField = value;
            }
        }
    }
    #endregion

    #region UpdateCellsFromRoutesOptions
    /// <summary>
    /// Ten independent boolean switches. A new instance has all of them false. Each is written even
    /// when false, since EmitDefaultValue is left at true.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UpdateCellsFromRoutesOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class UpdateCellsFromRoutesOptions : DataTransferObject
    {

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetAreaField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetColorField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetDescriptionField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetEquipmentField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetMaxTimeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetMaxTravelTimeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetPreferredTimeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetStartTimeField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetWorkerField;

        /// <summary>
        /// A separate switch from SetWorker and SetEquipment; nothing here sets or clears one when
        /// another changes.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SetWorkerEquipmentField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetArea
        {
            get
            {
                return this.SetAreaField;
            }
            set
            {
                this.SetAreaField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetColor
        {
            get
            {
                return this.SetColorField;
            }
            set
            {
                this.SetColorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetDescription
        {
            get
            {
                return this.SetDescriptionField;
            }
            set
            {
                this.SetDescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetEquipment
        {
            get
            {
                return this.SetEquipmentField;
            }
            set
            {
                this.SetEquipmentField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetMaxTime
        {
            get
            {
                return this.SetMaxTimeField;
            }
            set
            {
                this.SetMaxTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetMaxTravelTime
        {
            get
            {
                return this.SetMaxTravelTimeField;
            }
            set
            {
                this.SetMaxTravelTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetPreferredTime
        {
            get
            {
                return this.SetPreferredTimeField;
            }
            set
            {
                this.SetPreferredTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetStartTime
        {
            get
            {
                return this.SetStartTimeField;
            }
            set
            {
                this.SetStartTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetWorker
        {
            get
            {
                return this.SetWorkerField;
            }
            set
            {
                this.SetWorkerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetWorkerEquipment
        {
            get
            {
                return this.SetWorkerEquipmentField;
            }
            set
            {
                this.SetWorkerEquipmentField = value;
            }
        }
    }
    #endregion

    #region SaveRoutePlanOptions
    /// <summary>
    /// Options for saving a route plan. It holds an inclusion mode, a PropertyOptions object and
    /// seven boolean switches, all optional on the wire. Switches that are not sent arrive as
    /// false.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SaveRoutePlanOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    public class SaveRoutePlanOptions : DataTransferObject
    {

        /// <summary>
        /// Holds the zero value of PropertyInclusionMode when unset, as in
        /// GetNextOrPreviousRouteOptions.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode ReturnInclusionModeField;

        /// <summary>
        /// Typed as the general PropertyOptions rather than RoutePropertyOptions. May be null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PropertyOptions ReturnPropertyOptionsField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShareNewLocationsToAllRegionsField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldAutogenerateLocationsField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldAutogenerateOrdersField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldIgnoreHeaderInformationField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldIgnoreNotFoundEquipmentsField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldIgnoreNotFoundWorkersField;

        /// <summary>
        /// An independent flag; this class does not relate it to the autogenerate or ignore
        /// switches.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldTreatAsUpdateIfRouteExistsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode ReturnInclusionMode
        {
            get
            {
                return this.ReturnInclusionModeField;
            }
            set
            {
                this.ReturnInclusionModeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PropertyOptions ReturnPropertyOptions
        {
            get
            {
                return this.ReturnPropertyOptionsField;
            }
            set
            {
                this.ReturnPropertyOptionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShareNewLocationsToAllRegions
        {
            get
            {
                return this.ShareNewLocationsToAllRegionsField;
            }
            set
            {
                this.ShareNewLocationsToAllRegionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldAutogenerateLocations
        {
            get
            {
                return this.ShouldAutogenerateLocationsField;
            }
            set
            {
                this.ShouldAutogenerateLocationsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldAutogenerateOrders
        {
            get
            {
                return this.ShouldAutogenerateOrdersField;
            }
            set
            {
                this.ShouldAutogenerateOrdersField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldIgnoreHeaderInformation
        {
            get
            {
                return this.ShouldIgnoreHeaderInformationField;
            }
            set
            {
                this.ShouldIgnoreHeaderInformationField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldIgnoreNotFoundEquipments
        {
            get
            {
                return this.ShouldIgnoreNotFoundEquipmentsField;
            }
            set
            {
                this.ShouldIgnoreNotFoundEquipmentsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldIgnoreNotFoundWorkers
        {
            get
            {
                return this.ShouldIgnoreNotFoundWorkersField;
            }
            set
            {
                this.ShouldIgnoreNotFoundWorkersField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldTreatAsUpdateIfRouteExists
        {
            get
            {
                return this.ShouldTreatAsUpdateIfRouteExistsField;
            }
            set
            {
                this.ShouldTreatAsUpdateIfRouteExistsField = value;
            }
        }
    }
    #endregion

    #region DayShiftOptions
    /// <summary>
    /// Here the namespace is given as one literal rather than a split one. The string is identical
    /// to the other routing contracts, so both spellings name the same contract namespace.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "DayShiftOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class DayShiftOptions : DataTransferObject
    {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AssignManualLoadDistributionField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AssignNewServicePatternSetField;

        /// <summary>
        /// The single storage for the valid-days setting. Both DayOfWeekFlags_ValidDays and the
        /// computed ValidDays read and write this string.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekFlags_ValidDaysField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShiftBackwardsField;

        /// <summary>
        /// Nullable&lt;int&gt;, so null, meaning no override, is sent as nil and stays distinct
        /// from an override of 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ShiftByOverrideField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShiftNonServiceableStopsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AssignManualLoadDistribution
        {
            get
            {
                return this.AssignManualLoadDistributionField;
            }
            set
            {
                this.AssignManualLoadDistributionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AssignNewServicePatternSet
        {
            get
            {
                return this.AssignNewServicePatternSetField;
            }
            set
            {
                this.AssignNewServicePatternSetField = value;
            }
        }
        
        /// <summary>
        /// The raw string form of ValidDays. Text assigned here is stored without parsing, so an
        /// unparseable value surfaces only later, when ValidDays reads back as the zero value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeekFlags_ValidDays
        {
            get
            {
                return this.DayOfWeekFlags_ValidDaysField;
            }
            set
            {
                this.DayOfWeekFlags_ValidDaysField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShiftBackwards
        {
            get
            {
                return this.ShiftBackwardsField;
            }
            set
            {
                this.ShiftBackwardsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ShiftByOverride
        {
            get
            {
                return this.ShiftByOverrideField;
            }
            set
            {
                this.ShiftByOverrideField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShiftNonServiceableStops
        {
            get
            {
                return this.ShiftNonServiceableStopsField;
            }
            set
            {
                this.ShiftNonServiceableStopsField = value;
            }
        }

        /// <summary>
        /// Both this property and DayOfWeekFlags_ValidDays are data members over the same field.
        /// The serializer reads members alphabetically, so DayOfWeekFlags_ValidDays is set first
        /// and ValidDays second. When both elements are present, this setter runs last and
        /// overwrites the string with its own ToString form. Formatters that store fields save only
        /// the string, since this property has no field of its own.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DayOfWeekFlags ValidDays
        {
            get
            {
                DayOfWeekFlags dof;
                // This Enum.TryParse overload accepts enum names and numeric strings, and it is
                // case-sensitive. Its bool result is ignored, so null or text such as "abc" leaves
                // dof at the zero value instead of throwing. A string like "3" yields the value 3
                // whether or not a member has that number.
                System.Enum.TryParse<DayOfWeekFlags>(DayOfWeekFlags_ValidDays, out dof);
                return dof;
            }
            set
            {
                // ToString writes the member name when the value matches one, or comma-separated
                // names for a combination if the enum has FlagsAttribute. Otherwise it writes the
                // decimal number. The getter's TryParse reads either form back, so setting and
                // then getting a value returns it unchanged.
                DayOfWeekFlags_ValidDays = value.ToString();
            }
        }
    }
    #endregion
}
