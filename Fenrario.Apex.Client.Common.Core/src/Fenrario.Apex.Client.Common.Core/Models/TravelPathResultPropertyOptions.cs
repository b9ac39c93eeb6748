namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "TravelPathResultPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class TravelPathResultPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool ArcIDsField;
        [OptionalField]
        private bool ArcLabelsField;
        [OptionalField]
        private bool CostField;
        [OptionalField]
        private bool DestinationPathErrorsField;
        [OptionalField]
        private bool DestinationPointIndicesField;
        [OptionalField]
        private bool DirectionsField;
        [OptionalField]
        private bool PathField;

        [DataMember]
        public bool ArcIDs {
            get {
                return ArcIDsField;
            }
            set {
                ArcIDsField = value;
            }
        }

        [DataMember]
        public bool ArcLabels {
            get {
                return ArcLabelsField;
            }
            set {
                ArcLabelsField = value;
            }
        }

        [DataMember]
        public bool Cost {
            get {
                return CostField;
            }
            set {
                CostField = value;
            }
        }

        [DataMember]
        public bool DestinationPathErrors {
            get {
                return DestinationPathErrorsField;
            }
            set {
                DestinationPathErrorsField = value;
            }
        }

        [DataMember]
        public bool DestinationPointIndices {
            get {
                return DestinationPointIndicesField;
            }
            set {
                DestinationPointIndicesField = value;
            }
        }

        [DataMember]
        public bool Directions {
            get {
                return DirectionsField;
            }
            set {
                DirectionsField = value;
            }
        }

        [DataMember]
        public bool Path {
            get {
                return PathField;
            }
            set {
                PathField = value;
            }
        }
    }
}
