namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Base.Spatial;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteTenderNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class RouteTenderNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteTenderNotificationType_RouteTenderNotificationTypeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteTenderNotificationType_RouteTenderNotificationType {
            get {
                return this.RouteTenderNotificationType_RouteTenderNotificationTypeField;
            }
            set {
                this.RouteTenderNotificationType_RouteTenderNotificationTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteTenderNotificationType RouteTenderNotificationType { 
            get
            {
                RouteTenderNotificationType notificationType;

                if (Enum.TryParse(this.RouteTenderNotificationType_RouteTenderNotificationType, out notificationType))
                    return notificationType;
                return new RouteTenderNotificationType();
            }
            set { RouteTenderNotificationType_RouteTenderNotificationType = value.ToString(); }
        }
    }
}
