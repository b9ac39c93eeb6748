namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "NetworkPointAddressCandidatePropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkPointAddressCandidatePropertyOptions : GeocodeCandidateResultsPropertyOptions
    {
        [OptionalField]
        private bool NetPointAddressField;
        [OptionalField]
        private NetworkPointAddressPropertyOptions NetPointAddressOptionsField;

        [DataMember]
        public bool NetPointAddress {
            get {
                return NetPointAddressField;
            }
            set {
                NetPointAddressField = value;
            }
        }

        [DataMember]
        public NetworkPointAddressPropertyOptions NetPointAddressOptions {
            get {
                return NetPointAddressOptionsField;
            }
            set {
                NetPointAddressOptionsField = value;
            }
        }
    }
}
