namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "NetworkRestrictedPathPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkRestrictedPathPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool ArcEndpointIDsField;
        [OptionalField]
        private NetworkArcPropertyOptions ArcsPropertyOptionsField;
        [OptionalField]
        private bool DescriptionField;
        [OptionalField]
        private bool RulesField;

        [DataMember]
        public bool ArcEndpointIDs {
            get {
                return ArcEndpointIDsField;
            }
            set {
                ArcEndpointIDsField = value;
            }
        }

        [DataMember]
        public NetworkArcPropertyOptions ArcsPropertyOptions {
            get {
                return ArcsPropertyOptionsField;
            }
            set {
                ArcsPropertyOptionsField = value;
            }
        }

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
