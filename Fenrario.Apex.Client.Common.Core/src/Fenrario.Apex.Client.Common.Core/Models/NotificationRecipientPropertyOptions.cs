namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationRecipientPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NotificationRecipientPropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ListOfNotificationSubscriptionType_NotificationSubscriptionTypesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LoadedRoutesOnlyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool SystemGeneratedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ListOfNotificationSubscriptionType_NotificationSubscriptionTypes {
            get {
                return this.ListOfNotificationSubscriptionType_NotificationSubscriptionTypesField;
            }
            set {
                this.ListOfNotificationSubscriptionType_NotificationSubscriptionTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadedRoutesOnly {
            get {
                return this.LoadedRoutesOnlyField;
            }
            set {
                this.LoadedRoutesOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SystemGenerated {
            get {
                return this.SystemGeneratedField;
            }
            set {
                this.SystemGeneratedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationSubscriptionTypes {
            get {
                return this.ListOfNotificationSubscriptionType_NotificationSubscriptionTypes;
            }
            set {
                this.ListOfNotificationSubscriptionType_NotificationSubscriptionTypes = value;
            }
        }
    }
}
