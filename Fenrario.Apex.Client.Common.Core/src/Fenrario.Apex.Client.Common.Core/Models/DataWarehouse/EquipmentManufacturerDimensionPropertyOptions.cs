namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentManufacturerDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.DataWarehouse")]
    public class EquipmentManufacturerDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
    }
}
