namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Base.Spatial;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InternalMilesAheadNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class InternalMilesAheadNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> ChangedRouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteChangeNotification_ChangeType_ChangeTypeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ChangedRouteEntityKey {
            get {
                return this.ChangedRouteEntityKeyField;
            }
            set {
                this.ChangedRouteEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteChangeNotification_ChangeType_ChangeType {
            get {
                return this.RouteChangeNotification_ChangeType_ChangeTypeField;
            }
            set {
                this.RouteChangeNotification_ChangeType_ChangeTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteChangeNotification.ChangeType ChangeType
        {
            get
            {
                RouteChangeNotification.ChangeType type;
                Enum.TryParse(this.RouteChangeNotification_ChangeType_ChangeType, out type);
                return type;
            }
            set { RouteChangeNotification_ChangeType_ChangeType = value.ToString(); }
        }
    }
}
