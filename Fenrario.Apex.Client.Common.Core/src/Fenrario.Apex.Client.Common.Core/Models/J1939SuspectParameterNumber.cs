namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>A J1939 suspect parameter number with its description.</summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "J1939SuspectParameterNumber", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class J1939SuspectParameterNumber : DataTransferObject
    {
        [OptionalField]
        private int CodeField;

        [OptionalField]
        private string DescriptionField;

        [DataMember]
        public int Code
        {
            get { return CodeField; }
            set { CodeField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        public J1939SuspectParameterNumber()
        {
        }
    }
}
