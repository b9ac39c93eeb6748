namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationActiveAlertSubscriptionEx", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ServiceLocationActiveAlertSubscriptionEx : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveAlertMessageTypeFlags_MessageTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuthorizedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AuthorizedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan BeforeServiceStartTimePeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastUpdatedByRecipientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotificationMethod_NotificationMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideUserPreferencesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RecipientEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecipientIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecipientTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RecipientTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecipientTypeIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveAlertMessageTypeFlags_MessageTypes {
            get {
                return this.ActiveAlertMessageTypeFlags_MessageTypesField;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthorizedBy {
            get {
                return this.AuthorizedByField;
            }
            set {
                this.AuthorizedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AuthorizedTime {
            get {
                return this.AuthorizedTimeField;
            }
            set {
                this.AuthorizedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan BeforeServiceStartTimePeriod {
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
        public string NotificationMethod_NotificationMethod {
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
        public long RecipientEntityKey {
            get {
                return this.RecipientEntityKeyField;
            }
            set {
                this.RecipientEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecipientIdentifier {
            get {
                return this.RecipientIdentifierField;
            }
            set {
                this.RecipientIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecipientTypeDescription {
            get {
                return this.RecipientTypeDescriptionField;
            }
            set {
                this.RecipientTypeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RecipientTypeEntityKey {
            get {
                return this.RecipientTypeEntityKeyField;
            }
            set {
                this.RecipientTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecipientTypeIdentifier {
            get {
                return this.RecipientTypeIdentifierField;
            }
            set {
                this.RecipientTypeIdentifierField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ActiveAlertMessageTypeFlags MessageTypes {
            get {
                ActiveAlertMessageTypeFlags messageType;
                System.Enum.TryParse<ActiveAlertMessageTypeFlags>(this.ActiveAlertMessageTypeFlags_MessageTypes, out messageType);
                return messageType;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageTypes = value.ToString();
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationMethod NotificationMethod {
            get {
                NotificationMethod notificationMethod;
                System.Enum.TryParse<NotificationMethod>(this.NotificationMethod_NotificationMethod, out notificationMethod);
                return notificationMethod;
            }
            set {
                this.NotificationMethod_NotificationMethod = value.ToString();
            }
        }
    }
}
