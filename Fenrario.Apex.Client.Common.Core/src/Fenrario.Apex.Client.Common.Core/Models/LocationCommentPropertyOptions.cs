namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocationCommentPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class LocationCommentPropertyOptions : DomainEntityPropertyOptions {
        [OptionalField]
        private bool ActiveField;
        [OptionalField]
        private bool ApprovedField;
        [OptionalField]
        private bool ContentField;
        [OptionalField]
        private bool ParentLocationEntityKeyField;
        [OptionalField]
        private bool SenderField;
        [OptionalField]
        private bool TimestampField;
        [OptionalField]
        private bool WorkerAlertTriggerProximity_AlertProximityField;

        [DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Approved {
            get {
                return this.ApprovedField;
            }
            set {
                this.ApprovedField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Content {
            get {
                return this.ContentField;
            }
            set {
                this.ContentField = value;
            }
        }

        [DataMemberAttribute()]
        public bool ParentLocationEntityKey {
            get {
                return this.ParentLocationEntityKeyField;
            }
            set {
                this.ParentLocationEntityKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Sender {
            get {
                return this.SenderField;
            }
            set {
                this.SenderField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }

        [DataMemberAttribute()]
        public bool WorkerAlertTriggerProximity_AlertProximity {
            get {
                return this.WorkerAlertTriggerProximity_AlertProximityField;
            }
            set {
                this.WorkerAlertTriggerProximity_AlertProximityField = value;
            }
        }

        [DataMemberAttribute()]
        public bool AlertProximity {
            get {
                return this.WorkerAlertTriggerProximity_AlertProximity;
            }
            set {
                this.WorkerAlertTriggerProximity_AlertProximity = value;
            }
        }
    }
}
