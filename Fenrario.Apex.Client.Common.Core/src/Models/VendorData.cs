namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VendorData", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class VendorData : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string LicenseKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ServerUrlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string UsageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string VendorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseKey {
            get {
                return this.LicenseKeyField;
            }
            set {
                this.LicenseKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerUrl {
            get {
                return this.ServerUrlField;
            }
            set {
                this.ServerUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Usage {
            get {
                return this.UsageField;
            }
            set {
                this.UsageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vendor {
            get {
                return this.VendorField;
            }
            set {
                this.VendorField = value;
            }
        }
    }
}
