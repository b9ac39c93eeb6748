namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerAlertAssignmentResult", Namespace="http://vendor.example/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class WorkerAlertAssignmentResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkerAlertAssignment[] WorkerAlertAssignmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] WorkerAlertsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkerAlertAssignment[] WorkerAlertAssignments {
            get {
                return this.WorkerAlertAssignmentsField;
            }
            set {
                this.WorkerAlertAssignmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] WorkerAlerts {
            get {
                return this.WorkerAlertsField;
            }
            set {
                this.WorkerAlertsField = value;
            }
        }
    }
}
