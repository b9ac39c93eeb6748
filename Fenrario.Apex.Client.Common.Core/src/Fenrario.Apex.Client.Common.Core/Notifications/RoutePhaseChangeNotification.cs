namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Base.Spatial;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RoutePhaseChangeNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class RoutePhaseChangeNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private string RoutePhase_PhaseField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoutePhase_Phase {
            get {
                return this.RoutePhase_PhaseField;
            }
            set {
                this.RoutePhase_PhaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RoutePhase Phase
        {
            get
            {
                RoutePhase phase;

                Enum.TryParse(this.RoutePhase_Phase, out phase);
                return phase;
            }
            set { RoutePhase_Phase = value.ToString(); }
        }
    }
}
