namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
    public class EquipmentDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreatedInRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentManufacturerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EquipmentManufacturerDimensionPropertyOptions EquipmentManufacturerOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EquipmentTypeDimensionPropertyOptions EquipmentTypeOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ModelYearField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreatedInRegionIdentifier {
            get {
                return this.CreatedInRegionIdentifierField;
            }
            set {
                this.CreatedInRegionIdentifierField = value;
            }
        }
        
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
        public bool EquipmentIdentifier {
            get {
                return this.EquipmentIdentifierField;
            }
            set {
                this.EquipmentIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentManufacturer {
            get {
                return this.EquipmentManufacturerField;
            }
            set {
                this.EquipmentManufacturerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentManufacturerDimensionPropertyOptions EquipmentManufacturerOptions {
            get {
                return this.EquipmentManufacturerOptionsField;
            }
            set {
                this.EquipmentManufacturerOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentType {
            get {
                return this.EquipmentTypeField;
            }
            set {
                this.EquipmentTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentTypeDimensionPropertyOptions EquipmentTypeOptions {
            get {
                return this.EquipmentTypeOptionsField;
            }
            set {
                this.EquipmentTypeOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Model {
            get {
                return this.ModelField;
            }
            set {
                this.ModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ModelYear {
            get {
                return this.ModelYearField;
            }
            set {
                this.ModelYearField = value;
            }
        }
    }
}
