using Fenrario.Base.Measurement;
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsPosition", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TelematicsPosition : Fenrario.Apex.Client.Common.Core.Models.RegionBasedAggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Speed SpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long TelematicsDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime TimestampField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed Speed {
            get {
                return this.SpeedField;
            }
            set {
                this.SpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TelematicsDeviceEntityKey {
            get {
                return this.TelematicsDeviceEntityKeyField;
            }
            set {
                this.TelematicsDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
    }
}

#pragma warning restore 1591
