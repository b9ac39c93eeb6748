using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiRule", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseKpiRule : DataTransferObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseKpiCriteria[] CriteriaField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseKpiLogicalOperatorType_LogicalOperatorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseKpiMeasure_MeasureCompareSetting_MeasureCompareField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MeasureGuidField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiCriteria[] Criteria {
            get {
                return this.CriteriaField;
            }
            set {
                this.CriteriaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseKpiLogicalOperatorType_LogicalOperator {
            get {
                return this.DataWarehouseKpiLogicalOperatorType_LogicalOperatorField;
            }
            set {
                this.DataWarehouseKpiLogicalOperatorType_LogicalOperatorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseKpiMeasure_MeasureCompareSetting_MeasureCompare {
            get {
                return this.DataWarehouseKpiMeasure_MeasureCompareSetting_MeasureCompareField;
            }
            set {
                this.DataWarehouseKpiMeasure_MeasureCompareSetting_MeasureCompareField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MeasureGuid {
            get {
                return this.MeasureGuidField;
            }
            set {
                this.MeasureGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiLogicalOperatorType LogicalOperator {
            get {
                DataWarehouseKpiLogicalOperatorType result;
                System.Enum.TryParse<DataWarehouseKpiLogicalOperatorType>(this.DataWarehouseKpiLogicalOperatorType_LogicalOperator, out result);
                return result;
            }
            set {
                this.DataWarehouseKpiLogicalOperatorType_LogicalOperator = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiMeasure.MeasureCompareSetting MeasureCompare {
            get {
                DataWarehouseKpiMeasure.MeasureCompareSetting result;
                System.Enum.TryParse<DataWarehouseKpiMeasure.MeasureCompareSetting>(this.DataWarehouseKpiMeasure_MeasureCompareSetting_MeasureCompare, out result);
                return result;
            }
            set {
                this.DataWarehouseKpiMeasure_MeasureCompareSetting_MeasureCompare = value.ToString();
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseKpiCriteria : DataTransferObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseKpiLogicalOperatorType_LogicalOperatorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationalOperatorType_RelationalOperatorField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ValueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseKpiLogicalOperatorType_LogicalOperator {
            get {
                return this.DataWarehouseKpiLogicalOperatorType_LogicalOperatorField;
            }
            set {
                this.DataWarehouseKpiLogicalOperatorType_LogicalOperatorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationalOperatorType_RelationalOperator {
            get {
                return this.RelationalOperatorType_RelationalOperatorField;
            }
            set {
                this.RelationalOperatorType_RelationalOperatorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiLogicalOperatorType LogicalOperator {
            get {
                DataWarehouseKpiLogicalOperatorType result;
                System.Enum.TryParse<DataWarehouseKpiLogicalOperatorType>(this.DataWarehouseKpiLogicalOperatorType_LogicalOperator, out result);
                return result;
            }
            set {
                this.DataWarehouseKpiLogicalOperatorType_LogicalOperator = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RelationalOperatorType RelationalOperator {
            get {
                RelationalOperatorType result;
                System.Enum.TryParse<RelationalOperatorType>(this.RelationalOperatorType_RelationalOperator, out result);
                return result;
            }
            set {
                this.RelationalOperatorType_RelationalOperator = value.ToString();
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseScorecardKpi", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseScorecardKpi : DataWarehouseKpiBase {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseScorecardKpiMeasure[] MeasuresField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseScorecardKpiMeasure[] Measures {
            get {
                return this.MeasuresField;
            }
            set {
                this.MeasuresField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiMeasureBase", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiMeasure))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseScorecardKpiMeasure))]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseKpiMeasureBase : DomainEntity {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CustomMeasureAverageEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CustomMeasureEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSettingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSettingField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DimensionFilter[] DimensionFiltersField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid GuidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IndexField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SettingsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StringifiedFiltersField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CustomMeasureAverageEntityKey {
            get {
                return this.CustomMeasureAverageEntityKeyField;
            }
            set {
                this.CustomMeasureAverageEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CustomMeasureEntityKey {
            get {
                return this.CustomMeasureEntityKeyField;
            }
            set {
                this.CustomMeasureEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSetting {
            get {
                return this.DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSettingField;
            }
            set {
                this.DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSettingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSetting {
            get {
                return this.DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSettingField;
            }
            set {
                this.DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSettingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DimensionFilter[] DimensionFilters {
            get {
                return this.DimensionFiltersField;
            }
            set {
                this.DimensionFiltersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Measure {
            get {
                return this.MeasureField;
            }
            set {
                this.MeasureField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Settings {
            get {
                return this.SettingsField;
            }
            set {
                this.SettingsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StringifiedFilters {
            get {
                return this.StringifiedFiltersField;
            }
            set {
                this.StringifiedFiltersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiMeasure.MeasureAverageSetting AverageSetting {
            get {
                DataWarehouseKpiMeasure.MeasureAverageSetting result;
                System.Enum.TryParse<DataWarehouseKpiMeasure.MeasureAverageSetting>(this.DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSetting, out result);
                return result;
            }
            set {
                this.DataWarehouseKpiMeasure_MeasureAverageSetting_AverageSetting = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiMeasure.MeasureCompareSetting CompareSetting {
            get {
                DataWarehouseKpiMeasure.MeasureCompareSetting result;
                System.Enum.TryParse<DataWarehouseKpiMeasure.MeasureCompareSetting>(this.DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSetting, out result);
                return result;
            }
            set {
                this.DataWarehouseKpiMeasure_MeasureCompareSetting_CompareSetting = value.ToString();
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseKpiMeasure : DataWarehouseKpiMeasureBase {
        
        [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiMeasure.MeasureAverageSetting", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
            "cts.DataWarehouse")]
        [System.FlagsAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum MeasureAverageSetting : int {

            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Total = 1,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Stop = 2,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route = 4,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Day = 8,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Distance = 16,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            RunTime = 32,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceTime = 64,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            FuelQuantity = 128,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DistanceHundredUnits = 256,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            TravelTime = 512,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Custom = 1024,
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiMeasure.MeasureCompareSetting", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
            "cts.DataWarehouse")]
        [System.FlagsAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum MeasureCompareSetting : int {

            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Planned = 1,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Actual = 2,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DiffAbs = 4,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DiffRel = 8,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Optimal = 16,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalConstrained = 32,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalAbs = 64,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalRel = 128,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalConstrainedAbs = 256,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalConstrainedRel = 512,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DiffAbsUnsigned = 1024,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DiffRelUnsigned = 2048,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalAbsUnsigned = 4096,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalRelUnsigned = 8192,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalConstrainedAbsUnsigned = 16384,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            OptimalConstrainedRelUnsigned = 32768,
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseScorecardKpiMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseScorecardKpiMeasure : DataWarehouseKpiMeasureBase {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseScorecardKpiMeasureCriteria CriteriaField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseScorecardKpiMeasureCriteria Criteria {
            get {
                return this.CriteriaField;
            }
            set {
                this.CriteriaField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpi", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseKpi : DataWarehouseKpiBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseKpiMeasure[] MeasuresField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiMeasure[] Measures {
            get {
                return this.MeasuresField;
            }
            set {
                this.MeasuresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpi.KpiGroupByType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
            "cts.DataWarehouse")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum KpiGroupByType : int {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OpUnit = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Time = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SecondaryDimension = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Route = 3,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Transaction = 4,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DimensionList = 5,
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiSchedule", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseDailyKpiSchedule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseMonthlyKpiSchedule))]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseKpiSchedule : AggregateRootEntity {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CultureNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseKpiOutputType_OutputTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] EmailRecipientsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExecutionTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KpiEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KpiNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastRunTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasureUnitOptions OptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorldTimeZone_TimeZoneField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CultureName {
            get {
                return this.CultureNameField;
            }
            set {
                this.CultureNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseKpiOutputType_OutputType {
            get {
                return this.DataWarehouseKpiOutputType_OutputTypeField;
            }
            set {
                this.DataWarehouseKpiOutputType_OutputTypeField = value;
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
        public string[] EmailRecipients {
            get {
                return this.EmailRecipientsField;
            }
            set {
                this.EmailRecipientsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExecutionTime {
            get {
                return this.ExecutionTimeField;
            }
            set {
                this.ExecutionTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KpiEntityKey {
            get {
                return this.KpiEntityKeyField;
            }
            set {
                this.KpiEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KpiName {
            get {
                return this.KpiNameField;
            }
            set {
                this.KpiNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastRunTime {
            get {
                return this.LastRunTimeField;
            }
            set {
                this.LastRunTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureUnitOptions Options {
            get {
                return this.OptionsField;
            }
            set {
                this.OptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorldTimeZone_TimeZone {
            get {
                return this.WorldTimeZone_TimeZoneField;
            }
            set {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiOutputType OutputType {
            get {
                DataWarehouseKpiOutputType result;
                System.Enum.TryParse<DataWarehouseKpiOutputType>(this.DataWarehouseKpiOutputType_OutputType, out result);
                return result;
            }
            set {
                this.DataWarehouseKpiOutputType_OutputType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone TimeZone {
            get {
                WorldTimeZone result;
                System.Enum.TryParse<WorldTimeZone>(this.WorldTimeZone_TimeZone, out result);
                return result;
            }
            set {
                this.WorldTimeZone_TimeZone = value.ToString();
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MeasureUnitOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MeasureUnitOptions : DataTransferObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistanceUnit_DistanceUnitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LiquidVolumeUnit_LiquidVolumeUnitField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DistanceUnit_DistanceUnit {
            get {
                return this.DistanceUnit_DistanceUnitField;
            }
            set {
                this.DistanceUnit_DistanceUnitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiquidVolumeUnit_LiquidVolumeUnit {
            get {
                return this.LiquidVolumeUnit_LiquidVolumeUnitField;
            }
            set {
                this.LiquidVolumeUnit_LiquidVolumeUnitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DistanceUnit DistanceUnit {
            get {
                DistanceUnit result;
                System.Enum.TryParse<DistanceUnit>(this.DistanceUnit_DistanceUnit, out result);
                return result;
            }
            set {
                this.DistanceUnit_DistanceUnit = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiquidVolumeUnit LiquidVolumeUnit {
            get {
                LiquidVolumeUnit result;
                System.Enum.TryParse<LiquidVolumeUnit>(this.LiquidVolumeUnit_LiquidVolumeUnit, out result);
                return result;
            }
            set {
                this.LiquidVolumeUnit_LiquidVolumeUnit = value.ToString();
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseDailyKpiSchedule", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseDailyKpiSchedule : DataWarehouseKpiSchedule {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekFlags_DaysField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeekFlags_Days {
            get {
                return this.DayOfWeekFlags_DaysField;
            }
            set {
                this.DayOfWeekFlags_DaysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DayOfWeekFlags Days {
            get {
                DayOfWeekFlags result;
                System.Enum.TryParse<DayOfWeekFlags>(this.DayOfWeekFlags_Days, out result);
                return result;
            }
            set {
                this.DayOfWeekFlags_Days = value.ToString();
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseMonthlyKpiSchedule", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseMonthlyKpiSchedule : DataWarehouseKpiSchedule {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DayOfMonthField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MonthIntervalField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DayOfMonth {
            get {
                return this.DayOfMonthField;
            }
            set {
                this.DayOfMonthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MonthInterval {
            get {
                return this.MonthIntervalField;
            }
            set {
                this.MonthIntervalField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseIntegrationStatus", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataConta" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseIntegrationStatus : AggregateRootEntity {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EndTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntegrationStatus_StatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartTimeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntegrationStatus_Status {
            get {
                return this.IntegrationStatus_StatusField;
            }
            set {
                this.IntegrationStatus_StatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public IntegrationStatus Status {
            get {
                IntegrationStatus result;
                System.Enum.TryParse<IntegrationStatus>(this.IntegrationStatus_Status, out result);
                return result;
            }
            set {
                this.IntegrationStatus_Status = value.ToString();
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseOperationsUnitLevel", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataWarehouseOperationsUnitLevel : AggregateRootEntity {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DepthField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LevelField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Depth {
            get {
                return this.DepthField;
            }
            set {
                this.DepthField = value;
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
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Level {
            get {
                return this.LevelField;
            }
            set {
                this.LevelField = value;
            }
        }
    }
}
