namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "PositionExtendedInfoPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class PositionExtendedInfoPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool AltitudeField;
        [OptionalField]
        private bool HeadingField;
        [OptionalField]
        private bool HorizontalDilutionOfPrecisionField;
        [OptionalField]
        private bool NumberOfSatelitesInViewField;
        [OptionalField]
        private bool NumberOfSatelitesUsedField;

        [DataMember]
        public bool Altitude {
            get {
                return AltitudeField;
            }
            set {
                AltitudeField = value;
            }
        }

        [DataMember]
        public bool Heading {
            get {
                return HeadingField;
            }
            set {
                HeadingField = value;
            }
        }

        [DataMember]
        public bool HorizontalDilutionOfPrecision {
            get {
                return HorizontalDilutionOfPrecisionField;
            }
            set {
                HorizontalDilutionOfPrecisionField = value;
            }
        }

        [DataMember]
        public bool NumberOfSatelitesInView {
            get {
                return NumberOfSatelitesInViewField;
            }
            set {
                NumberOfSatelitesInViewField = value;
            }
        }

        [DataMember]
        public bool NumberOfSatelitesUsed {
            get {
                return NumberOfSatelitesUsedField;
            }
            set {
                NumberOfSatelitesUsedField = value;
            }
        }
    }
}
