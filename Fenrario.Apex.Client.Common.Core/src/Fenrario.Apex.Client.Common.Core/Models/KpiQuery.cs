#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiQuery", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public class KpiQuery : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DataPointsLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseDataPointsLimiterSettings_DataPointsLimiterSettingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseKpiSortingOptions_SortByType_SortByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseKpiSortingOptions_SortOrderType_SortOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseRuleAction_RuleActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstDateInDateRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Grouping GroupingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastDateInDateRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasureUnitOptions MeasureUnitOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfTimeUnitsInBeforeTodayRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] OperationsUnitAncestorEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OperationsUnitExcludeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasureRule RuleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Grouping RuleLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeRangeType_TimeRangeToUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeUnit_TimeUnitTypeInBeforeTodayRangeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DataPointsLimiter {
            get {
                return this.DataPointsLimiterField;
            }
            set {
                this.DataPointsLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseDataPointsLimiterSettings_DataPointsLimiterSetting {
            get {
                return this.DataWarehouseDataPointsLimiterSettings_DataPointsLimiterSettingField;
            }
            set {
                this.DataWarehouseDataPointsLimiterSettings_DataPointsLimiterSettingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseKpiSortingOptions_SortByType_SortBy {
            get {
                return this.DataWarehouseKpiSortingOptions_SortByType_SortByField;
            }
            set {
                this.DataWarehouseKpiSortingOptions_SortByType_SortByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseKpiSortingOptions_SortOrderType_SortOrder {
            get {
                return this.DataWarehouseKpiSortingOptions_SortOrderType_SortOrderField;
            }
            set {
                this.DataWarehouseKpiSortingOptions_SortOrderType_SortOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseRuleAction_RuleAction {
            get {
                return this.DataWarehouseRuleAction_RuleActionField;
            }
            set {
                this.DataWarehouseRuleAction_RuleActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstDateInDateRange {
            get {
                return this.FirstDateInDateRangeField;
            }
            set {
                this.FirstDateInDateRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Grouping Groupings {
            get {
                return this.GroupingsField;
            }
            set {
                this.GroupingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastDateInDateRange {
            get {
                return this.LastDateInDateRangeField;
            }
            set {
                this.LastDateInDateRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure Measure {
            get {
                return this.MeasureField;
            }
            set {
                this.MeasureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureUnitOptions MeasureUnitOptions {
            get {
                return this.MeasureUnitOptionsField;
            }
            set {
                this.MeasureUnitOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfTimeUnitsInBeforeTodayRange {
            get {
                return this.NumberOfTimeUnitsInBeforeTodayRangeField;
            }
            set {
                this.NumberOfTimeUnitsInBeforeTodayRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] OperationsUnitAncestorEntityKeys {
            get {
                return this.OperationsUnitAncestorEntityKeysField;
            }
            set {
                this.OperationsUnitAncestorEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OperationsUnitExclude {
            get {
                return this.OperationsUnitExcludeField;
            }
            set {
                this.OperationsUnitExcludeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasureRule Rule {
            get {
                return this.RuleField;
            }
            set {
                this.RuleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Grouping RuleLevel {
            get {
                return this.RuleLevelField;
            }
            set {
                this.RuleLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeRangeType_TimeRangeToUse {
            get {
                return this.TimeRangeType_TimeRangeToUseField;
            }
            set {
                this.TimeRangeType_TimeRangeToUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeUnit_TimeUnitTypeInBeforeTodayRange {
            get {
                return this.TimeUnit_TimeUnitTypeInBeforeTodayRangeField;
            }
            set {
                this.TimeUnit_TimeUnitTypeInBeforeTodayRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseDataPointsLimiterSettings DataPointsLimiterSetting {
            get {
                DataWarehouseDataPointsLimiterSettings temp;
                System.Enum.TryParse<DataWarehouseDataPointsLimiterSettings>(this.DataWarehouseDataPointsLimiterSettings_DataPointsLimiterSetting, out temp);
                return temp;
            }
            set {
                this.DataWarehouseDataPointsLimiterSettings_DataPointsLimiterSetting = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiSortingOptions.SortByType SortBy {
            get {
                DataWarehouseKpiSortingOptions.SortByType temp;
                System.Enum.TryParse<DataWarehouseKpiSortingOptions.SortByType>(this.DataWarehouseKpiSortingOptions_SortByType_SortBy, out temp);
                return temp;
            }
            set {
                this.DataWarehouseKpiSortingOptions_SortByType_SortBy = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiSortingOptions.SortOrderType SortOrder {
            get {
                DataWarehouseKpiSortingOptions.SortOrderType temp;
                System.Enum.TryParse<DataWarehouseKpiSortingOptions.SortOrderType>(this.DataWarehouseKpiSortingOptions_SortOrderType_SortOrder, out temp);
                return temp;
            }
            set {
                this.DataWarehouseKpiSortingOptions_SortOrderType_SortOrder = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseRuleAction RuleAction {
            get {
                DataWarehouseRuleAction temp;
                System.Enum.TryParse<DataWarehouseRuleAction>(this.DataWarehouseRuleAction_RuleAction, out temp);
                return temp;
            }
            set {
                this.DataWarehouseRuleAction_RuleAction = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeRangeType TimeRangeToUse {
            get {
                TimeRangeType temp;
                System.Enum.TryParse<TimeRangeType>(this.TimeRangeType_TimeRangeToUse, out temp);
                return temp;
            }
            set {
                this.TimeRangeType_TimeRangeToUse = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeUnit TimeUnitTypeInBeforeTodayRange {
            get {
                TimeUnit temp;
                System.Enum.TryParse<TimeUnit>(this.TimeUnit_TimeUnitTypeInBeforeTodayRange, out temp);
                return temp;
            }
            set {
                this.TimeUnit_TimeUnitTypeInBeforeTodayRange = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
