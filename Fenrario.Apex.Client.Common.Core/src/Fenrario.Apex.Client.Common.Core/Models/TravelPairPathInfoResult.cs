using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TravelPairPathInfoResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TravelPairPathInfoResult : DataTransferObject
    {
        
        [OptionalField()]
        private TravelCost CostField;
        
        [OptionalField()]
        private Address DestinationAddressField;
        
        [OptionalField()]
        private Coordinate DestinationCoordinateField;
        
        [OptionalField()]
        private Address OriginAddressField;
        
        [OptionalField()]
        private Coordinate OriginCoordinateField;

        [DataMember()]
        public TravelCost Cost {
            get {
                return this.CostField;
            }
            set {
                this.CostField = value;
            }
        }

        [DataMember()]
        public Address DestinationAddress {
            get {
                return this.DestinationAddressField;
            }
            set {
                this.DestinationAddressField = value;
            }
        }

        [DataMember()]
        public Coordinate DestinationCoordinate {
            get {
                return this.DestinationCoordinateField;
            }
            set {
                this.DestinationCoordinateField = value;
            }
        }

        [DataMember()]
        public Address OriginAddress {
            get {
                return this.OriginAddressField;
            }
            set {
                this.OriginAddressField = value;
            }
        }

        [DataMember()]
        public Coordinate OriginCoordinate {
            get {
                return this.OriginCoordinateField;
            }
            set {
                this.OriginCoordinateField = value;
            }
        }
    }
}
