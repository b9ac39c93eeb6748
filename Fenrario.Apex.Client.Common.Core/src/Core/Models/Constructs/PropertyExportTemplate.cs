using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PropertyExportTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class PropertyExportTemplate : PropertyTransferTemplate
    {
        [OptionalField]
        private bool RightJustifiedField;

        [DataMember]
        public bool RightJustified
        {
            get { return RightJustifiedField; }
            set { RightJustifiedField = value; }
        }
    }
}
