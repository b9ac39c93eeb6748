#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueuedMessage", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administ" +
        "ration.DataContracts")]
    [System.SerializableAttribute()]
    public class QueuedMessage : AggregateRootEntity  {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotificationMethod_MethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecipientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Body {
            get {
                return this.BodyField;
            }
            set {
                this.BodyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotificationMethod_Method {
            get {
                return this.NotificationMethod_MethodField;
            }
            set {
                this.NotificationMethod_MethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipient {
            get {
                return this.RecipientField;
            }
            set {
                this.RecipientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                this.SubjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationMethod Method {
            get {
                NotificationMethod enumValue;
                System.Enum.TryParse<NotificationMethod>(NotificationMethod_Method, out enumValue);
                return enumValue;
            }
            set {
                NotificationMethod_Method = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
