namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [Serializable]
    [DataContract(Name = "RoutePathResultPropertyOptions", 
        Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RoutePathResultPropertyOptions : PropertyOptions
    {
        [OptionalField]
        private bool CompressPathPointsField;
        [OptionalField]
        private bool FullPathField;
        [OptionalField]
        private TravelPathResultPropertyOptions FullPathOptionsField;
        [OptionalField]
        private bool IsFullPathPlannedField;
        [OptionalField]
        private bool NavigationPathField;
        [OptionalField]
        private TravelPathResultPropertyOptions NavigationPathOptionsField;
        [OptionalField]
        private bool RemainingPathField;
        [OptionalField]
        private TravelPathResultPropertyOptions RemainingPathOptionsField;
        [OptionalField]
        private bool ResourceEventSetField;
        [OptionalField]
        private ResourceEventSetPropertyOptions ResourceEventSetOptionsField;

        [DataMember]
        public bool CompressPathPoints {
            get {
                return CompressPathPointsField;
            }
            set {
                CompressPathPointsField = value;
            }
        }

        [DataMember]
        public bool FullPath {
            get {
                return FullPathField;
            }
            set {
                FullPathField = value;
            }
        }

        [DataMember]
        public TravelPathResultPropertyOptions FullPathOptions {
            get {
                return FullPathOptionsField;
            }
            set {
                FullPathOptionsField = value;
            }
        }

        [DataMember]
        public bool IsFullPathPlanned {
            get {
                return IsFullPathPlannedField;
            }
            set {
                IsFullPathPlannedField = value;
            }
        }

        [DataMember]
        public bool NavigationPath {
            get {
                return NavigationPathField;
            }
            set {
                NavigationPathField = value;
            }
        }

        [DataMember]
        public TravelPathResultPropertyOptions NavigationPathOptions {
            get {
                return NavigationPathOptionsField;
            }
            set {
                NavigationPathOptionsField = value;
            }
        }

        [DataMember]
        public bool RemainingPath {
            get {
                return RemainingPathField;
            }
            set {
                RemainingPathField = value;
            }
        }

        [DataMember]
        public TravelPathResultPropertyOptions RemainingPathOptions {
            get {
                return RemainingPathOptionsField;
            }
            set {
                RemainingPathOptionsField = value;
            }
        }

        [DataMember]
        public bool ResourceEventSet {
            get {
                return ResourceEventSetField;
            }
            set {
                ResourceEventSetField = value;
            }
        }

        [DataMember]
        public ResourceEventSetPropertyOptions ResourceEventSetOptions {
            get {
                return ResourceEventSetOptionsField;
            }
            set {
                ResourceEventSetOptionsField = value;
            }
        }
    }
}
