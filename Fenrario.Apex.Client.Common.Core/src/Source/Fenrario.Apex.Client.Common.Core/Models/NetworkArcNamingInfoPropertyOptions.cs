#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkArcNamingInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkArcNamingInfoPropertyOptions : PropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndLeftAddressNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndRightAddressNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LeftLocalityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RightLocalityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartLeftAddressNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartRightAddressNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StreetsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndLeftAddressNumber {
            get {
                return EndLeftAddressNumberField;
            }
            set {
                EndLeftAddressNumberField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndRightAddressNumber {
            get {
                return EndRightAddressNumberField;
            }
            set {
                EndRightAddressNumberField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LeftLocality {
            get {
                return LeftLocalityField;
            }
            set {
                LeftLocalityField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RightLocality {
            get {
                return RightLocalityField;
            }
            set {
                RightLocalityField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartLeftAddressNumber {
            get {
                return StartLeftAddressNumberField;
            }
            set {
                StartLeftAddressNumberField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartRightAddressNumber {
            get {
                return StartRightAddressNumberField;
            }
            set {
                StartRightAddressNumberField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Streets {
            get {
                return StreetsField;
            }
            set {
                StreetsField = value;
            }
        }
    }
}

#pragma warning restore 1591
