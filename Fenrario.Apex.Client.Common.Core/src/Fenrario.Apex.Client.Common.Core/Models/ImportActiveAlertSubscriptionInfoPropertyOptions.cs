namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Specifies the options for including properties when retrieving instances of the ImportActiveAlertSubscriptionInfo class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportActiveAlertSubscriptionInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ImportActiveAlertSubscriptionInfoPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool BeforeServiceStartTimePeriodField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NotificationMethod_NotificationMethodField;

        [System.Runtime.Serialization.OptionalField()]
        private bool OverrideUserPreferencesField;

        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientContactInfoField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientCultureField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientFirstNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientIdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientLastNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientPrimaryRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RecipientTypeEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SendArrivedMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SendCancelledMessageField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SendInitialETAMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SendMissedServiceWindowMessageField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SendRescheduledMessageField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SendScheduledMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SendServicedMessageField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SendUnserviceableMessageField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SendUpdatedETAMessageField;

        [System.Runtime.Serialization.OptionalField()]
        private bool ServiceLocationEntityKeyField;
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the BeforeServiceStartTimePeriod for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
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
        /// Gets or sets a value that indicates whether to include the NotificationMethod_NotificationMethod for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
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
        /// Gets or sets a value that indicates whether to include the OverrideUserPreferences for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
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
        /// Gets or sets a value that indicates whether to include the RecipientContactInfo for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientContactInfo {
            get {
                return this.RecipientContactInfoField;
            }
            set {
                this.RecipientContactInfoField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientCulture for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientCulture {
            get {
                return this.RecipientCultureField;
            }
            set {
                this.RecipientCultureField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientFirstName for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientFirstName {
            get {
                return this.RecipientFirstNameField;
            }
            set {
                this.RecipientFirstNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientIdentifier for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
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
        /// Gets or sets a value that indicates whether to include the RecipientLastName for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientLastName {
            get {
                return this.RecipientLastNameField;
            }
            set {
                this.RecipientLastNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientPrimaryRegionIdentifier for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecipientPrimaryRegionIdentifier {
            get {
                return this.RecipientPrimaryRegionIdentifierField;
            }
            set {
                this.RecipientPrimaryRegionIdentifierField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the RecipientTypeEntityKey for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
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
        /// Gets or sets a value that indicates whether to include the SendArrivedMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendArrivedMessage {
            get {
                return this.SendArrivedMessageField;
            }
            set {
                this.SendArrivedMessageField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the SendCancelledMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendCancelledMessage {
            get {
                return this.SendCancelledMessageField;
            }
            set {
                this.SendCancelledMessageField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the SendInitialETAMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendInitialETAMessage {
            get {
                return this.SendInitialETAMessageField;
            }
            set {
                this.SendInitialETAMessageField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the SendMissedServiceWindowMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendMissedServiceWindowMessage {
            get {
                return this.SendMissedServiceWindowMessageField;
            }
            set {
                this.SendMissedServiceWindowMessageField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the SendRescheduledMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendRescheduledMessage {
            get {
                return this.SendRescheduledMessageField;
            }
            set {
                this.SendRescheduledMessageField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the SendScheduledMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendScheduledMessage {
            get {
                return this.SendScheduledMessageField;
            }
            set {
                this.SendScheduledMessageField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the SendServicedMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendServicedMessage {
            get {
                return this.SendServicedMessageField;
            }
            set {
                this.SendServicedMessageField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value that indicates whether to include the SendUnserviceableMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendUnserviceableMessage {
            get {
                return this.SendUnserviceableMessageField;
            }
            set {
                this.SendUnserviceableMessageField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the SendUpdatedETAMessage for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendUpdatedETAMessage {
            get {
                return this.SendUpdatedETAMessageField;
            }
            set {
                this.SendUpdatedETAMessageField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the ServiceLocationEntityKey for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationEntityKey {
            get {
                return this.ServiceLocationEntityKeyField;
            }
            set {
                this.ServiceLocationEntityKeyField = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to include the NotificationMethod for instances of the Fenrario.Apex.Client.Common.Core.Models.ImportActiveAlertSubscriptionInfo class.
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
