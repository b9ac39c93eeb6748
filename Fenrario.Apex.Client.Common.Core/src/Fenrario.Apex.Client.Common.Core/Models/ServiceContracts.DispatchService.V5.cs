/*
 * Holds one request's data for the data contract serializer: a coordinate, a stop key, three
 * domain-instance references and an array of route retrieval options, each exposed as a plain
 * field-backed property with no checks. The entity kind travels as a string member. A companion
 * property that the serializer ignores parses and formats that string against the nested enum, so
 * callers work with enum values while the wire carries names. Elements the serializer cannot map
 * to a member are kept in the extension data, so a round trip does not drop them.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// The contract name and namespace must match what the other side expects, or the serializer
    /// treats the payload as a different type. Every data member here takes its property name as
    /// the element name, so renaming a property changes the wire format.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UpdateLocationGeocodePermanentParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class UpdateLocationGeocodePermanentParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Excluded from binary serialization, so extension data only survives data contract round
        /// trips, not a copy made through the Serializable path.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets binary deserialization succeed when a stream lacks this field, which
        /// then stays at its default.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeocodedEntityType_UpdatedGeocodingEntityTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RecurringOrderInstanceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] RetrievalOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstanceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long StopEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance UnassignedOrderGroupInstanceField;
        
        /// <summary>
        /// The serializer fills this with elements it cannot map to a member and writes them back
        /// out on serialization, so fields added by the other side pass through unchanged.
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
        public global::Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }

        /// <summary>
        /// Holds the enum as its member name, for example RecurringOrder. Set it through
        /// UpdatedGeocodingEntityType so the text stays a name the parser below accepts.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocodedEntityType_UpdatedGeocodingEntityType {
            get {
                return this.GeocodedEntityType_UpdatedGeocodingEntityTypeField;
            }
            set {
                this.GeocodedEntityType_UpdatedGeocodingEntityTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RecurringOrderInstance {
            get {
                return this.RecurringOrderInstanceField;
            }
            set {
                this.RecurringOrderInstanceField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] RetrievalOptions {
            get {
                return this.RetrievalOptionsField;
            }
            set {
                this.RetrievalOptionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstance {
            get {
                return this.RouteInstanceField;
            }
            set {
                this.RouteInstanceField = value;
            }
        }
        
        /// <summary>
        /// A non-nullable long, so an unset key is sent as 0 rather than omitted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance UnassignedOrderGroupInstance {
            get {
                return this.UnassignedOrderGroupInstanceField;
            }
            set {
                this.UnassignedOrderGroupInstanceField = value;
            }
        }

        /// <summary>
        /// IgnoreDataMember keeps this typed view off the wire. It reads and writes only the string
        /// member above, so the two cannot disagree.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.UpdateLocationGeocodePermanentParameters.GeocodedEntityType UpdatedGeocodingEntityType
        {
            get
            {
                global::Fenrario.Apex.Client.Common.Core.Models.UpdateLocationGeocodePermanentParameters.GeocodedEntityType enumVal;
                // The parse result is discarded. A null, empty or unrecognized string, or one that
                // differs in case, leaves enumVal at its default of 0, so the getter returns
                // UnassignedOrderGroup. A numeric string such as "1" parses to ServiceableStop.
                System.Enum.TryParse(this.GeocodedEntityType_UpdatedGeocodingEntityType, out enumVal);
                return enumVal;
            }
            set
            {
                // ToString yields the member name, so RecurringOrder is stored as "RecurringOrder"
                // and parses back to 2. A value with no named member, such as 7, is stored as "7".
                this.GeocodedEntityType_UpdatedGeocodingEntityType = value.ToString();
            }
        }

        /// <summary>
        /// Member names matter here more than the numbers, because the string property stores the
        /// name. Renaming a member changes what is sent, and older text would then parse to the
        /// default.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute(Name="UpdateLocationGeocodePermanentParameters.GeocodedEntityType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
            "")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum GeocodedEntityType : int {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            UnassignedOrderGroup = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceableStop = 1,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            RecurringOrder = 2,
        }
    }
}
