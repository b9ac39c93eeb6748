namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "GeocodeResultPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class GeocodeResultPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool ResultsField;
        [OptionalField]
        private GeocodeCandidateResultsPropertyOptions ResultsPropertyOptionsField;

        [DataMember]
        public bool Results {
            get {
                return ResultsField;
            }
            set {
                ResultsField = value;
            }
        }

        [DataMember]
        public GeocodeCandidateResultsPropertyOptions ResultsPropertyOptions {
            get {
                return ResultsPropertyOptionsField;
            }
            set {
                ResultsPropertyOptionsField = value;
            }
        }
    }
}
