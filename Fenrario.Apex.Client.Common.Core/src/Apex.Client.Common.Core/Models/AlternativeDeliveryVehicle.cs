namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="AlternativeDeliveryVehicle", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class AlternativeDeliveryVehicle : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [OptionalFieldAttribute()]
        private bool AllowWalkwaysAndFerriesTravelField;
        
        [OptionalFieldAttribute()]
        private Fenrario.Base.Measurement.Speed FixedSpeedField;
        
        [OptionalFieldAttribute()]
        private bool IgnoreOneWaysField;
        
        [OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [OptionalFieldAttribute()]
        private bool ProhibitInterstateAndHighwayTravelField;
        
        [DataMemberAttribute()]
        public bool AllowWalkwaysAndFerriesTravel {
            get {
                return this.AllowWalkwaysAndFerriesTravelField;
            }
            set {
                this.AllowWalkwaysAndFerriesTravelField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Fenrario.Base.Measurement.Speed FixedSpeed {
            get {
                return this.FixedSpeedField;
            }
            set {
                this.FixedSpeedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IgnoreOneWays {
            get {
                return this.IgnoreOneWaysField;
            }
            set {
                this.IgnoreOneWaysField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                this.IsEnabledField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool ProhibitInterstateAndHighwayTravel {
            get {
                return this.ProhibitInterstateAndHighwayTravelField;
            }
            set {
                this.ProhibitInterstateAndHighwayTravelField = value;
            }
        }
    }
}
