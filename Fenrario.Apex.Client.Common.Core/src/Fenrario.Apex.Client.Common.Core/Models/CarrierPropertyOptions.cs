namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CarrierPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CarrierPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanadianRegistrationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CarrierNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DotNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrganizationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private OrganizationAddressPropertyOptions OrganizationAddressOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelephoneField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanadianRegistrationNumber {
            get {
                return this.CanadianRegistrationNumberField;
            }
            set {
                this.CanadianRegistrationNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CarrierName {
            get {
                return this.CarrierNameField;
            }
            set {
                this.CarrierNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DotNumber {
            get {
                return this.DotNumberField;
            }
            set {
                this.DotNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Fax {
            get {
                return this.FaxField;
            }
            set {
                this.FaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrganizationAddress {
            get {
                return this.OrganizationAddressField;
            }
            set {
                this.OrganizationAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrganizationAddressPropertyOptions OrganizationAddressOptions {
            get {
                return this.OrganizationAddressOptionsField;
            }
            set {
                this.OrganizationAddressOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Telephone {
            get {
                return this.TelephoneField;
            }
            set {
                this.TelephoneField = value;
            }
        }
    }
}
