namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocationComment", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class LocationComment : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ParentLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerAlertTriggerProximity_AlertProximityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Approved {
            get {
                return this.ApprovedField;
            }
            set {
                this.ApprovedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                this.ContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ParentLocationEntityKey {
            get {
                return this.ParentLocationEntityKeyField;
            }
            set {
                this.ParentLocationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender {
            get {
                return this.SenderField;
            }
            set {
                this.SenderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerAlertTriggerProximity_AlertProximity {
            get {
                return this.WorkerAlertTriggerProximity_AlertProximityField;
            }
            set {
                this.WorkerAlertTriggerProximity_AlertProximityField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkerAlertTriggerProximity AlertProximity {
            get {
                WorkerAlertTriggerProximity alertProximity;
                System.Enum.TryParse<WorkerAlertTriggerProximity>(this.WorkerAlertTriggerProximity_AlertProximity, out alertProximity);
                return alertProximity;
            }
            set {
                this.WorkerAlertTriggerProximity_AlertProximity = value.ToString();
            }
        }
    }
}
