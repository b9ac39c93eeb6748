using System;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TravelVehicle", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TravelVehicle : DataTransferObject
    {
        
        [OptionalField()]
        private int AxleCountField;
        
        [OptionalField()]
        private bool CommercialField;
        
        [OptionalField()]
        private Weight GrossWeightField;
        
        [OptionalField()]
        private Length HeightField;
        
        [OptionalField()]
        private Length LengthField;
        
        [OptionalField()]
        private Length WidthField;

        [DataMember()]
        public int AxleCount {
            get {
                return this.AxleCountField;
            }
            set {
                this.AxleCountField = value;
            }
        }

        [DataMember()]
        public bool Commercial {
            get {
                return this.CommercialField;
            }
            set {
                this.CommercialField = value;
            }
        }

        [DataMember()]
        public Weight GrossWeight {
            get {
                return this.GrossWeightField;
            }
            set {
                this.GrossWeightField = value;
            }
        }

        [DataMember()]
        public Length Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
            }
        }

        [DataMember()]
        public Length Length {
            get {
                return this.LengthField;
            }
            set {
                this.LengthField = value;
            }
        }

        [DataMember()]
        public Length Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
            }
        }
    }
}
