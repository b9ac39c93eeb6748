#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SignatureCapture", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SignatureCapture : Fenrario.Apex.Client.Common.Core.Models.RegionBasedAggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private string DeliveryDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private byte[] DeliveryImageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private byte[] ImageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryDescription {
            get {
                return this.DeliveryDescriptionField;
            }
            set {
                this.DeliveryDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] DeliveryImage {
            get {
                return this.DeliveryImageField;
            }
            set {
                this.DeliveryImageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Image {
            get {
                return this.ImageField;
            }
            set {
                this.ImageField = value;
            }
        }
    }
}

#pragma warning restore 1591
