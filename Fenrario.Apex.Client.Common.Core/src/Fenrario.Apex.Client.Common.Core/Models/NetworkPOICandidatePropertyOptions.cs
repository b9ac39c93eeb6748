namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "NetworkPOICandidatePropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkPOICandidatePropertyOptions : GeocodeCandidateResultsPropertyOptions
    {
        [OptionalField]
        private bool NetPOIField;
        [OptionalField]
        private NetworkPOIPropertyOptions NetPOIOptionsField;

        [DataMember]
        public bool NetPOI {
            get {
                return NetPOIField;
            }
            set {
                NetPOIField = value;
            }
        }

        [DataMember]
        public NetworkPOIPropertyOptions NetPOIOptions {
            get {
                return NetPOIOptionsField;
            }
            set {
                NetPOIOptionsField = value;
            }
        }
    }
}
