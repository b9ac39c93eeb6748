/*
 * Holds a user-settings update request for the data contract serializer: the settings object, plus
 * an inclusion mode and property options sent with it. Each is a plain field-backed property with
 * no checks. Elements the serializer cannot map are kept in the extension data, so a round trip
 * preserves them.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// Uses the same data contract namespace as the other request types. The name and namespace
    /// must match the peer's contract for the payload to bind.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="UpdateUserSettingsParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class UpdateUserSettingsParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Left out of binary serialization, so only data contract round trips keep the extension
        /// data.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets binary deserialization of a stream without this field succeed,
        /// leaving the field at its default.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode InclusionModeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.UserSettingsPropertyOptions PropertyOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.UserSettings UserSettingsField;
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode InclusionMode {
            get {
                return this.InclusionModeField;
            }
            set {
                this.InclusionModeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.UserSettingsPropertyOptions PropertyOptions {
            get {
                return this.PropertyOptionsField;
            }
            set {
                this.PropertyOptionsField = value;
            }
        }
        
        /// <summary>
        /// No code ties the three members together. Each is sent as it was set, and a null
        /// reference goes out as a nil element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.UserSettings UserSettings {
            get {
                return this.UserSettingsField;
            }
            set {
                this.UserSettingsField = value;
            }
        }
    }
}
