namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationActiveAlertSubscription", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ServiceLocationActiveAlertSubscription : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {
        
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
        private long RecipientTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecipientsField;
        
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
        public long RecipientTypeEntityKey {
            get {
                return this.RecipientTypeEntityKeyField;
            }
            set {
                this.RecipientTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipients {
            get {
                return this.RecipientsField;
            }
            set {
                this.RecipientsField = value;
            }
        }
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientType RecipientType {
            get {
                return Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientType>(this.RecipientTypeEntityKey, false, false);
            }
            set {
                this.RecipientTypeEntityKey = value.EntityKey;
                this.RaisePropertyChanged("RecipientType");
            }
        }
        public int MinutesBeforeServiceStartTime {
            get {
                return ((int)(this.BeforeServiceStartTimePeriod.TotalMinutes));
            }
            set {
                this.BeforeServiceStartTimePeriod = System.TimeSpan.FromMinutes(value);
            }
        }
        public string LocalizedNotificationMethod {
            get {
                return Fenrario.Apex.Client.Common.Core.Models.NotificationMethodExtensions.ToLocalizedString(this.NotificationMethod);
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

        public static Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule RecipientTypeValidator = new Fenrario.Apex.Client.Common.Core.Validation.RequiredValidationRule {
            Required = true,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RecipientTypeTitle
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule RecipientValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule {
            Required = true,
            AllowSpaces = false,
            MaxLength = 128,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RecipientTitle
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.EmailAddressValidationRule RecipientEmailValidator = new Fenrario.Apex.Client.Common.Core.Validation.EmailAddressValidationRule {
            MaxLength = 128,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RecipientTitle
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.PhoneNumberValidationRule RecipientPhoneNumberValidator = new Fenrario.Apex.Client.Common.Core.Validation.PhoneNumberValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.RecipientTitle
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule MinutesBeforeServiceStartTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule {
            MinValue = new System.Nullable<int>(1),
            MaxValue = new System.Nullable<int>(60),
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.MinutesBeforeServiceStartTimeTitle
        };
    }
}
