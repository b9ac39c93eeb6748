/*
 * Holds one integer setting, EldDriveTriggerSpeed, in the data contract ComplianceCompanySettings.
 * Because the class implements IExtensibleDataObject, elements this version does not recognize are
 * kept in ExtensionData and written back when the object is serialized again.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// Provides compliance-related configuration settings.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComplianceCompanySettings", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShar" +
        "ed.DataContracts.Compliance")]
    [System.SerializableAttribute()]
    public class ComplianceCompanySettings : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// NonSerialized keeps this out of binary serialization. Unknown elements therefore survive
        /// only DataContractSerializer round trips.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// When the element is absent the value stays 0. The setter accepts any int, including
        /// negative values.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EldDriveTriggerSpeedField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EldDriveTriggerSpeed {
            get {
                return this.EldDriveTriggerSpeedField;
            }
            set {
                this.EldDriveTriggerSpeedField = value;
            }
        }
    }
}
#pragma warning restore 1591
