namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentTypeRestrictionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class EquipmentTypeRestrictionPropertyOptions : object, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [OptionalField]
        private bool AllowDisallow_RuleField;
        [OptionalField]
        private bool EquipmentTypeEntityKeysField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute()]
        public bool AllowDisallow_Rule {
            get {
                return this.AllowDisallow_RuleField;
            }
            set {
                this.AllowDisallow_RuleField = value;
            }
        }

        [DataMemberAttribute()]
        public bool EquipmentTypeEntityKeys {
            get {
                return this.EquipmentTypeEntityKeysField;
            }
            set {
                this.EquipmentTypeEntityKeysField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Rule {
            get {
                return this.AllowDisallow_Rule;
            }
            set {
                this.AllowDisallow_Rule = value;
            }
        }
    }
}
