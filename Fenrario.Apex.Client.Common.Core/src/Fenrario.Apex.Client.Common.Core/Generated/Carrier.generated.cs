namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Carrier", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class Carrier : VisibleInMultipleRegionsAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CanadianRegistrationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DotNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Region.OrganizationAddress OrganizationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelephoneField;

        public override bool ShouldDefaultToVisibleInAllRegions() {
            return true;
        }

        public string DisplayName {
            get => CarrierName + " - " + OrganizationAddress?.City + ", " + OrganizationAddress?.State;
        }
        
        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.CompositeModelDescriber.Describe(this);
        }
        
        public string Description
        {
            get { return CarrierName; }
        }

        public static void UpdateDotNumberValidatorRequired(bool required)
        {
            DotNumberValidator.Required = required;
        }

        public static void UpdateCanadianRegistrationNumberValidatorRequired(bool required)
        {
            CanadianRegistrationNumberValidator.Required = required;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CanadianRegistrationNumber {
            get {
                return this.CanadianRegistrationNumberField;
            }
            set {
                this.CanadianRegistrationNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarrierName {
            get {
                return this.CarrierNameField;
            }
            set {
                this.CarrierNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DotNumber {
            get {
                return this.DotNumberField;
            }
            set {
                this.DotNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fax {
            get {
                return this.FaxField;
            }
            set {
                this.FaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Region.OrganizationAddress OrganizationAddress {
            get {
                return this.OrganizationAddressField;
            }
            set {
                this.OrganizationAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telephone {
            get {
                return this.TelephoneField;
            }
            set {
                this.TelephoneField = value;
            }
        }
    }
}
