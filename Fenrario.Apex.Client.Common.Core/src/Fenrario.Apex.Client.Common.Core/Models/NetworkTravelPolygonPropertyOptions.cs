namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "NetworkTravelPolygonPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkTravelPolygonPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool DescriptionField;
        [OptionalField]
        private bool PolygonField;
        [OptionalField]
        private bool RulesField;

        [DataMember]
        public bool Description {
            get {
                return DescriptionField;
            }
            set {
                DescriptionField = value;
            }
        }

        [DataMember]
        public bool Polygon {
            get {
                return PolygonField;
            }
            set {
                PolygonField = value;
            }
        }

        [DataMember]
        public bool Rules {
            get {
                return RulesField;
            }
            set {
                RulesField = value;
            }
        }
    }
}
