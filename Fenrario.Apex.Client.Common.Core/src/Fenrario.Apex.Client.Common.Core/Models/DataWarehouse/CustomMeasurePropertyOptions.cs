namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomMeasurePropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Data" +
        "Contracts.DataWarehouse")]
    public class CustomMeasurePropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AuthorEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AuthorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseMeasureUsageOptions_OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FormulaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPublicField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MeasureUnitCategory_UnitCategoryOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RawFormulaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnitCategoryOverrideSpecifiedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthorEntityKey {
            get {
                return this.AuthorEntityKeyField;
            }
            set {
                this.AuthorEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AuthorName {
            get {
                return this.AuthorNameField;
            }
            set {
                this.AuthorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseMeasureUsageOptions_Options {
            get {
                return this.DataWarehouseMeasureUsageOptions_OptionsField;
            }
            set {
                this.DataWarehouseMeasureUsageOptions_OptionsField = value;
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
        public bool Formula {
            get {
                return this.FormulaField;
            }
            set {
                this.FormulaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPublic {
            get {
                return this.IsPublicField;
            }
            set {
                this.IsPublicField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MeasureUnitCategory_UnitCategoryOverride {
            get {
                return this.MeasureUnitCategory_UnitCategoryOverrideField;
            }
            set {
                this.MeasureUnitCategory_UnitCategoryOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RawFormula {
            get {
                return this.RawFormulaField;
            }
            set {
                this.RawFormulaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnitCategoryOverrideSpecified {
            get {
                return this.UnitCategoryOverrideSpecifiedField;
            }
            set {
                this.UnitCategoryOverrideSpecifiedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Options {
            get {
                return DataWarehouseMeasureUsageOptions_Options;
            }
            set {
                DataWarehouseMeasureUsageOptions_Options = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnitCategoryOverride {
            get {
                return MeasureUnitCategory_UnitCategoryOverride;
            }
            set {
                MeasureUnitCategory_UnitCategoryOverride = value;
            }
        }
    }
}
