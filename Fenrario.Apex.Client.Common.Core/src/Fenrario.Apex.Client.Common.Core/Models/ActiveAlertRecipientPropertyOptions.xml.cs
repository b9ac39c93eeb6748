namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertRecipientPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ActiveAlertRecipientPropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AuthenticationLinkLastSentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CountryISO2AbbrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CultureNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailVerificationRequestLastSentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailVerifiedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoginProviderKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoginProvider_LoginProviderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideUserPreferencesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PhoneNumberVerificationRequestLastSentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PhoneNumberVerifiedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SessionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthenticationLinkLastSentTime {
            get {
                return this.AuthenticationLinkLastSentTimeField;
            }
            set {
                this.AuthenticationLinkLastSentTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CountryISO2Abbr {
            get {
                return this.CountryISO2AbbrField;
            }
            set {
                this.CountryISO2AbbrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CultureName {
            get {
                return this.CultureNameField;
            }
            set {
                this.CultureNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                this.EmailAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailVerificationRequestLastSentTime {
            get {
                return this.EmailVerificationRequestLastSentTimeField;
            }
            set {
                this.EmailVerificationRequestLastSentTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailVerifiedTime {
            get {
                return this.EmailVerifiedTimeField;
            }
            set {
                this.EmailVerifiedTimeField = value;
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
        public bool LoginProviderKey {
            get {
                return this.LoginProviderKeyField;
            }
            set {
                this.LoginProviderKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoginProvider_LoginProvider {
            get {
                return this.LoginProvider_LoginProviderField;
            }
            set {
                this.LoginProvider_LoginProviderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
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
        public bool PhoneNumber {
            get {
                return this.PhoneNumberField;
            }
            set {
                this.PhoneNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PhoneNumberVerificationRequestLastSentTime {
            get {
                return this.PhoneNumberVerificationRequestLastSentTimeField;
            }
            set {
                this.PhoneNumberVerificationRequestLastSentTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PhoneNumberVerifiedTime {
            get {
                return this.PhoneNumberVerifiedTimeField;
            }
            set {
                this.PhoneNumberVerifiedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionDescription {
            get {
                return this.PrimaryRegionDescriptionField;
            }
            set {
                this.PrimaryRegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionEntityKey {
            get {
                return this.PrimaryRegionEntityKeyField;
            }
            set {
                this.PrimaryRegionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionIdentifier {
            get {
                return this.PrimaryRegionIdentifierField;
            }
            set {
                this.PrimaryRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                this.SessionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoginProvider {
            get {
                return this.LoginProvider_LoginProviderField;
            }
            set {
                this.LoginProvider_LoginProviderField = value;
            }
        }
    }
}
