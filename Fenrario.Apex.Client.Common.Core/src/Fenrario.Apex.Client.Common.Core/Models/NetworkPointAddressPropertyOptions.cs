namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "NetworkPointAddressPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkPointAddressPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool HouseNumberField;
        [OptionalField]
        private bool LocalityField;
        [OptionalField]
        private bool PointField;
        [OptionalField]
        private bool StreetsField;

        [DataMember]
        public bool HouseNumber {
            get {
                return HouseNumberField;
            }
            set {
                HouseNumberField = value;
            }
        }

        [DataMember]
        public bool Locality {
            get {
                return LocalityField;
            }
            set {
                LocalityField = value;
            }
        }

        [DataMember]
        public bool Point {
            get {
                return PointField;
            }
            set {
                PointField = value;
            }
        }

        [DataMember]
        public bool Streets {
            get {
                return StreetsField;
            }
            set {
                StreetsField = value;
            }
        }
    }
}
