using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PriorityAlertParameter", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class PriorityAlertParameter : AlertParameter
    {
        [OptionalField]
        private int ValueField;

        /// <summary>
        /// Default constructor        
        /// </summary>
        public PriorityAlertParameter()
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
