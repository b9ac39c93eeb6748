namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerAlertAssignment", Namespace="http://vendor.example/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class WorkerAlertAssignment : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long StopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WorkerAlertIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerAlertTriggerProximity_TriggerProximityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WorkerAlertIndex {
            get {
                return this.WorkerAlertIndexField;
            }
            set {
                this.WorkerAlertIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerAlertTriggerProximity_TriggerProximity {
            get {
                return this.WorkerAlertTriggerProximity_TriggerProximityField;
            }
            set {
                this.WorkerAlertTriggerProximity_TriggerProximityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkerAlertTriggerProximity TriggerProximity {
            get {
                WorkerAlertTriggerProximity value;
                System.Enum.TryParse(this.WorkerAlertTriggerProximity_TriggerProximity, out value);
                return value;
            }
            set {
                this.WorkerAlertTriggerProximity_TriggerProximity = value.ToString();
            }
        }
    }
}
