namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    ///  Data Warehouse Route.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseRouteInfoDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContra" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseRouteInfoDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CeaseDispatchUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehousePlannedAndActualType_PlannedAndActualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_RouteEndTimeVarianceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_RouteStartTimeVarianceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteDataTransferUsedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CeaseDispatchUsed {
            get {
                return this.CeaseDispatchUsedField;
            }
            set {
                this.CeaseDispatchUsedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehousePlannedAndActualType_PlannedAndActual {
            get {
                return this.DataWarehousePlannedAndActualType_PlannedAndActualField;
            }
            set {
                this.DataWarehousePlannedAndActualType_PlannedAndActualField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType {
            get {
                return this.DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceTypeField;
            }
            set {
                this.DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType {
            get {
                return this.DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceTypeField;
            }
            set {
                this.DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_RouteEndTimeVarianceType {
            get {
                return this.DataWarehouseTimeVarianceType_RouteEndTimeVarianceTypeField;
            }
            set {
                this.DataWarehouseTimeVarianceType_RouteEndTimeVarianceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_RouteStartTimeVarianceType {
            get {
                return this.DataWarehouseTimeVarianceType_RouteStartTimeVarianceTypeField;
            }
            set {
                this.DataWarehouseTimeVarianceType_RouteStartTimeVarianceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteDataTransferUsed {
            get {
                return this.RouteDataTransferUsedField;
            }
            set {
                this.RouteDataTransferUsedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehousePlannedAndActualType PlannedAndActual {
            get {
                DataWarehousePlannedAndActualType result;
                System.Enum.TryParse(DataWarehousePlannedAndActualType_PlannedAndActual, out result);
                return result;
            }
            set {
                DataWarehousePlannedAndActualType_PlannedAndActual = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType RouteArrivalTimeVarianceType {
            get {
                DataWarehouseTimeVarianceType result;
                System.Enum.TryParse(DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType, out result);
                return result;
            }
            set {
                DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType RouteDepartureTimeVarianceType {
            get {
                DataWarehouseTimeVarianceType result;
                System.Enum.TryParse(DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType, out result);
                return result;
            }
            set {
                DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType RouteEndTimeVarianceType {
            get {
                DataWarehouseTimeVarianceType result;
                System.Enum.TryParse(DataWarehouseTimeVarianceType_RouteEndTimeVarianceType, out result);
                return result;
            }
            set {
                DataWarehouseTimeVarianceType_RouteEndTimeVarianceType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType RouteStartTimeVarianceType {
            get {
                DataWarehouseTimeVarianceType result;
                System.Enum.TryParse(DataWarehouseTimeVarianceType_RouteStartTimeVarianceType, out result);
                return result;
            }
            set {
                DataWarehouseTimeVarianceType_RouteStartTimeVarianceType = value.ToString();
            }
        }
    }
    
    /// <summary>
    ///  Data Warehouse Route.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseRoute", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContra" +
        "cts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseRoute : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DataWarehouseRouteInternalKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentClassesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentTypeDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentTypeIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScenarioIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerNamesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerTypeDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerTypeIdsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DataWarehouseRouteInternalKey {
            get {
                return this.DataWarehouseRouteInternalKeyField;
            }
            set {
                this.DataWarehouseRouteInternalKeyField = value;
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
        public string EquipmentClasses {
            get {
                return this.EquipmentClassesField;
            }
            set {
                this.EquipmentClassesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentDescriptions {
            get {
                return this.EquipmentDescriptionsField;
            }
            set {
                this.EquipmentDescriptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentIds {
            get {
                return this.EquipmentIdsField;
            }
            set {
                this.EquipmentIdsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeDescriptions {
            get {
                return this.EquipmentTypeDescriptionsField;
            }
            set {
                this.EquipmentTypeDescriptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentTypeIds {
            get {
                return this.EquipmentTypeIdsField;
            }
            set {
                this.EquipmentTypeIdsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteDate {
            get {
                return this.RouteDateField;
            }
            set {
                this.RouteDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScenarioIdentifier {
            get {
                return this.ScenarioIdentifierField;
            }
            set {
                this.ScenarioIdentifierField = value;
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
        public string WorkerIds {
            get {
                return this.WorkerIdsField;
            }
            set {
                this.WorkerIdsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerNames {
            get {
                return this.WorkerNamesField;
            }
            set {
                this.WorkerNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerTypeDescriptions {
            get {
                return this.WorkerTypeDescriptionsField;
            }
            set {
                this.WorkerTypeDescriptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkerTypeIds {
            get {
                return this.WorkerTypeIdsField;
            }
            set {
                this.WorkerTypeIdsField = value;
            }
        }
    }
    
    /// <summary>
    ///  Data Warehouse Service Type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseServiceTypeDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataC" +
        "ontracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseServiceTypeDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseServiceType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StopActionType_ServiceTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseServiceType_Type {
            get {
                return this.DataWarehouseServiceType_TypeField;
            }
            set {
                this.DataWarehouseServiceType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StopActionType_ServiceType {
            get {
                return this.StopActionType_ServiceTypeField;
            }
            set {
                this.StopActionType_ServiceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseServiceType Type {
            get {
                DataWarehouseServiceType result;
                System.Enum.TryParse(DataWarehouseServiceType_Type, out result);
                return result;
            }
            set {
                DataWarehouseServiceType_Type = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StopActionType ServiceType {
            get {
                StopActionType result;
                System.Enum.TryParse(StopActionType_ServiceType, out result);
                return result;
            }
            set {
                StopActionType_ServiceType = value.ToString();
            }
        }
    }
    
    /// <summary>
    ///  Data Warehouse Speeding Exception Rule.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseSpeedingExceptionRuleDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShar" +
        "ed.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseSpeedingExceptionRuleDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseResourceEventType_EventTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResourceExceptionRule_RuleType_RuleTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuleDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuleIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseResourceEventType_EventType {
            get {
                return this.DataWarehouseResourceEventType_EventTypeField;
            }
            set {
                this.DataWarehouseResourceEventType_EventTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResourceExceptionRule_RuleType_RuleType {
            get {
                return this.ResourceExceptionRule_RuleType_RuleTypeField;
            }
            set {
                this.ResourceExceptionRule_RuleType_RuleTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleDescription {
            get {
                return this.RuleDescriptionField;
            }
            set {
                this.RuleDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleIdentifier {
            get {
                return this.RuleIdentifierField;
            }
            set {
                this.RuleIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseResourceEventType EventType {
            get {
                DataWarehouseResourceEventType result;
                System.Enum.TryParse(DataWarehouseResourceEventType_EventType, out result);
                return result;
            }
            set {
                DataWarehouseResourceEventType_EventType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceExceptionRule.RuleType RuleType {
            get {
                ResourceExceptionRule.RuleType result;
                System.Enum.TryParse(ResourceExceptionRule_RuleType_RuleType, out result);
                return result;
            }
            set {
                ResourceExceptionRule_RuleType_RuleType = value.ToString();
            }
        }
    }
    
    /// <summary>
    ///  Data Warehouse Stop Info.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseStopInfoDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseStopInfoDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseStopInfoDimension_StopExecutionType_ExecutionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseStopType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_ActualTimeWindowVarianceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_ArrivalVarianceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_DepartureVarianceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDay {
            get {
                return this.DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDayField;
            }
            set {
                this.DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseStopInfoDimension_StopExecutionType_ExecutionType {
            get {
                return this.DataWarehouseStopInfoDimension_StopExecutionType_ExecutionTypeField;
            }
            set {
                this.DataWarehouseStopInfoDimension_StopExecutionType_ExecutionTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseStopType_Type {
            get {
                return this.DataWarehouseStopType_TypeField;
            }
            set {
                this.DataWarehouseStopType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_ActualTimeWindowVarianceType {
            get {
                return this.DataWarehouseTimeVarianceType_ActualTimeWindowVarianceTypeField;
            }
            set {
                this.DataWarehouseTimeVarianceType_ActualTimeWindowVarianceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_ArrivalVarianceType {
            get {
                return this.DataWarehouseTimeVarianceType_ArrivalVarianceTypeField;
            }
            set {
                this.DataWarehouseTimeVarianceType_ArrivalVarianceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_DepartureVarianceType {
            get {
                return this.DataWarehouseTimeVarianceType_DepartureVarianceTypeField;
            }
            set {
                this.DataWarehouseTimeVarianceType_DepartureVarianceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceType {
            get {
                return this.DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceTypeField;
            }
            set {
                this.DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseStopInfoDimension.IsOffDayStop ServicedDuringOffDay {
            get {
                DataWarehouseStopInfoDimension.IsOffDayStop result;
                System.Enum.TryParse(DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDay, out result);
                return result;
            }
            set {
                DataWarehouseStopInfoDimension_IsOffDayStop_ServicedDuringOffDay = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseStopInfoDimension.StopExecutionType ExecutionType {
            get {
                DataWarehouseStopInfoDimension.StopExecutionType result;
                System.Enum.TryParse(DataWarehouseStopInfoDimension_StopExecutionType_ExecutionType, out result);
                return result;
            }
            set {
                DataWarehouseStopInfoDimension_StopExecutionType_ExecutionType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseStopType Type {
            get {
                DataWarehouseStopType result;
                System.Enum.TryParse(DataWarehouseStopType_Type, out result);
                return result;
            }
            set {
                DataWarehouseStopType_Type = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType ActualTimeWindowVarianceType {
            get {
                DataWarehouseTimeVarianceType result;
                System.Enum.TryParse(DataWarehouseTimeVarianceType_ActualTimeWindowVarianceType, out result);
                return result;
            }
            set {
                DataWarehouseTimeVarianceType_ActualTimeWindowVarianceType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType ArrivalVarianceType {
            get {
                DataWarehouseTimeVarianceType result;
                System.Enum.TryParse(DataWarehouseTimeVarianceType_ArrivalVarianceType, out result);
                return result;
            }
            set {
                DataWarehouseTimeVarianceType_ArrivalVarianceType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType DepartureVarianceType {
            get {
                DataWarehouseTimeVarianceType result;
                System.Enum.TryParse(DataWarehouseTimeVarianceType_DepartureVarianceType, out result);
                return result;
            }
            set {
                DataWarehouseTimeVarianceType_DepartureVarianceType = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseTimeVarianceType PlannedTimeWindowVarianceType {
            get {
                DataWarehouseTimeVarianceType result;
                System.Enum.TryParse(DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceType, out result);
                return result;
            }
            set {
                DataWarehouseTimeVarianceType_PlannedTimeWindowVarianceType = value.ToString();
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseStopInfoDimension.IsOffDayStop", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShar" +
            "ed.DataContracts.DataWarehouse")]
        public enum IsOffDayStop {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            No = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Yes = 1,
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseStopInfoDimension.StopExecutionType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Se" +
            "rvices.WCFShared.DataContracts.DataWarehouse")]
        public enum StopExecutionType {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PlannedOnly = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ExecutedOnly = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PlannedAndExecuted = 3,
        }
    }
    
    /// <summary>
    ///  Data Warehouse Stop Type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseStopTypeDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.D" +
        "ataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseStopTypeDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseStopType_TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseStopType_Type {
            get {
                return this.DataWarehouseStopType_TypeField;
            }
            set {
                this.DataWarehouseStopType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseStopType Type {
            get {
                DataWarehouseStopType result;
                System.Enum.TryParse(DataWarehouseStopType_Type, out result);
                return result;
            }
            set {
                DataWarehouseStopType_Type = value.ToString();
            }
        }
    }
    
    /// <summary>
    ///  Data Warehouse Telematics Device Input Output Accessory.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseTelematicsDeviceInputOutputAccessoryDimension", Namespace="http://schemas.datac" +
        "ontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWar" +
        "ehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseTelematicsDeviceInputOutputAccessoryDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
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
    }
    
    /// <summary>
    ///  Data Warehouse Telematics Device.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseTelematicsDeviceDimension", Namespace="http://schemas.datacontract.org/2004/07" +
        "/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseTelematicsDeviceDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedInRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelematicsProviderType_AccessoryTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedInRegionIdentifier {
            get {
                return this.CreatedInRegionIdentifierField;
            }
            set {
                this.CreatedInRegionIdentifierField = value;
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
        public string TelematicsProviderType_AccessoryType {
            get {
                return this.TelematicsProviderType_AccessoryTypeField;
            }
            set {
                this.TelematicsProviderType_AccessoryTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TelematicsProviderType AccessoryType {
            get {
                TelematicsProviderType result;
                System.Enum.TryParse(TelematicsProviderType_AccessoryType, out result);
                return result;
            }
            set {
                TelematicsProviderType_AccessoryType = value.ToString();
            }
        }
    }
    
    /// <summary>
    ///  Data Warehouse Temperature Exception Rule.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseTemperatureExceptionRuleDimension", Namespace="http://schemas.datacontract.or" +
        "g/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseTemperatureExceptionRuleDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuleDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuleIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleDescription {
            get {
                return this.RuleDescriptionField;
            }
            set {
                this.RuleDescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleIdentifier {
            get {
                return this.RuleIdentifierField;
            }
            set {
                this.RuleIdentifierField = value;
            }
        }
    }
    
    /// <summary>
    ///  Data Warehouse Worker Type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseWorkerTypeDimension", Namespace="http://schemas.datacontract.org/2004/07/Roadn" +
        "et.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public partial class DataWarehouseWorkerTypeDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedInRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkerTypeIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatedInRegionIdentifier {
            get {
                return this.CreatedInRegionIdentifierField;
            }
            set {
                this.CreatedInRegionIdentifierField = value;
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
        public string WorkerTypeIdentifier {
            get {
                return this.WorkerTypeIdentifierField;
            }
            set {
                this.WorkerTypeIdentifierField = value;
            }
        }
    }
}
