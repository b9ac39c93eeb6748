#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseCustomMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared" +
        ".DataContracts.DataWarehouse")]
    public class DataWarehouseCustomMeasure : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AuthorEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonName AuthorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseMeasureUsageOptions_OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure FormulaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPublicField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureUnitCategory_UnitCategoryOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RawFormulaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnitCategoryOverrideSpecifiedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AuthorEntityKey {
            get {
                return this.AuthorEntityKeyField;
            }
            set {
                this.AuthorEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName AuthorName {
            get {
                return this.AuthorNameField;
            }
            set {
                this.AuthorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseMeasureUsageOptions Options {
            get {
                DataWarehouseMeasureUsageOptions x;
                System.Enum.TryParse<DataWarehouseMeasureUsageOptions>(DataWarehouseMeasureUsageOptions_Options, out x);
                return x;
            }
            set {
                DataWarehouseMeasureUsageOptions_Options = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseMeasureUsageOptions_Options {
            get {
                return this.DataWarehouseMeasureUsageOptions_OptionsField;
            }
            set {
                this.DataWarehouseMeasureUsageOptions_OptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure Formula {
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
        public string MeasureUnitCategory_UnitCategoryOverride {
            get {
                return this.MeasureUnitCategory_UnitCategoryOverrideField;
            }
            set {
                this.MeasureUnitCategory_UnitCategoryOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RawFormula {
            get {
                return this.RawFormulaField;
            }
            set {
                this.RawFormulaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureUnitCategory UnitCategoryOverride {
            get {
                MeasureUnitCategory x;
                System.Enum.TryParse<MeasureUnitCategory>(MeasureUnitCategory_UnitCategoryOverride, out x);
                return x;
            }
            set {
                MeasureUnitCategory_UnitCategoryOverride = value.ToString();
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
    }
}
#pragma warning restore 1591
