using Fenrario.Apex.Client.Common.Core.Resources;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "UserClientApplicationVersion", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class UserClientApplicationVersion : AggregateRootEntity
    {
        [OptionalField]
        private bool? AllowPriorApplicationVersionField;
        [OptionalField]
        private long ClientApplicationEntityKeyField;
        [OptionalField]
        private bool? ClientVersionOutOfDateField;
        [OptionalField]
        private bool? CultureVersionOutOfDateField;
        [OptionalField]
        private long CustomerEntityKeyField;
        [OptionalField]
        private DateTime LastLoginTimeField;
        [OptionalField]
        private string LatestApplicationVersionField;
        [OptionalField]
        private string LatestCultureVersionField;
        [OptionalField]
        private string MinimumApplicationVersionField;
        [OptionalField]
        private string UserApplicationVersionField;
        [OptionalField]
        private string UserCultureVersionField;
        [OptionalField]
        private long UserCustomerLinkEntityKeyField;
        [OptionalField]
        private string UserEmailAddressField;
        [OptionalField]
        private string UserLoginResultCode_LastLoginResultCodeField;
        [OptionalField]
        private PersonName UserNameField;

        public UserClientApplicationVersion()
        {
        }

        [DataMember]
        public bool? AllowPriorApplicationVersion
        {
            get { return AllowPriorApplicationVersionField; }
            set { AllowPriorApplicationVersionField = value; }
        }

        [DataMember]
        public long ClientApplicationEntityKey
        {
            get { return ClientApplicationEntityKeyField; }
            set { ClientApplicationEntityKeyField = value; }
        }

        [DataMember]
        public bool? ClientVersionOutOfDate
        {
            get { return ClientVersionOutOfDateField; }
            set { ClientVersionOutOfDateField = value; }
        }

        [DataMember]
        public bool? CultureVersionOutOfDate
        {
            get { return CultureVersionOutOfDateField; }
            set { CultureVersionOutOfDateField = value; }
        }

        [DataMember]
        public long CustomerEntityKey
        {
            get { return CustomerEntityKeyField; }
            set { CustomerEntityKeyField = value; }
        }

        [DataMember]
        public DateTime LastLoginTime
        {
            get { return LastLoginTimeField; }
            set { LastLoginTimeField = value; }
        }

        [DataMember]
        public string LatestApplicationVersion
        {
            get { return LatestApplicationVersionField; }
            set { LatestApplicationVersionField = value; }
        }

        [DataMember]
        public string LatestCultureVersion
        {
            get { return LatestCultureVersionField; }
            set { LatestCultureVersionField = value; }
        }

        [DataMember]
        public string MinimumApplicationVersion
        {
            get { return MinimumApplicationVersionField; }
            set { MinimumApplicationVersionField = value; }
        }

        [DataMember]
        public string UserApplicationVersion
        {
            get { return UserApplicationVersionField; }
            set { UserApplicationVersionField = value; }
        }

        [DataMember]
        public string UserCultureVersion
        {
            get { return UserCultureVersionField; }
            set { UserCultureVersionField = value; }
        }

        [DataMember]
        public long UserCustomerLinkEntityKey
        {
            get { return UserCustomerLinkEntityKeyField; }
            set { UserCustomerLinkEntityKeyField = value; }
        }

        [DataMember]
        public string UserEmailAddress
        {
            get { return UserEmailAddressField; }
            set { UserEmailAddressField = value; }
        }

        [DataMember]
        public string UserLoginResultCode_LastLoginResultCode
        {
            get { return UserLoginResultCode_LastLoginResultCodeField; }
            set { UserLoginResultCode_LastLoginResultCodeField = value; }
        }

        [DataMember]
        public PersonName UserName
        {
            get { return UserNameField; }
            set { UserNameField = value; }
        }

        [DataMember]
        public UserLoginResultCode LastLoginResultCode
        {
            get
            {
                UserLoginResultCode returnCode;
                Enum.TryParse(UserLoginResultCode_LastLoginResultCode, out returnCode);
                return returnCode;
            }
            set
            {
                UserLoginResultCode_LastLoginResultCode = value.ToString();
            }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "UserClientApplicationVersion.UserLoginResultCode", Namespace = "http://fenrario.example/apex/DataContracts/")]
        public enum UserLoginResultCode
        {
            [EnumMember]
            Unset = 0,
            [EnumMember]
            LoginFailedUnknownReason = 1,
            [EnumMember]
            LoginFailedVersionOutOfDate = 2,
            [EnumMember]
            LoginFailedAuthenticationFailure = 3,
            [EnumMember]
            LoginSucceededLatestVersion = 4,
            [EnumMember]
            LoginSucceededBackwardsCompatibility = 5,
            [EnumMember]
            LoginFailedVehicleLicenseComplianceViolation = 6,
            [EnumMember]
            LoginFailedLicenseViolation = 7,
        }
    }
}
