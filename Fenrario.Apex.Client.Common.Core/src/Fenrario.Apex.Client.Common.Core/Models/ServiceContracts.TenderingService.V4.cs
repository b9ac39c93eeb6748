/*
 * Holds a route tender update request for the data contract serializer: a route key, a worker key,
 * a tender state and an optional reason-code key. Each is a plain field-backed property with no
 * validation. Elements the serializer cannot map land in the extension data and are written back
 * out, so a round trip keeps them.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {

    [global::System.Runtime.Serialization.DataContractAttribute(Name="UpdateRouteTenderOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class UpdateRouteTenderOptions : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Kept out of binary serialization, so only data contract round trips carry it.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets binary deserialization proceed when this field is absent, leaving it
        /// at 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RouteEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RouteTenderReasonCodeEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.RouteTenderRouteTenderState RouteTenderStateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long WorkerEntityKeyField;
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// A non-nullable key, so a request built without setting it sends 0, which the receiver
        /// cannot tell apart from a key that really is 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Unlike the other keys this one is nullable, so a missing reason code is sent as a nil
        /// element and stays distinct from 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RouteTenderReasonCodeEntityKey {
            get {
                return this.RouteTenderReasonCodeEntityKeyField;
            }
            set {
                this.RouteTenderReasonCodeEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.RouteTenderRouteTenderState RouteTenderState {
            get {
                return this.RouteTenderStateField;
            }
            set {
                this.RouteTenderStateField = value;
            }
        }
        
        /// <summary>
        /// Like RouteEntityKey, this is sent as 0 when never set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
    }
}
