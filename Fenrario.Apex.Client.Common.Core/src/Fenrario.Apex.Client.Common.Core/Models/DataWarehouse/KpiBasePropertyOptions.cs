namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiBasePropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Data" +
        "Contracts.DataWarehouse")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScorecardKpiPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KpiPropertyOptions))]
    public class KpiBasePropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseKpi_KpiGroupByType_GroupByTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseSecondaryDimensionType_GroupBySecondaryDimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DimensionFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndDateTimeFilterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GroupBySecondaryDimensionAttributeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GroupingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOwnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSharedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KpiFolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KpiFolderEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KpiFolderPropertyOptions KpiFolderOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KpiSettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfTimeUnitsToFilterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OperationsUnitDimensionFilterEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OperationsUnitDimensionsFilterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OperationsUnitGranularityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OwnerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OwnerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RulesSetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SecondaryGroupByTimeUnitSpecifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SettingsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShareableEntityAccessPermission_PermissionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SortingOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartDateTimeFilterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StringifiedFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeUnit_GroupByTimeUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeUnit_SecondaryGroupByTimeUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeUnit_TimeUnitFilterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseKpi_KpiGroupByType_GroupByType {
            get {
                return this.DataWarehouseKpi_KpiGroupByType_GroupByTypeField;
            }
            set {
                this.DataWarehouseKpi_KpiGroupByType_GroupByTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseSecondaryDimensionType_GroupBySecondaryDimension {
            get {
                return this.DataWarehouseSecondaryDimensionType_GroupBySecondaryDimensionField;
            }
            set {
                this.DataWarehouseSecondaryDimensionType_GroupBySecondaryDimensionField = value;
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
        public bool EndDateTimeFilter {
            get {
                return this.EndDateTimeFilterField;
            }
            set {
                this.EndDateTimeFilterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupBySecondaryDimensionAttribute {
            get {
                return this.GroupBySecondaryDimensionAttributeField;
            }
            set {
                this.GroupBySecondaryDimensionAttributeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Groupings {
            get {
                return this.GroupingsField;
            }
            set {
                this.GroupingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOwner {
            get {
                return this.IsOwnerField;
            }
            set {
                this.IsOwnerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KpiFolder {
            get {
                return this.KpiFolderField;
            }
            set {
                this.KpiFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KpiFolderEntityKey {
            get {
                return this.KpiFolderEntityKeyField;
            }
            set {
                this.KpiFolderEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KpiFolderPropertyOptions KpiFolderOptions {
            get {
                return this.KpiFolderOptionsField;
            }
            set {
                this.KpiFolderOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KpiSettings {
            get {
                return this.KpiSettingsField;
            }
            set {
                this.KpiSettingsField = value;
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
        public bool NumberOfTimeUnitsToFilter {
            get {
                return this.NumberOfTimeUnitsToFilterField;
            }
            set {
                this.NumberOfTimeUnitsToFilterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OperationsUnitDimensionFilterEntityKey {
            get {
                return this.OperationsUnitDimensionFilterEntityKeyField;
            }
            set {
                this.OperationsUnitDimensionFilterEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OperationsUnitDimensionsFilter {
            get {
                return this.OperationsUnitDimensionsFilterField;
            }
            set {
                this.OperationsUnitDimensionsFilterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OperationsUnitGranularity {
            get {
                return this.OperationsUnitGranularityField;
            }
            set {
                this.OperationsUnitGranularityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OwnerEntityKey {
            get {
                return this.OwnerEntityKeyField;
            }
            set {
                this.OwnerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OwnerName {
            get {
                return this.OwnerNameField;
            }
            set {
                this.OwnerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RulesSet {
            get {
                return this.RulesSetField;
            }
            set {
                this.RulesSetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecondaryGroupByTimeUnitSpecified {
            get {
                return this.SecondaryGroupByTimeUnitSpecifiedField;
            }
            set {
                this.SecondaryGroupByTimeUnitSpecifiedField = value;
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
        public bool ShareableEntityAccessPermission_Permission {
            get {
                return this.ShareableEntityAccessPermission_PermissionField;
            }
            set {
                this.ShareableEntityAccessPermission_PermissionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SortingOptions {
            get {
                return this.SortingOptionsField;
            }
            set {
                this.SortingOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartDateTimeFilter {
            get {
                return this.StartDateTimeFilterField;
            }
            set {
                this.StartDateTimeFilterField = value;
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
        public bool TimeUnit_GroupByTimeUnit {
            get {
                return this.TimeUnit_GroupByTimeUnitField;
            }
            set {
                this.TimeUnit_GroupByTimeUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeUnit_SecondaryGroupByTimeUnit {
            get {
                return this.TimeUnit_SecondaryGroupByTimeUnitField;
            }
            set {
                this.TimeUnit_SecondaryGroupByTimeUnitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeUnit_TimeUnitFilter {
            get {
                return this.TimeUnit_TimeUnitFilterField;
            }
            set {
                this.TimeUnit_TimeUnitFilterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupByType {
            get {
                return DataWarehouseKpi_KpiGroupByType_GroupByType;
            }
            set {
                DataWarehouseKpi_KpiGroupByType_GroupByType = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupBySecondaryDimension {
            get {
                return DataWarehouseSecondaryDimensionType_GroupBySecondaryDimension;
            }
            set {
                DataWarehouseSecondaryDimensionType_GroupBySecondaryDimension = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Permission {
            get {
                return ShareableEntityAccessPermission_Permission;
            }
            set {
                ShareableEntityAccessPermission_Permission = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GroupByTimeUnit {
            get {
                return TimeUnit_GroupByTimeUnit;
            }
            set {
                TimeUnit_GroupByTimeUnit = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecondaryGroupByTimeUnit {
            get {
                return TimeUnit_SecondaryGroupByTimeUnit;
            }
            set {
                TimeUnit_SecondaryGroupByTimeUnit = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeUnitFilter {
            get {
                return TimeUnit_TimeUnitFilter;
            }
            set {
                TimeUnit_TimeUnitFilter = value;
            }
        }
    }
}
