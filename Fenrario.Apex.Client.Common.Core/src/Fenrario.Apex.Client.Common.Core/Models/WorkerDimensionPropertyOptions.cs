namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataC" +
        "ontracts.DataWarehouse")]
    public class WorkerDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreatedInRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAggregateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreatedInRegionIdentifier {
            get {
                return this.CreatedInRegionIdentifierField;
            }
            set {
                this.CreatedInRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAggregate {
            get {
                return this.IsAggregateField;
            }
            set {
                this.IsAggregateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }
    }
}
