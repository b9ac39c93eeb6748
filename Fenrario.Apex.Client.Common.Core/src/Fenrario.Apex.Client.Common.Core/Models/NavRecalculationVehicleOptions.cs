using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavRecalculationVehicleOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NavRecalculationVehicleOptions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CommercialVehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Weight GrossVehicleWeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length VehicleHeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length VehicleLengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Length VehicleWidthField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommercialVehicle {
            get {
                return this.CommercialVehicleField;
            }
            set {
                this.CommercialVehicleField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Weight GrossVehicleWeight {
            get {
                return this.GrossVehicleWeightField;
            }
            set {
                this.GrossVehicleWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length VehicleHeight {
            get {
                return this.VehicleHeightField;
            }
            set {
                this.VehicleHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length VehicleLength {
            get {
                return this.VehicleLengthField;
            }
            set {
                this.VehicleLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length VehicleWidth {
            get {
                return this.VehicleWidthField;
            }
            set {
                this.VehicleWidthField = value;
            }
        }
    }
}
