namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MeasureMetadata", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public partial class MeasureMetadata : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseMeasureUsageOptions_OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasActualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasOptimalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasPlannedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActualPermittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsConfidentialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDemoOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDispatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEfficiencyDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsNavigationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPerformanceDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPermittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPlannedPermittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRoutingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTelematicsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseAtomicMeasureType MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasureTypeMetadata MeasureTypeMetadataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseSecondaryDimensionType[] SecondaryDimensionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.DataWarehouseTransactionType TransactionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasureUnitCategory UnitCategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasureUnitType UnitTypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public bool HasActual {
            get {
                return this.HasActualField;
            }
            set {
                this.HasActualField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasOptimal {
            get {
                return this.HasOptimalField;
            }
            set {
                this.HasOptimalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasPlanned {
            get {
                return this.HasPlannedField;
            }
            set {
                this.HasPlannedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActualPermitted {
            get {
                return this.IsActualPermittedField;
            }
            set {
                this.IsActualPermittedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConfidential {
            get {
                return this.IsConfidentialField;
            }
            set {
                this.IsConfidentialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDemoOnly {
            get {
                return this.IsDemoOnlyField;
            }
            set {
                this.IsDemoOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDispatch {
            get {
                return this.IsDispatchField;
            }
            set {
                this.IsDispatchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEfficiencyData {
            get {
                return this.IsEfficiencyDataField;
            }
            set {
                this.IsEfficiencyDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNavigation {
            get {
                return this.IsNavigationField;
            }
            set {
                this.IsNavigationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPerformanceData {
            get {
                return this.IsPerformanceDataField;
            }
            set {
                this.IsPerformanceDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPermitted {
            get {
                return this.IsPermittedField;
            }
            set {
                this.IsPermittedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPlannedPermitted {
            get {
                return this.IsPlannedPermittedField;
            }
            set {
                this.IsPlannedPermittedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRouting {
            get {
                return this.IsRoutingField;
            }
            set {
                this.IsRoutingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTelematics {
            get {
                return this.IsTelematicsField;
            }
            set {
                this.IsTelematicsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseAtomicMeasureType Measure {
            get {
                return this.MeasureField;
            }
            set {
                this.MeasureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureTypeMetadata MeasureTypeMetadata {
            get {
                return this.MeasureTypeMetadataField;
            }
            set {
                this.MeasureTypeMetadataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseSecondaryDimensionType[] SecondaryDimensions {
            get {
                return this.SecondaryDimensionsField;
            }
            set {
                this.SecondaryDimensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseTransactionType TransactionType {
            get {
                return this.TransactionTypeField;
            }
            set {
                this.TransactionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureUnitCategory UnitCategory {
            get {
                return this.UnitCategoryField;
            }
            set {
                this.UnitCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureUnitType UnitType {
            get {
                return this.UnitTypeField;
            }
            set {
                this.UnitTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseMeasureUsageOptions Options {
            get {
                DataWarehouseMeasureUsageOptions options;
                System.Enum.TryParse<DataWarehouseMeasureUsageOptions>(this.DataWarehouseMeasureUsageOptions_Options, out options);
                return options;
            }
            set {
                this.DataWarehouseMeasureUsageOptions_Options = value.ToString();
            }
        }
    }
}
