using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "J1587SubsystemIdentifier", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class J1587SubsystemIdentifier : DataTransferObject
    {
        
        [OptionalField()]
        private int[] ApplicableMessageIdentifierCodesField;
        
        [OptionalField()]
        private bool AppliesToAllMessageIdentifierCodesField;
        
        [OptionalField()]
        private int CodeField;
        
        [OptionalField()]
        private string DescriptionField;

        [DataMember()]
        public int[] ApplicableMessageIdentifierCodes {
            get {
                return this.ApplicableMessageIdentifierCodesField;
            }
            set {
                this.ApplicableMessageIdentifierCodesField = value;
            }
        }

        [DataMember()]
        public bool AppliesToAllMessageIdentifierCodes {
            get {
                return this.AppliesToAllMessageIdentifierCodesField;
            }
            set {
                this.AppliesToAllMessageIdentifierCodesField = value;
            }
        }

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
