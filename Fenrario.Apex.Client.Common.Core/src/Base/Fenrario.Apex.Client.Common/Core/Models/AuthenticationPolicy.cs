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
    [DataContract(Name = "AuthenticationPolicy", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class AuthenticationPolicy : AggregateRootEntity
    {
        [OptionalField]
        private string IdentifierField;
        [OptionalField]
        private PasswordPolicy PasswordField;
        [OptionalField]
        private UserPolicy UserField;

        [DataMember]
        public string Identifier
        {
            get => IdentifierField;
            set => IdentifierField = value;
        }

        [DataMember]
        public PasswordPolicy Password
        {
            get => PasswordField;
            set => PasswordField = value;
        }

        [DataMember]
        public UserPolicy User
        {
            get => UserField;
            set => UserField = value;
        }
    }
}
