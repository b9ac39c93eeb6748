namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaintenanceLocationPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class MaintenanceLocationPropertyOptions : LocationPropertyOptions {
        [OptionalField]
        private bool EquipmentTypeRestrictionField;
        [OptionalField]
        private EquipmentTypeRestrictionPropertyOptions EquipmentTypeRestrictionOptionsField;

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
    }
}
