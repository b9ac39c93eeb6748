using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionExRecipientDetailsPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ResourceExceptionExRecipientDetailsPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool RegionEntityKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepotEntityKey
        {
            get
            {
                return DepotEntityKeyField;
            }
            set
            {
                DepotEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return IdentifierField;
            }
            set
            {
                IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name
        {
            get
            {
                return NameField;
            }
            set
            {
                NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionEntityKey
        {
            get
            {
                return RegionEntityKeyField;
            }
            set
            {
                RegionEntityKeyField = value;
            }
        }
    }
}
