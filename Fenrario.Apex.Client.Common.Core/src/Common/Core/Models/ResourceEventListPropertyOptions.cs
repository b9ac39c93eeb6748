using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class ResourceEventListPropertyOptions : PropertyOptions
    {
        [OptionalField()]
        bool BytesField;

        [OptionalField()]
        bool EventsField;

        [DataMember()]
        public bool Bytes
        {
            get
            {
                return BytesField;
            }
            set
            {
                BytesField = value;
            }
        }
        [DataMember()]
        public bool Events
        {
            get
            {
                return EventsField;
            }
            set
            {
                EventsField = value;
            }
        }
    }
}
