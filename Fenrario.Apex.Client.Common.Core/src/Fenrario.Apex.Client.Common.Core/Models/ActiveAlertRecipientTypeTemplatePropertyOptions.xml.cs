namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertRecipientTypeTemplatePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ActiveAlertRecipientTypeTemplatePropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveAlertMessageTypeFlags_MessageTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeStopAttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotificationMethod_NotificationMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SubjectField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveAlertMessageTypeFlags_MessageType {
            get {
                return this.ActiveAlertMessageTypeFlags_MessageTypeField;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Body {
            get {
                return this.BodyField;
            }
            set {
                this.BodyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeStopAttachments {
            get {
                return this.IncludeStopAttachmentsField;
            }
            set {
                this.IncludeStopAttachmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationMethod_NotificationMethod {
            get {
                return this.NotificationMethod_NotificationMethodField;
            }
            set {
                this.NotificationMethod_NotificationMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Subject {
            get {
                return this.SubjectField;
            }
            set {
                this.SubjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MessageType {
            get {
                return this.ActiveAlertMessageTypeFlags_MessageType;
            }
            set {
                this.ActiveAlertMessageTypeFlags_MessageType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationMethod {
            get {
                return this.NotificationMethod_NotificationMethod;
            }
            set {
                this.NotificationMethod_NotificationMethod = value;
            }
        }
    }
}
