using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderClassifiedServiceWindowDetailPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class OrderClassifiedServiceWindowDetailPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ForceSaveField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OrderClassDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool OrderClassIdentifierField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceSave
        {
            get
            {
                return ForceSaveField;
            }
            set
            {
                ForceSaveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClassDescription
        {
            get
            {
                return OrderClassDescriptionField;
            }
            set
            {
                OrderClassDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClassEntityKey
        {
            get
            {
                return OrderClassEntityKeyField;
            }
            set
            {
                OrderClassEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClassIdentifier
        {
            get
            {
                return OrderClassIdentifierField;
            }
            set
            {
                OrderClassIdentifierField = value;
            }
        }
    }
}
