namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="PasswordPolicy", Namespace="http://fenrario.com/apex/DataContracts/"), Serializable, DebuggerStepThrough]
    public class PasswordPolicy : DataTransferObject
    {
        [OptionalField]
        private bool AllowUsernameMatchField;
        [OptionalField]
        private bool ExpirationEnabledField;
        [OptionalField]
        private short ExpirationNotificationDaysField;
        [OptionalField]
        private short ExpireAfterDaysField;
        [OptionalField]
        private short HistoryLengthField;
        [OptionalField]
        private short MinimumLengthField;
        [OptionalField]
        private short MinimumLowercaseCharacterCountField;
        [OptionalField]
        private short MinimumNumericCharacterCountField;
        [OptionalField]
        private short MinimumSpecialCharacterCountField;
        [OptionalField]
        private short MinimumUppercaseCharacterCountField;

        [DataMember]
        public bool AllowUsernameMatch
        {
            get
            {
                return this.AllowUsernameMatchField;
            }
            set
            {
                this.AllowUsernameMatchField = value;
            }
        }

        [DataMember]
        public bool ExpirationEnabled
        {
            get
            {
                return this.ExpirationEnabledField;
            }
            set
            {
                this.ExpirationEnabledField = value;
            }
        }

        [DataMember]
        public short ExpirationNotificationDays
        {
            get
            {
                return this.ExpirationNotificationDaysField;
            }
            set
            {
                this.ExpirationNotificationDaysField = value;
            }
        }

        [DataMember]
        public short ExpireAfterDays
        {
            get
            {
                return this.ExpireAfterDaysField;
            }
            set
            {
                this.ExpireAfterDaysField = value;
            }
        }

        [DataMember]
        public short HistoryLength
        {
            get
            {
                return this.HistoryLengthField;
            }
            set
            {
                this.HistoryLengthField = value;
            }
        }

        [DataMember]
        public short MinimumLength
        {
            get
            {
                return this.MinimumLengthField;
            }
            set
            {
                this.MinimumLengthField = value;
            }
        }

        [DataMember]
        public short MinimumLowercaseCharacterCount
        {
            get
            {
                return this.MinimumLowercaseCharacterCountField;
            }
            set
            {
                this.MinimumLowercaseCharacterCountField = value;
            }
        }

        [DataMember]
        public short MinimumNumericCharacterCount
        {
            get
            {
                return this.MinimumNumericCharacterCountField;
            }
            set
            {
                this.MinimumNumericCharacterCountField = value;
            }
        }

        [DataMember]
        public short MinimumSpecialCharacterCount
        {
            get
            {
                return this.MinimumSpecialCharacterCountField;
            }
            set
            {
                this.MinimumSpecialCharacterCountField = value;
            }
        }

        [DataMember]
        public short MinimumUppercaseCharacterCount
        {
            get
            {
                return this.MinimumUppercaseCharacterCountField;
            }
            set
            {
                this.MinimumUppercaseCharacterCountField = value;
            }
        }
    }
}
