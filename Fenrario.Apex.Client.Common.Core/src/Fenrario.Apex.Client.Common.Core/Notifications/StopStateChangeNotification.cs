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
    [System.Runtime.Serialization.DataContractAttribute(Name="StopStateChangeNotification", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class StopStateChangeNotification : Notification {
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance DistanceToDestinationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsCancelledField;

        [System.Runtime.Serialization.OptionalField()]
        private Coordinate PositionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long StopEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string StopState_StateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Distance TotalDistanceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan TotalTravelTimeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance DistanceToDestination {
            get {
                return this.DistanceToDestinationField;
            }
            set {
                this.DistanceToDestinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCancelled {
            get {
                return this.IsCancelledField;
            }
            set {
                this.IsCancelledField = value;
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
        public long StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StopState_State {
            get {
                return this.StopState_StateField;
            }
            set {
                this.StopState_StateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance TotalDistance {
            get {
                return this.TotalDistanceField;
            }
            set {
                this.TotalDistanceField = value;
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
        public StopState State
        {
            get
            {
                StopState state;

                if (Enum.TryParse(this.StopState_State, out state))
                    return state;
                return new StopState();
            }
            set { StopState_State = value.ToString(); }
        }
    }
}
