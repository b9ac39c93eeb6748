#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The type is marked both for binary serialization and for data contract serialization under
    /// the given name and namespace. Changing that name or namespace changes the serialized form,
    /// so both ends must agree on it. DebuggerStepThrough makes the debugger step over these simple
    /// accessors instead of stopping in them.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertRecipient", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ActiveAlertRecipient : BusinessUnitBasedAggregateRootEntity, Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        /// <summary>
        /// OptionalField lets binary deserialization accept a stream that lacks this field and
        /// leave it at its default. The same holds for every backing field below, so a missing date
        /// stays null and a missing string stays null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> AuthenticationLinkLastSentTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryISO2AbbrField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CultureNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;
        
        /// <summary>
        /// Null in this and the other nullable time fields is the default when nothing was set or
        /// the payload omitted the value. Nothing here normalizes the DateTime Kind, so a value
        /// keeps whatever Kind it was given.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EmailVerificationRequestLastSentTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EmailVerifiedTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginProviderKeyField;
        
        /// <summary>
        /// Holds the login provider as text, and the LoginProvider property below reads and writes
        /// this same field. Text set here that is not an enum name or number is kept, but it reads
        /// back through LoginProvider as the enum's zero value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginProvider_LoginProviderField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName NameField;
        
        /// <summary>
        /// As a plain bool this field cannot record "not supplied", so a payload that omits it
        /// yields false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideUserPreferencesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PhoneNumberVerificationRequestLastSentTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PhoneNumberVerifiedTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryRegionDescriptionField;
        
        /// <summary>
        /// Null means no key was supplied. The matching identifier and description strings are
        /// stored separately, and nothing here keeps them consistent with the key.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> PrimaryRegionEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryRegionIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<global::System.Guid> SessionIdField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> WorkerEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerIdentifierField;
        
        /// <summary>
        /// Delegates to the shared EntityDescriber helper with false as its second argument, so the
        /// printed form depends on that helper and not on any logic in this class.
        /// </summary>
        public override string ToString()
        {
            return Fenrario.Apex.Client.Common.Core.Tools.EntityDescriber.Describe(this, false);
        }
        
        /// <summary>
        /// Each data member property below passes straight through to its backing field with no
        /// validation, trimming or change notification. The data contract serializer also reads and
        /// writes through these accessors, so any logic added to them would run during
        /// deserialization too.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> AuthenticationLinkLastSentTime {
            get {
                return this.AuthenticationLinkLastSentTimeField;
            }
            set {
                this.AuthenticationLinkLastSentTimeField = value;
            }
        }
        
        /// <summary>
        /// Stored as given, with no check that it is two letters or a known country code.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CountryISO2Abbr {
            get {
                return this.CountryISO2AbbrField;
            }
            set {
                this.CountryISO2AbbrField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CultureName {
            get {
                return this.CultureNameField;
            }
            set {
                this.CultureNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                this.EmailAddressField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EmailVerificationRequestLastSentTime {
            get {
                return this.EmailVerificationRequestLastSentTimeField;
            }
            set {
                this.EmailVerificationRequestLastSentTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EmailVerifiedTime {
            get {
                return this.EmailVerifiedTimeField;
            }
            set {
                this.EmailVerifiedTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginProviderKey {
            get {
                return this.LoginProviderKeyField;
            }
            set {
                this.LoginProviderKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginProvider_LoginProvider {
            get {
                return this.LoginProvider_LoginProviderField;
            }
            set {
                this.LoginProvider_LoginProviderField = value;
            }
        }
        
        /// <summary>
        /// the person's name
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideUserPreferences {
            get {
                return this.OverrideUserPreferencesField;
            }
            set {
                this.OverrideUserPreferencesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumber {
            get {
                return this.PhoneNumberField;
            }
            set {
                this.PhoneNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PhoneNumberVerificationRequestLastSentTime {
            get {
                return this.PhoneNumberVerificationRequestLastSentTimeField;
            }
            set {
                this.PhoneNumberVerificationRequestLastSentTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PhoneNumberVerifiedTime {
            get {
                return this.PhoneNumberVerifiedTimeField;
            }
            set {
                this.PhoneNumberVerifiedTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryRegionDescription {
            get {
                return this.PrimaryRegionDescriptionField;
            }
            set {
                this.PrimaryRegionDescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> PrimaryRegionEntityKey {
            get {
                return this.PrimaryRegionEntityKeyField;
            }
            set {
                this.PrimaryRegionEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryRegionIdentifier {
            get {
                return this.PrimaryRegionIdentifierField;
            }
            set {
                this.PrimaryRegionIdentifierField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<global::System.Guid> SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                this.SessionIdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }

        /// <summary>
        /// Translates the string in LoginProvider_LoginProviderField to Models.LoginProvider, and
        /// tranlastes from Models.LoginProvider to string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LoginProvider LoginProvider {
            // The stored text is parsed on every read and not cached, so this view always reflects
            // the current value of LoginProvider_LoginProviderField.
            get {
                LoginProvider state;
                // This overload of TryParse is case-sensitive and also accepts numeric text. For
                // example, "2" converts to the value 2 whether or not a member has that value. The
                // boolean result is ignored.
                System.Enum.TryParse(LoginProvider_LoginProviderField, out state);
                // On null, empty or unrecognized text, TryParse sets state to the enum's zero
                // value, so a missing provider reads back as that value instead of throwing.
                return state;
            }
            set {
                // Stores the member name, which the getter parses back; a value with no named
                // member is stored as its digits and still round-trips. Both this property and
                // LoginProvider_LoginProvider are data members over one field, so whichever one
                // deserialization assigns last determines the value.
                LoginProvider_LoginProviderField = value.ToString();
            }
        }

        #region Metadata

        /// <summary>
        /// Readonly data about this entity.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes =
            new EntityTypeAttributes
            {
                TitlePlural = Resources.ProjectResources.ActiveAlertRecipientEntityTitlePlural,
                TitleSingular = Resources.ProjectResources.ActiveAlertRecipientEntityTitleSingular,
                ImportIconImage = Resources.ProjectResources.ActiveAlertRecipientTypeIconImage,
                IconImageSmall = Resources.ProjectResources.ActiveAlertRecipientTypeIconImage,
                FunctionalGroup = EntityFunctionalGroup.ActiveAlert,
                HasPermissions = true,
                HasImportOptions = false,
                IsCacheable = true,
                HasRelatedEntityDisplaySettings = false,
                HasImportPermission = false
            };
        #pragma warning restore 1591

        #endregion
    }
}
#pragma warning restore 1591
