namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Base.Spatial;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteStatusChangeNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class RouteStatusChangeNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteStatus_StatusField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteStatus_Status {
            get {
                return this.RouteStatus_StatusField;
            }
            set {
                this.RouteStatus_StatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteStatus Status
        {
            get
            {
                RouteStatus status;

                Enum.TryParse(RouteStatus_Status, out status);
                return status;
            }
            set { RouteStatus_Status = value.ToString(); }
        }
    }
}
