namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertRecipientTypePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ActiveAlertRecipientTypePropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ActiveAlertRecipientTypeTemplatePropertyOptions ActiveAlertRecipientTypeTemplatePropertyOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdditionalField1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdditionalField2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdditionalField3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlertSendTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlwaysShowOrderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LookAheadPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LookBackPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowWorkerInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TemplatesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActiveAlertRecipientTypeTemplatePropertyOptions ActiveAlertRecipientTypeTemplatePropertyOptions {
            get {
                return this.ActiveAlertRecipientTypeTemplatePropertyOptionsField;
            }
            set {
                this.ActiveAlertRecipientTypeTemplatePropertyOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdditionalField1 {
            get {
                return this.AdditionalField1Field;
            }
            set {
                this.AdditionalField1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdditionalField2 {
            get {
                return this.AdditionalField2Field;
            }
            set {
                this.AdditionalField2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdditionalField3 {
            get {
                return this.AdditionalField3Field;
            }
            set {
                this.AdditionalField3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlertSendTime {
            get {
                return this.AlertSendTimeField;
            }
            set {
                this.AlertSendTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlwaysShowOrderNumber {
            get {
                return this.AlwaysShowOrderNumberField;
            }
            set {
                this.AlwaysShowOrderNumberField = value;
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
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LookAheadPeriod {
            get {
                return this.LookAheadPeriodField;
            }
            set {
                this.LookAheadPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LookBackPeriod {
            get {
                return this.LookBackPeriodField;
            }
            set {
                this.LookBackPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowWorkerInformation {
            get {
                return this.ShowWorkerInformationField;
            }
            set {
                this.ShowWorkerInformationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Templates {
            get {
                return this.TemplatesField;
            }
            set {
                this.TemplatesField = value;
            }
        }
    }
}
