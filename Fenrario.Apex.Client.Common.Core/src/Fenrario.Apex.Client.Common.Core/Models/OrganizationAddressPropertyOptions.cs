namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationAddressPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class OrganizationAddressPropertyOptions : PropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Address1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CountryISO3AbbrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StateField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Address1 {
            get {
                return this.Address1Field;
            }
            set {
                this.Address1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Address2 {
            get {
                return this.Address2Field;
            }
            set {
                this.Address2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CountryISO3Abbr {
            get {
                return this.CountryISO3AbbrField;
            }
            set {
                this.CountryISO3AbbrField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PostalCode {
            get {
                return this.PostalCodeField;
            }
            set {
                this.PostalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }
}
