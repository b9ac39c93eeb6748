namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LayoverLocationPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class LayoverLocationPropertyOptions : LocationPropertyOptions {
        [OptionalField]
        private bool AdditionalFixedTravelTimeField;
        [OptionalField]
        private bool ColorField;
        [OptionalField]
        private bool EquipmentTypeRestrictionField;
        [OptionalField]
        private EquipmentTypeRestrictionPropertyOptions EquipmentTypeRestrictionOptionsField;
        [OptionalField]
        private bool OpenCloseTimesField;
        [OptionalField]
        private OpenCloseDetailPropertyOptions OpenCloseTimesOptionsField;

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
        public bool EquipmentTypeRestriction {
            get {
                return this.EquipmentTypeRestrictionField;
            }
            set {
                this.EquipmentTypeRestrictionField = value;
            }
        }

        [DataMemberAttribute()]
        public EquipmentTypeRestrictionPropertyOptions EquipmentTypeRestrictionOptions {
            get {
                return this.EquipmentTypeRestrictionOptionsField;
            }
            set {
                this.EquipmentTypeRestrictionOptionsField = value;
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
    }
}
