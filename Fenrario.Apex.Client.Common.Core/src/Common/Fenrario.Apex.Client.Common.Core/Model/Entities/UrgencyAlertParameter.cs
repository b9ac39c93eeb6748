using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "UrgencyAlertParameter", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class UrgencyAlertParameter : AlertParameter
    {
        [OptionalField]
        private int ValueField;

        /// <summary>
        /// Default constructor        
        /// </summary>
        public UrgencyAlertParameter()
        {
        }

        [DataMember]
        public int Value
        {
            get { return ValueField; }
            set { ValueField = value; }
        }
    }
}
