using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Jurisdiction", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Jurisdiction : DataTransferObject
    {
        [OptionalField]
        private string CountryISO2AbbrField;

        [OptionalField]
        private string NameField;

        [DataMember]
        public string CountryISO2Abbr
        {
            get { return CountryISO2AbbrField; }
            set { CountryISO2AbbrField = value; }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }
    }
}
