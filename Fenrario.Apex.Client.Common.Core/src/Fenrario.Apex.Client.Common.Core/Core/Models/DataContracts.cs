namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveDataFeedStatusResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrieveDataFeedStatusResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataFeedEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataFeedPausedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DataFeedPausedTimeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataFeedEnabled {
            get {
                return this.DataFeedEnabledField;
            }
            set {
                this.DataFeedEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataFeedPaused {
            get {
                return this.DataFeedPausedField;
            }
            set {
                this.DataFeedPausedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DataFeedPausedTime {
            get {
                return this.DataFeedPausedTimeField;
            }
            set {
                this.DataFeedPausedTimeField = value;
            }
        }
    }

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrievePerformanceMonitoringInfoResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrievePerformanceMonitoringInfoResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Base.Measurement.Distance DistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> EngineRunTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Base.Measurement.FuelEconomy FuelEconomyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Base.Measurement.LiquidVolume FuelUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PercentHighSpeedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PercentIdleTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PercentTimeInCruiseControlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PercentTimeInTopGearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName WorkerNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.Distance Distance {
            get {
                return this.DistanceField;
            }
            set {
                this.DistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EngineRunTime {
            get {
                return this.EngineRunTimeField;
            }
            set {
                this.EngineRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.FuelEconomy FuelEconomy {
            get {
                return this.FuelEconomyField;
            }
            set {
                this.FuelEconomyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.LiquidVolume FuelUsed {
            get {
                return this.FuelUsedField;
            }
            set {
                this.FuelUsedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PercentHighSpeedTime {
            get {
                return this.PercentHighSpeedTimeField;
            }
            set {
                this.PercentHighSpeedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PercentIdleTime {
            get {
                return this.PercentIdleTimeField;
            }
            set {
                this.PercentIdleTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PercentTimeInCruiseControl {
            get {
                return this.PercentTimeInCruiseControlField;
            }
            set {
                this.PercentTimeInCruiseControlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PercentTimeInTopGear {
            get {
                return this.PercentTimeInTopGearField;
            }
            set {
                this.PercentTimeInTopGearField = value;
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
        public string WorkerIdentifier {
            get {
                return this.WorkerIdentifierField;
            }
            set {
                this.WorkerIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName WorkerName {
            get {
                return this.WorkerNameField;
            }
            set {
                this.WorkerNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrievePerformanceMonitoringAggregateOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrievePerformanceMonitoringAggregateOptions : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AggregateLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartDateField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AggregateLevel {
            get {
                return this.AggregateLevelField;
            }
            set {
                this.AggregateLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrievePerformanceMonitoringAggregateResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrievePerformanceMonitoringAggregateResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PerformanceMonitoringAggregateData[] DataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PerformanceMonitoringMetrics SummaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalItemsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PerformanceMonitoringAggregateData[] Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PerformanceMonitoringMetrics Summary {
            get {
                return this.SummaryField;
            }
            set {
                this.SummaryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalItems {
            get {
                return this.TotalItemsField;
            }
            set {
                this.TotalItemsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveWorkerOverviewOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrieveWorkerOverviewOptions : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] DutyStatusListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludeActiveRoutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludeInactiveRoutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] FavoriteEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageIndexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SmartSearchTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.SortingDetail[] SortOrderField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] DutyStatusList {
            get {
                return this.DutyStatusListField;
            }
            set {
                this.DutyStatusListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExcludeActiveRoutes {
            get {
                return this.ExcludeActiveRoutesField;
            }
            set {
                this.ExcludeActiveRoutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExcludeInactiveRoutes {
            get {
                return this.ExcludeInactiveRoutesField;
            }
            set {
                this.ExcludeInactiveRoutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] FavoriteEntityKeys {
            get {
                return this.FavoriteEntityKeysField;
            }
            set {
                this.FavoriteEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageIndex {
            get {
                return this.PageIndexField;
            }
            set {
                this.PageIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageSize {
            get {
                return this.PageSizeField;
            }
            set {
                this.PageSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmartSearchText {
            get {
                return this.SmartSearchTextField;
            }
            set {
                this.SmartSearchTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.SortingDetail[] SortOrder {
            get {
                return this.SortOrderField;
            }
            set {
                this.SortOrderField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveOperationalMetricsOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrieveOperationalMetricsOptions : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CancelledOrderCountBySourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CancelledOrderCountByTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] DepotEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EarliestRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EarliestUnassignedOrderDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentCountByMotionStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentCountByOnActiveRouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderCountByStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderCountByTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime OrderDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResourceExceptionCountByAcknowledgedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteCountByRouteStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartOfDayUtcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeWindowCountByMissedTimeWindowTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnacknowledgedResourceExceptionCountByRuleKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnassignedOrderCountByTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerCountByDutyStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerCountByOnActiveRouteField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CancelledOrderCountBySource {
            get {
                return this.CancelledOrderCountBySourceField;
            }
            set {
                this.CancelledOrderCountBySourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CancelledOrderCountByType {
            get {
                return this.CancelledOrderCountByTypeField;
            }
            set {
                this.CancelledOrderCountByTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentDate {
            get {
                return this.CurrentDateField;
            }
            set {
                this.CurrentDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] DepotEntityKeys {
            get {
                return this.DepotEntityKeysField;
            }
            set {
                this.DepotEntityKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EarliestRouteTime {
            get {
                return this.EarliestRouteTimeField;
            }
            set {
                this.EarliestRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EarliestUnassignedOrderDate {
            get {
                return this.EarliestUnassignedOrderDateField;
            }
            set {
                this.EarliestUnassignedOrderDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentCountByMotionState {
            get {
                return this.EquipmentCountByMotionStateField;
            }
            set {
                this.EquipmentCountByMotionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentCountByOnActiveRoute {
            get {
                return this.EquipmentCountByOnActiveRouteField;
            }
            set {
                this.EquipmentCountByOnActiveRouteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderCountByState {
            get {
                return this.OrderCountByStateField;
            }
            set {
                this.OrderCountByStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderCountByType {
            get {
                return this.OrderCountByTypeField;
            }
            set {
                this.OrderCountByTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OrderDate {
            get {
                return this.OrderDateField;
            }
            set {
                this.OrderDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResourceExceptionCountByAcknowledged {
            get {
                return this.ResourceExceptionCountByAcknowledgedField;
            }
            set {
                this.ResourceExceptionCountByAcknowledgedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteCountByRouteState {
            get {
                return this.RouteCountByRouteStateField;
            }
            set {
                this.RouteCountByRouteStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartOfDayUtc {
            get {
                return this.StartOfDayUtcField;
            }
            set {
                this.StartOfDayUtcField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeWindowCountByMissedTimeWindowType {
            get {
                return this.TimeWindowCountByMissedTimeWindowTypeField;
            }
            set {
                this.TimeWindowCountByMissedTimeWindowTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnacknowledgedResourceExceptionCountByRuleKey {
            get {
                return this.UnacknowledgedResourceExceptionCountByRuleKeyField;
            }
            set {
                this.UnacknowledgedResourceExceptionCountByRuleKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnassignedOrderCountByType {
            get {
                return this.UnassignedOrderCountByTypeField;
            }
            set {
                this.UnassignedOrderCountByTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerCountByDutyStatus {
            get {
                return this.WorkerCountByDutyStatusField;
            }
            set {
                this.WorkerCountByDutyStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerCountByOnActiveRoute {
            get {
                return this.WorkerCountByOnActiveRouteField;
            }
            set {
                this.WorkerCountByOnActiveRouteField = value;
            }
        }
    }
 

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationalMetrics", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class OperationalMetrics : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.ManipulationSource, int> CancelledOrderCountBySourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OrderType, int> CancelledOrderCountByTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.MotionState, int> EquipmentCountByMotionStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<bool, int> EquipmentCountByOnActiveRouteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OrderState, int> OrderCountByStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OrderType, int> OrderCountByTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<bool, int> ResourceExceptionCountByAcknowledgedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.RouteState, int> RouteCountByRouteStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.MissedTimeWindowType, int> TimeWindowCountByMissedTimeWindowTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, int> UnacknowledgedResourceExceptionCountByRuleKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OrderType, int> UnassignedOrderCountByTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.WorkerDutyStatus, int> WorkerCountByDutyStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<bool, int> WorkerCountByOnActiveRouteField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.ManipulationSource, int> CancelledOrderCountBySource {
            get {
                return this.CancelledOrderCountBySourceField;
            }
            set {
                this.CancelledOrderCountBySourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OrderType, int> CancelledOrderCountByType {
            get {
                return this.CancelledOrderCountByTypeField;
            }
            set {
                this.CancelledOrderCountByTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.MotionState, int> EquipmentCountByMotionState {
            get {
                return this.EquipmentCountByMotionStateField;
            }
            set {
                this.EquipmentCountByMotionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<bool, int> EquipmentCountByOnActiveRoute {
            get {
                return this.EquipmentCountByOnActiveRouteField;
            }
            set {
                this.EquipmentCountByOnActiveRouteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OrderState, int> OrderCountByState {
            get {
                return this.OrderCountByStateField;
            }
            set {
                this.OrderCountByStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OrderType, int> OrderCountByType {
            get {
                return this.OrderCountByTypeField;
            }
            set {
                this.OrderCountByTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<bool, int> ResourceExceptionCountByAcknowledged {
            get {
                return this.ResourceExceptionCountByAcknowledgedField;
            }
            set {
                this.ResourceExceptionCountByAcknowledgedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.RouteState, int> RouteCountByRouteState {
            get {
                return this.RouteCountByRouteStateField;
            }
            set {
                this.RouteCountByRouteStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.MissedTimeWindowType, int> TimeWindowCountByMissedTimeWindowType {
            get {
                return this.TimeWindowCountByMissedTimeWindowTypeField;
            }
            set {
                this.TimeWindowCountByMissedTimeWindowTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, int> UnacknowledgedResourceExceptionCountByRuleKey {
            get {
                return this.UnacknowledgedResourceExceptionCountByRuleKeyField;
            }
            set {
                this.UnacknowledgedResourceExceptionCountByRuleKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.OrderType, int> UnassignedOrderCountByType {
            get {
                return this.UnassignedOrderCountByTypeField;
            }
            set {
                this.UnassignedOrderCountByTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Fenrario.Apex.Client.Common.Core.Models.WorkerDutyStatus, int> WorkerCountByDutyStatus {
            get {
                return this.WorkerCountByDutyStatusField;
            }
            set {
                this.WorkerCountByDutyStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<bool, int> WorkerCountByOnActiveRoute {
            get {
                return this.WorkerCountByOnActiveRouteField;
            }
            set {
                this.WorkerCountByOnActiveRouteField = value;
            }
        }
    }
}
