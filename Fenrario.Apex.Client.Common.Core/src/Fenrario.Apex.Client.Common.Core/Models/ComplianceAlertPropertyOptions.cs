namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComplianceAlertPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ComplianceAlertPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlertTypeOptions_AlertTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ComplianceAlertQuavitecSidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailSubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FrequencyOptions_FrequencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PriorityOptions_PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserResourceGroupEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VehicleResourceGroupEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerResourceGroupEntityKeysField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlertTypeOptions_AlertType {
            get {
                return this.AlertTypeOptions_AlertTypeField;
            }
            set {
                this.AlertTypeOptions_AlertTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ComplianceAlertQuavitecSid {
            get {
                return this.ComplianceAlertQuavitecSidField;
            }
            set {
                this.ComplianceAlertQuavitecSidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailSubject {
            get {
                return this.EmailSubjectField;
            }
            set {
                this.EmailSubjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentEntityKeys {
            get {
                return this.EquipmentEntityKeysField;
            }
            set {
                this.EquipmentEntityKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FrequencyOptions_Frequency {
            get {
                return this.FrequencyOptions_FrequencyField;
            }
            set {
                this.FrequencyOptions_FrequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                this.IsEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Notes {
            get {
                return this.NotesField;
            }
            set {
                this.NotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Options {
            get {
                return this.OptionsField;
            }
            set {
                this.OptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PriorityOptions_Priority {
            get {
                return this.PriorityOptions_PriorityField;
            }
            set {
                this.PriorityOptions_PriorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserEntityKeys {
            get {
                return this.UserEntityKeysField;
            }
            set {
                this.UserEntityKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserResourceGroupEntityKeys {
            get {
                return this.UserResourceGroupEntityKeysField;
            }
            set {
                this.UserResourceGroupEntityKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VehicleResourceGroupEntityKeys {
            get {
                return this.VehicleResourceGroupEntityKeysField;
            }
            set {
                this.VehicleResourceGroupEntityKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKeys {
            get {
                return this.WorkerEntityKeysField;
            }
            set {
                this.WorkerEntityKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerResourceGroupEntityKeys {
            get {
                return this.WorkerResourceGroupEntityKeysField;
            }
            set {
                this.WorkerResourceGroupEntityKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlertType {
            get {
                return this.AlertTypeOptions_AlertType;
            }
            set {
                this.AlertTypeOptions_AlertType = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Frequency {
            get {
                return this.FrequencyOptions_Frequency;
            }
            set {
                this.FrequencyOptions_Frequency = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Priority {
            get {
                return this.PriorityOptions_Priority;
            }
            set {
                this.PriorityOptions_Priority = value;
            }
        }
    }
}
