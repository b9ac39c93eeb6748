using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="RouteTemplateWorkerPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class RouteTemplateWorkerPropertyOptions : DomainEntityPropertyOptions
    {
        [OptionalField()]
        private bool IndexField;
        
        [OptionalField()]
        private bool WorkerEntityKeyField;
        
        [OptionalField()]
        private bool WorkerIdentifierField;
        
        [OptionalField()]
        private bool WorkerNameField;
        
        [DataMember()]
        public bool Index
        {
            get
            {
                return this.IndexField;
            }
            set
            {
                this.IndexField = value;
            }
        }
        
        [DataMember()]
        public bool WorkerEntityKey
        {
            get
            {
                return this.WorkerEntityKeyField;
            }
            set
            {
                this.WorkerEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool WorkerIdentifier
        {
            get
            {
                return this.WorkerIdentifierField;
            }
            set
            {
                this.WorkerIdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool WorkerName
        {
            get
            {
                return this.WorkerNameField;
            }
            set
            {
                this.WorkerNameField = value;
            }
        }
    }
}
