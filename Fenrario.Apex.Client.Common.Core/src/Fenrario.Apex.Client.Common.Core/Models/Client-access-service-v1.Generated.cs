#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PublishClientApplicationVersionToAppCenter", Namespace="http://fenrario.com/apex/")]
    public partial class PublishClientApplicationVersionToAppCenter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string clientApplicationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string versionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool forceField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string clientApplicationName {
            get {
                return this.clientApplicationNameField;
            }
            set {
                this.clientApplicationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string versionName {
            get {
                return this.versionNameField;
            }
            set {
                this.versionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeployBuildsFromAppCenter", Namespace="http://fenrario.com/apex/")]
    public partial class DeployBuildsFromAppCenter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string clientApplicationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string versionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool forceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string installationSchemeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string installationHostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string accessSchemeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> accessPortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string accessHostField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string clientApplicationName {
            get {
                return this.clientApplicationNameField;
            }
            set {
                this.clientApplicationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string versionName {
            get {
                return this.versionNameField;
            }
            set {
                this.versionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string installationScheme {
            get {
                return this.installationSchemeField;
            }
            set {
                this.installationSchemeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string installationHost {
            get {
                return this.installationHostField;
            }
            set {
                this.installationHostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string accessScheme {
            get {
                return this.accessSchemeField;
            }
            set {
                this.accessSchemeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<int> accessPort {
            get {
                return this.accessPortField;
            }
            set {
                this.accessPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string accessHost {
            get {
                return this.accessHostField;
            }
            set {
                this.accessHostField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeployClientApplicationBuilds", Namespace="http://fenrario.com/apex/")]
    public partial class DeployClientApplicationBuilds : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string clientApplicationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string versionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool forceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string installationSchemeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string installationHostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string accessSchemeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> accessPortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string accessHostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fileNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string clientApplicationName {
            get {
                return this.clientApplicationNameField;
            }
            set {
                this.clientApplicationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string versionName {
            get {
                return this.versionNameField;
            }
            set {
                this.versionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string installationScheme {
            get {
                return this.installationSchemeField;
            }
            set {
                this.installationSchemeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string installationHost {
            get {
                return this.installationHostField;
            }
            set {
                this.installationHostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string accessScheme {
            get {
                return this.accessSchemeField;
            }
            set {
                this.accessSchemeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<int> accessPort {
            get {
                return this.accessPortField;
            }
            set {
                this.accessPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string accessHost {
            get {
                return this.accessHostField;
            }
            set {
                this.accessHostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReleaseApplicationVersionToCustomers", Namespace="http://fenrario.com/apex/")]
    public partial class ReleaseApplicationVersionToCustomers : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string clientApplicationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string versionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool markAsGeneralReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] limitedReleaseCustomerEntityKeysField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string clientApplicationName {
            get {
                return this.clientApplicationNameField;
            }
            set {
                this.clientApplicationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool markAsGeneralRelease {
            get {
                return this.markAsGeneralReleaseField;
            }
            set {
                this.markAsGeneralReleaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public long[] limitedReleaseCustomerEntityKeys {
            get {
                return this.limitedReleaseCustomerEntityKeysField;
            }
            set {
                this.limitedReleaseCustomerEntityKeysField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnassignDeviceFromCustomer", Namespace="http://fenrario.com/apex/")]
    public partial class UnassignDeviceFromCustomer : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid customerGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string identifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hardwarePlatformField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid customerGuid {
            get {
                return this.customerGuidField;
            }
            set {
                this.customerGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string hardwarePlatform {
            get {
                return this.hardwarePlatformField;
            }
            set {
                this.hardwarePlatformField = value;
            }
        }
    }
}

#pragma warning restore 1591
