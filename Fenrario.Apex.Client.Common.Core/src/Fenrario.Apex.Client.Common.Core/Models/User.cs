#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using System.Windows.Controls;
    using System.Globalization;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using Fenrario.Apex.Client.Common.Core.Tools;
    
    
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class User : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDeletableInUseEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnhancedMessagingEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnhancedMessagingUserIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FederatedDomainHintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GP2ObjectIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] GroupEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short InvalidLoginCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLockedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOpportunitySubscriberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSingleSignOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastLoginTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MustChangePasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonName NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NeverExpirePasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> BelbemexOneGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BelbemexOneSystem_BelbemexOneSystemOfOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UserRoleAssignment[] RoleAssignmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UserSettings SettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] SharingUserGroupEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SingleSignOnModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuppressNewUserEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserType_TypeField;

        private bool _measurementOptionsChanged = false;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                this.EmailAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnhancedMessagingEnabled {
            get {
                return this.EnhancedMessagingEnabledField;
            }
            set {
                this.EnhancedMessagingEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnhancedMessagingUserId {
            get {
                return this.EnhancedMessagingUserIdField;
            }
            set {
                this.EnhancedMessagingUserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FederatedDomainHint {
            get {
                return this.FederatedDomainHintField;
            }
            set {
                this.FederatedDomainHintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GP2ObjectId {
            get {
                return this.GP2ObjectIdField;
            }
            set {
                this.GP2ObjectIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] GroupEntityKeys {
            get {
                return this.GroupEntityKeysField;
            }
            set {
                this.GroupEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short InvalidLoginCount {
            get {
                return this.InvalidLoginCountField;
            }
            set {
                this.InvalidLoginCountField = value;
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
        public bool IsDisabled {
            get {
                return this.IsDisabledField;
            }
            set {
                this.IsDisabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLocked {
            get {
                return this.IsLockedField;
            }
            set {
                this.IsLockedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOpportunitySubscriber {
            get {
                return this.IsOpportunitySubscriberField;
            }
            set {
                this.IsOpportunitySubscriberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSingleSignOn {
            get {
                return this.IsSingleSignOnField;
            }
            set {
                this.IsSingleSignOnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastLoginTime {
            get {
                return this.LastLoginTimeField;
            }
            set {
                this.LastLoginTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MustChangePassword {
            get {
                return this.MustChangePasswordField;
            }
            set {
                this.MustChangePasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeverExpirePassword {
            get {
                return this.NeverExpirePasswordField;
            }
            set {
                this.NeverExpirePasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> BelbemexOneGuid {
            get {
                return this.BelbemexOneGuidField;
            }
            set {
                this.BelbemexOneGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BelbemexOneSystem BelbemexOneSystemOfOrigin {
            get {
                BelbemexOneSystem x;
                System.Enum.TryParse<BelbemexOneSystem>(BelbemexOneSystem_BelbemexOneSystemOfOrigin, out x);
                return x;
            }
            set {
                BelbemexOneSystem_BelbemexOneSystemOfOrigin = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BelbemexOneSystem_BelbemexOneSystemOfOrigin {
            get {
                return this.BelbemexOneSystem_BelbemexOneSystemOfOriginField;
            }
            set {
                this.BelbemexOneSystem_BelbemexOneSystemOfOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserRoleAssignment[] RoleAssignments {
            get {
                return this.RoleAssignmentsField;
            }
            set {
                this.RoleAssignmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserSettings Settings {
            get {
                return this.SettingsField;
            }
            set {
                this.SettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] SharingUserGroupEntityKeys {
            get {
                return this.SharingUserGroupEntityKeysField;
            }
            set {
                this.SharingUserGroupEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SingleSignOnMode {
            get {
                return this.SingleSignOnModeField;
            }
            set {
                this.SingleSignOnModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SuppressNewUserEmail {
            get {
                return this.SuppressNewUserEmailField;
            }
            set {
                this.SuppressNewUserEmailField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserType_Type {
            get {
                return this.UserType_TypeField;
            }
            set {
                this.UserType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserType Type {
            get {
                UserType x;
                System.Enum.TryParse<UserType>(UserType_Type, out x);
                return x;
            }
            set {
                UserType_Type = value.ToString();
            }
        }

        public override string ToString() {
            return EntityDescriber.Describe(this, false);
        }

        // all BOs should have an Identifier property that represents some unique id (or name) that appears in the UI
        public string Identifier {
            get {
                return this.EmailAddress;
            }
        }

        // In order to facilitates generic lookups in the UI, the Description property is an alias to Name
        public string Description {
            get {
                if (this.Name == null || String.IsNullOrEmpty(this.Name.ToString()))
                    return string.Empty;

                return this.Name.ToString();
            }
        }

        public bool IsWebServiceIntegrationUser {
            get { return this.Type == UserType.ServiceUser; }
        }

        public bool MeasurementOptionsChanged {
            get => _measurementOptionsChanged;
            set => _measurementOptionsChanged = value;
        }

        #region Entity Type Attributes

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.UserEntityTitlePlural,
            TitleSingular = ProjectResources.UserEntityTitleSingular,
            IconImageSmall = ProjectResources.UserIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Administration,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true,
            IsSmartSearchable = true,
            IsUndeleteSupported = false
        };

        #region Validators

        public static EmailAddressValidationRule EmailAddressValidator = new EmailAddressValidationRule
        {
            MaxLength = 128,
            Required = true,
            ValidatedProperty = ProjectResources.EmailAddressCaption
        };

        public static StringValidationRule NameFirstValidator = new UserNameValidationRule
        {
            MaxLength = 128,
            ComplianceMaxLength = 29,
            ValidatedProperty = ProjectResources.FirstNameCaption,
        };

        public static StringValidationRule ComplianceNameFirstValidator = new UserNameValidationRule
        {
            MaxLength = 128,
            ComplianceMaxLength = 29,
            Required = true,
            ValidatedProperty = ProjectResources.FirstNameCaption,
        };

        public static StringValidationRule NameLastValidator = new UserNameValidationRule
        {
            MaxLength = 128,
            ComplianceMaxLength = 29,
            ValidatedProperty = ProjectResources.LastNameCaption,
        };

        public static StringValidationRule ComplianceNameLastValidator = new UserNameValidationRule
        {
            MaxLength = 128,
            ComplianceMaxLength = 29,
            Required = true,
            ValidatedProperty = ProjectResources.LastNameCaption,
        };

        public static StringValidationRule NameMiddleValidator = new StringValidationRule
        {
            MaxLength = 128
        };

        public static StringValidationRule PasswordValidator = new StringValidationRule
        {
            Required = true,
            ValidatedProperty = ProjectResources.PasswordCaption
        };

        public static EmailAddressValidationRule IdentifierValidator = EmailAddressValidator;
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        class UserNameValidationRule : StringValidationRule {
            public int ComplianceMaxLength
            {
                get;
                set;
            }

            public override string Expression
            {
                get
                {
                    if( UserPermissions.HasCompliance )
                    {
                        int minLength = 0;
                        return string.Format(@"[a-zA-Z0-9][a-zA-Z0-9 \.\'\-]{{{0},{1}}}", minLength, ComplianceMaxLength);
                    }
                    return base.Expression;
                }
            }

            public override ValidationResult Validate(object value, CultureInfo cultureInfo)
            {
                if (this.Required && String.IsNullOrEmpty(value as string))
                {
                    var message = string.Format(ProjectResources.CannotBeEmpty, this.ValidatedProperty);
                    return new ValidationResult(false, message);
                }
                return new ValidationResult(true, null);
            }
        }

        #endregion

        #endregion
    }
}
#pragma warning restore 1591
