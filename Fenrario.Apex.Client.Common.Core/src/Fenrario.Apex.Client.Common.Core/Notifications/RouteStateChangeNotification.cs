namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Base.Measurement;
    using System;
    using System.Runtime.Serialization;
    using Fenrario.Base.Spatial;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteStateChangeNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class RouteStateChangeNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance DistanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate PositionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteState_StateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalTravelTimeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance Distance {
            get {
                return this.DistanceField;
            }
            set {
                this.DistanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Position {
            get {
                return this.PositionField;
            }
            set {
                this.PositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteState_State {
            get {
                return this.RouteState_StateField;
            }
            set {
                this.RouteState_StateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TotalServiceTime {
            get {
                return this.TotalServiceTimeField;
            }
            set {
                this.TotalServiceTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TotalTime {
            get {
                return this.TotalTimeField;
            }
            set {
                this.TotalTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TotalTravelTime {
            get {
                return this.TotalTravelTimeField;
            }
            set {
                this.TotalTravelTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteState State
        {
            get
            {
                RouteState state;

                Enum.TryParse(RouteState_State, out state);
                return state;
            }
            set { RouteState_State  = value.ToString(); }
        }
    }
}
