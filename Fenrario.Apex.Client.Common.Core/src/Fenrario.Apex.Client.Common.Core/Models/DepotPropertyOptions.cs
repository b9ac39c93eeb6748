namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DepotPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DepotPropertyOptions : LocationPropertyOptions {
        [OptionalField]
        private bool AdditionalFixedTravelTimeField;
        [OptionalField]
        private bool ColorField;
        [OptionalField]
        private bool DepotSkusField;
        [OptionalField]
        private DepotSKUPropertyOptions DepotSkusOptionsField;
        [OptionalField]
        private bool OpenCloseTimesField;
        [OptionalField]
        private OpenCloseDetailPropertyOptions OpenCloseTimesOptionsField;
        [OptionalField]
        private bool ServiceTimesField;
        [OptionalField]
        private ServiceTimeDetailPropertyOptions ServiceTimesOptionsField;

        [DataMemberAttribute()]
        public bool AdditionalFixedTravelTime {
            get {
                return this.AdditionalFixedTravelTimeField;
            }
            set {
                this.AdditionalFixedTravelTimeField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }

        [DataMemberAttribute()]
        public bool DepotSkus {
            get {
                return this.DepotSkusField;
            }
            set {
                this.DepotSkusField = value;
            }
        }

        [DataMemberAttribute()]
        public DepotSKUPropertyOptions DepotSkusOptions {
            get {
                return this.DepotSkusOptionsField;
            }
            set {
                this.DepotSkusOptionsField = value;
            }
        }

        [DataMemberAttribute()]
        public bool OpenCloseTimes {
            get {
                return this.OpenCloseTimesField;
            }
            set {
                this.OpenCloseTimesField = value;
            }
        }

        [DataMemberAttribute()]
        public OpenCloseDetailPropertyOptions OpenCloseTimesOptions {
            get {
                return this.OpenCloseTimesOptionsField;
            }
            set {
                this.OpenCloseTimesOptionsField = value;
            }
        }

        [DataMemberAttribute()]
        public bool ServiceTimes {
            get {
                return this.ServiceTimesField;
            }
            set {
                this.ServiceTimesField = value;
            }
        }

        [DataMemberAttribute()]
        public ServiceTimeDetailPropertyOptions ServiceTimesOptions {
            get {
                return this.ServiceTimesOptionsField;
            }
            set {
                this.ServiceTimesOptionsField = value;
            }
        }
    }
}
