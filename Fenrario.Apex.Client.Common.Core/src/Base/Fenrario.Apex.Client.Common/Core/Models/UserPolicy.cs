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
    [DataContract(Name = "UserPolicy", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class UserPolicy : DataTransferObject
    {
        [OptionalField]
        private bool InvalidLoginLockoutEnabledField;
        [OptionalField]
        private short InvalidLoginsBeforeLockoutField;
        [OptionalField]
        private short SuperUserLockoutMinutesField;

        [DataMember]
        public bool InvalidLoginLockoutEnabled
        {
            get => InvalidLoginLockoutEnabledField;
            set => InvalidLoginLockoutEnabledField = value;
        }

        [DataMember]
        public short InvalidLoginsBeforeLockout
        {
            get => InvalidLoginsBeforeLockoutField;
            set => InvalidLoginsBeforeLockoutField = value;
        }

        [DataMember]
        public short SuperUserLockoutMinutes
        {
            get => SuperUserLockoutMinutesField;
            set => SuperUserLockoutMinutesField = value;
        }
    }
}
