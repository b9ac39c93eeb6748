using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AdminUser", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class AdminUser : AggregateRootEntity
    {
        [OptionalField]
        private string EmailAddressField;
        [OptionalField]
        private bool IsDisabledField;
        [OptionalField]
        private bool IsSupportOnlyField;
        [OptionalField]
        private bool MustChangePasswordField;
        [OptionalField]
        private PersonName NameField;
        [OptionalField]
        private bool NeverExpirePasswordField;
        [OptionalField]
        private Guid? BelbemexOneGuidField;
        [OptionalField]
        private long? PartnerEntityKeyField;
        [OptionalField]
        private string Partner_Permissions_PartnerPermissionsField;
        [OptionalField]
        private string PasswordField;
        [OptionalField]
        private bool SuppressNewUserEmailField;
        [OptionalField]
        private string UserType_TypeField;

        [DataMember]
        public string EmailAddress
        {
            get => EmailAddressField;
            set => EmailAddressField = value;
        }

        [DataMember]
        public bool IsDisabled
        {
            get => IsDisabledField;
            set => IsDisabledField = value;
        }

        [DataMember]
        public bool IsSupportOnly
        {
            get => IsSupportOnlyField;
            set => IsSupportOnlyField = value;
        }

        [DataMember]
        public bool MustChangePassword
        {
            get => MustChangePasswordField;
            set => MustChangePasswordField = value;
        }

        [DataMember]
        public PersonName Name
        {
            get => NameField;
            set => NameField = value;
        }

        [DataMember]
        public bool NeverExpirePassword
        {
            get => NeverExpirePasswordField;
            set => NeverExpirePasswordField = value;
        }

        [DataMember]
        public Guid? BelbemexOneGuid
        {
            get => BelbemexOneGuidField;
            set => BelbemexOneGuidField = value;
        }

        [DataMember]
        public long? PartnerEntityKey
        {
            get => PartnerEntityKeyField;
            set => PartnerEntityKeyField = value;
        }

        [DataMember]
        public string Partner_Permissions_PartnerPermissions
        {
            get => Partner_Permissions_PartnerPermissionsField;
            set => Partner_Permissions_PartnerPermissionsField = value;
        }

        [DataMember]
        public string Password
        {
            get => PasswordField;
            set => PasswordField = value;
        }

        [DataMember]
        public bool SuppressNewUserEmail
        {
            get => SuppressNewUserEmailField;
            set => SuppressNewUserEmailField = value;
        }

        [DataMember]
        public string UserType_Type
        {
            get => UserType_TypeField;
            set => UserType_TypeField = value;
        }

        public bool IsServiceUser => Type == UserType.ServiceUser;
        [DataMember]
        public Partner.Permissions PartnerPermissions
        {
            get
            {
                var parsed = Enum.TryParse(Partner_Permissions_PartnerPermissions, out Partner.Permissions p);
                return parsed ? p : new Partner.Permissions();
            } 
            set => Partner_Permissions_PartnerPermissions = value.ToString();
        }
        [DataMember]
        public UserType Type
        {
            get
            {
                Enum.TryParse(UserType_Type, out UserType type);
                return type;
            }
            set => UserType_Type = value.ToString();
        }
    }
}
