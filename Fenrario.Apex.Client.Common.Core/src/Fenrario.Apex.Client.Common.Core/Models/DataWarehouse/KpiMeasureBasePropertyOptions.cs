namespace Fenrario.Apex.Client.Common.Core.Models {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiMeasureBasePropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Data" +
        "Contracts.DataWarehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScorecardKpiMeasurePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KpiMeasurePropertyOptions))]
    public class KpiMeasureBasePropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomMeasureAverageEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomMeasureEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSettingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSettingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DimensionFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StringifiedFiltersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomMeasureAverageEntityKey {
            get {
                return this.CustomMeasureAverageEntityKeyField;
            }
            set {
                this.CustomMeasureAverageEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomMeasureEntityKey {
            get {
                return this.CustomMeasureEntityKeyField;
            }
            set {
                this.CustomMeasureEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSetting {
            get {
                return this.DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSettingField;
            }
            set {
                this.DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSettingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSetting {
            get {
                return this.DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSettingField;
            }
            set {
                this.DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSettingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DimensionFilters {
            get {
                return this.DimensionFiltersField;
            }
            set {
                this.DimensionFiltersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Measure {
            get {
                return this.MeasureField;
            }
            set {
                this.MeasureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Settings {
            get {
                return this.SettingsField;
            }
            set {
                this.SettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StringifiedFilters {
            get {
                return this.StringifiedFiltersField;
            }
            set {
                this.StringifiedFiltersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AverageSetting {
            get {
                return DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSetting;
            }
            set {
                DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSetting = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CompareSetting {
            get {
                return DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSetting;
            }
            set {
                DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSetting = value;
            }
        }
    }
}
