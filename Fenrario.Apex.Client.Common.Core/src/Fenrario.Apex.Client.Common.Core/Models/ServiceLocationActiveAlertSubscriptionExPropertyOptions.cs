namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Specifies the options for including properties when retrieving instances of the ServiceLocationActiveAlertSubscriptionEx class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationActiveAlertSubscriptionExPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ServiceLocationActiveAlertSubscriptionExPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ActiveAlertMessageTypeFlags_MessageTypesField;

        [System.Runtime.Serialization.OptionalField()]
        private bool AuthorizedByField;

        [System.Runtime.Serialization.OptionalField()]
        private bool AuthorizedTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private bool BeforeServiceStartTimePeriodField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LastUpdatedByRecipientField;

        [System.Runtime.Serialization.OptionalField()]
        private bool NotificationMethod_NotificationMethodField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OverrideUserPreferencesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientTypeEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientTypeIdentifierField;
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the ActiveAlertMessageTypeFlags_MessageTypes for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveAlertMessageTypeFlags_MessageTypes {
            get {
                return this.ActiveAlertMessageTypeFlags_MessageTypesField;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageTypesField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the AuthorizedBy for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthorizedBy {
            get {
                return this.AuthorizedByField;
            }
            set {
                this.AuthorizedByField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the AuthorizedTime for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthorizedTime {
            get {
                return this.AuthorizedTimeField;
            }
            set {
                this.AuthorizedTimeField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the BeforeServiceStartTimePeriod for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BeforeServiceStartTimePeriod {
            get {
                return this.BeforeServiceStartTimePeriodField;
            }
            set {
                this.BeforeServiceStartTimePeriodField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the LastUpdatedByRecipient for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastUpdatedByRecipient {
            get {
                return this.LastUpdatedByRecipientField;
            }
            set {
                this.LastUpdatedByRecipientField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the NotificationMethod_NotificationMethod for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationMethod_NotificationMethod {
            get {
                return this.NotificationMethod_NotificationMethodField;
            }
            set {
                this.NotificationMethod_NotificationMethodField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the OverrideUserPreferences for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideUserPreferences {
            get {
                return this.OverrideUserPreferencesField;
            }
            set {
                this.OverrideUserPreferencesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientEntityKey for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientEntityKey {
            get {
                return this.RecipientEntityKeyField;
            }
            set {
                this.RecipientEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientIdentifier for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientIdentifier {
            get {
                return this.RecipientIdentifierField;
            }
            set {
                this.RecipientIdentifierField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientTypeDescription for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientTypeDescription {
            get {
                return this.RecipientTypeDescriptionField;
            }
            set {
                this.RecipientTypeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientTypeEntityKey for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientTypeEntityKey {
            get {
                return this.RecipientTypeEntityKeyField;
            }
            set {
                this.RecipientTypeEntityKeyField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientTypeIdentifier for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientTypeIdentifier {
            get {
                return this.RecipientTypeIdentifierField;
            }
            set {
                this.RecipientTypeIdentifierField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the MessageTypes for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MessageTypes {
            get {
                return this.ActiveAlertMessageTypeFlags_MessageTypes;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageTypes = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the NotificationMethod for instances of the Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionEx class.
        /// </summary>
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
