using Fenrario.Base.Measurement;
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PositionDataPoint", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class PositionDataPoint : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate CoordinateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Speed GPSSpeedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> HACCField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<double> HDOPField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> HeadingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> NumberOfSatellitesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> ReceivedTimestampField;
        
        [System.Runtime.Serialization.OptionalField()]
        private RelativePositionDetail[] RelativePositionDetailsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed GPSSpeed {
            get {
                return this.GPSSpeedField;
            }
            set {
                this.GPSSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> HACC {
            get {
                return this.HACCField;
            }
            set {
                this.HACCField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> HDOP {
            get {
                return this.HDOPField;
            }
            set {
                this.HDOPField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Heading {
            get {
                return this.HeadingField;
            }
            set {
                this.HeadingField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfSatellites {
            get {
                return this.NumberOfSatellitesField;
            }
            set {
                this.NumberOfSatellitesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ReceivedTimestamp {
            get {
                return this.ReceivedTimestampField;
            }
            set {
                this.ReceivedTimestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RelativePositionDetail[] RelativePositionDetails {
            get {
                return this.RelativePositionDetailsField;
            }
            set {
                this.RelativePositionDetailsField = value;
            }
        }
    }
}

#pragma warning restore 1591
