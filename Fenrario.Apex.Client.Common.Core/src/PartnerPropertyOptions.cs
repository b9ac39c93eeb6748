#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartnerPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class PartnerPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContactNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartnerType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Permissions_AssignedPermissionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContactName {
            get {
                return this.ContactNameField;
            }
            set {
                this.ContactNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContactNumber {
            get {
                return this.ContactNumberField;
            }
            set {
                this.ContactNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartnerType_Type {
            get {
                return this.PartnerType_TypeField;
            }
            set {
                this.PartnerType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Permissions_AssignedPermissions {
            get {
                return this.Permissions_AssignedPermissionsField;
            }
            set {
                this.Permissions_AssignedPermissionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.PartnerType_Type;
            }
            set {
                this.PartnerType_Type = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AssignedPermissions {
            get {
                return this.Permissions_AssignedPermissions;
            }
            set {
                this.Permissions_AssignedPermissions = value;
            }
        }
    }
}

#pragma warning restore 1591
