namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "NetworkPOIPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkPOIPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool HouseNumberField;
        [OptionalField]
        private bool LocalityField;
        [OptionalField]
        private bool NameField;
        [OptionalField]
        private bool NetworkPOIType_TypeField;
        [OptionalField]
        private bool PhoneNumberField;
        [OptionalField]
        private bool PointField;
        [OptionalField]
        private bool StreetsField;
        [OptionalField]
        private bool TypeSpecifiedField;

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
        public bool Name {
            get {
                return NameField;
            }
            set {
                NameField = value;
            }
        }

        [DataMember]
        public bool NetworkPOIType_Type {
            get {
                return NetworkPOIType_TypeField;
            }
            set {
                NetworkPOIType_TypeField = value;
            }
        }

        [DataMember]
        public bool PhoneNumber {
            get {
                return PhoneNumberField;
            }
            set {
                PhoneNumberField = value;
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

        [DataMember]
        public bool TypeSpecified {
            get {
                return TypeSpecifiedField;
            }
            set {
                TypeSpecifiedField = value;
            }
        }
        
        [DataMember]
        public bool Type {
            get {
                return this.NetworkPOIType_Type;
            }
            set {
                this.NetworkPOIType_Type = value;
            }
        }
    }
}
