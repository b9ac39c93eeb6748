using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "J1587ParameterIdentifier", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class J1587ParameterIdentifier : DataTransferObject
    {
        
        [OptionalField()]
        private int CodeField;
        
        [OptionalField()]
        private string DescriptionField;

        [DataMember()]
        public int Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }

        [DataMember()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
    }
}
