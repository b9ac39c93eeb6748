#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationActiveAlertSubscriptionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ServiceLocationActiveAlertSubscriptionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveAlertMessageTypeFlags_MessageTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AuthorizedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AuthorizedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BeforeServiceStartTimePeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastUpdatedByRecipientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotificationMethod_NotificationMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideUserPreferencesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RecipientTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RecipientsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveAlertMessageTypeFlags_MessageTypes {
            get {
                return this.ActiveAlertMessageTypeFlags_MessageTypesField;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthorizedBy {
            get {
                return this.AuthorizedByField;
            }
            set {
                this.AuthorizedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthorizedTime {
            get {
                return this.AuthorizedTimeField;
            }
            set {
                this.AuthorizedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BeforeServiceStartTimePeriod {
            get {
                return this.BeforeServiceStartTimePeriodField;
            }
            set {
                this.BeforeServiceStartTimePeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastUpdatedByRecipient {
            get {
                return this.LastUpdatedByRecipientField;
            }
            set {
                this.LastUpdatedByRecipientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationMethod_NotificationMethod {
            get {
                return this.NotificationMethod_NotificationMethodField;
            }
            set {
                this.NotificationMethod_NotificationMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideUserPreferences {
            get {
                return this.OverrideUserPreferencesField;
            }
            set {
                this.OverrideUserPreferencesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientTypeEntityKey {
            get {
                return this.RecipientTypeEntityKeyField;
            }
            set {
                this.RecipientTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Recipients {
            get {
                return this.RecipientsField;
            }
            set {
                this.RecipientsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MessageTypes {
            get {
                return this.ActiveAlertMessageTypeFlags_MessageTypes;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageTypes = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationMethod {
            get {
                return this.NotificationMethod_NotificationMethod;
            }
            set {
                this.NotificationMethod_NotificationMethod = value;
            }
        }
    }
}

#pragma warning restore 1591
