namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GeocodeLocationsJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class GeocodeLocationsJobInfo : Fenrario.Apex.Client.Common.Core.Models.JobInfo {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] FailedLocationEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeocodeLocationsJobStage_JobStageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationsTypeGeocodedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long NumberOfLocationsGeocodedAsThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long NumberofLocationsGeocodedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PercentCompleteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] FailedLocationEntityKeys {
            get {
                return this.FailedLocationEntityKeysField;
            }
            set {
                this.FailedLocationEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocodeLocationsJobStage_JobStage {
            get {
                return this.GeocodeLocationsJobStage_JobStageField;
            }
            set {
                this.GeocodeLocationsJobStage_JobStageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationsTypeGeocoded {
            get {
                return this.LocationsTypeGeocodedField;
            }
            set {
                this.LocationsTypeGeocodedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long NumberOfLocationsGeocodedAsThreshold {
            get {
                return this.NumberOfLocationsGeocodedAsThresholdField;
            }
            set {
                this.NumberOfLocationsGeocodedAsThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long NumberofLocationsGeocoded {
            get {
                return this.NumberofLocationsGeocodedField;
            }
            set {
                this.NumberofLocationsGeocodedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.GeocodeLocationsJobStage JobStage {
            get {
                Fenrario.Apex.Client.Common.Core.Models.GeocodeLocationsJobStage enum_value;
                Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.GeocodeLocationsJobStage>(this.GeocodeLocationsJobStage_JobStage,out enum_value);
                return enum_value;
            }
            set {
                this.GeocodeLocationsJobStage_JobStage = ((Fenrario.Apex.Client.Common.Core.Models.GeocodeLocationsJobStage)(value)).ToString();
            }
        }
    }
}
