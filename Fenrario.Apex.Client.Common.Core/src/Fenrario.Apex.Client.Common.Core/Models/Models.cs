#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// The <see cref="DataWarehouseKpiExportFileResult" /> contains a KPI execution job result.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiExportFileResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared" +
        ".DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseKpiExportFileResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseFileType_FileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long FileSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileUrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KpiNameField;
        
        /// <summary>
        /// The String value of the enum <see cref="DataWarehouseFileType"/> of the export file.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseFileType_FileType {
            get {
                return this.DataWarehouseFileType_FileTypeField;
            }
            set {
                this.DataWarehouseFileType_FileTypeField = value;
            }
        }
        
        /// <summary>
        /// The name of the export file.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                this.FileNameField = value;
            }
        }
        
        /// <summary>
        /// The size of the export file.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FileSize {
            get {
                return this.FileSizeField;
            }
            set {
                this.FileSizeField = value;
            }
        }
        
        /// <summary>
        /// The URL to download the export file.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileUrl {
            get {
                return this.FileUrlField;
            }
            set {
                this.FileUrlField = value;
            }
        }
        
        /// <summary>
        /// The name of the KPI associated with the export file.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KpiName {
            get {
                return this.KpiNameField;
            }
            set {
                this.KpiNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the written file type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseFileType FileType {
            get {
                DataWarehouseFileType result;
                System.Enum.TryParse(this.DataWarehouseFileType_FileType, out result);
                return result;
            }
            set {
                this.DataWarehouseFileType_FileType = value.ToString();
            }
        }
    }
    
    /// <summary>
    /// The <see cref="DataWarehouseCleansingJobInfo"/> class represents the state of a Data Warehouse cleansing
    /// job. The properties describe progress and the results.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseCleansingJobInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared" +
        ".DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseCleansingJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseCleansingResult ResultField;
        
        /// <summary>
        /// Gets the progress as a value between 0.0 and 100.0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        /// <summary>
        /// Gets the results of the job (only provided once the job has completed).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseCleansingResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    
    /// <summary>
    /// The <see cref="DataWarehouseCleansingResult" /> provides information about the results of a Data Warehouse cleansing.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseCleansingResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared." +
        "DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseCleansingResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RemovedRoutesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalRoutesCountField;
        
        /// <summary>
        /// The number of Routes which were removed in the cleansing job.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RemovedRoutesCount {
            get {
                return this.RemovedRoutesCountField;
            }
            set {
                this.RemovedRoutesCountField = value;
            }
        }
        
        /// <summary>
        /// The total number of Routes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalRoutesCount {
            get {
                return this.TotalRoutesCountField;
            }
            set {
                this.TotalRoutesCountField = value;
            }
        }
    }
    
    /// <summary>
    /// The <see cref="FindCustomersJobInfo"/> class represents the state of a customer finder job. The properties describe
    /// progress and the results.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FindCustomersJobInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administrati" +
        "on.DataContracts")]
    [System.SerializableAttribute()]
    public class FindCustomersJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FindCustomersResult ResultField;
        
        /// <summary>
        /// Gets the results of the job (only provided once the job has completed).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FindCustomersResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    
    /// <summary>
    /// The <see cref="FindCustomersResult"/> contains the results of the Customer Finder job.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FindCustomersResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administrati" +
        "on.DataContracts")]
    [System.SerializableAttribute()]
    public class FindCustomersResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerInfo[] CustomerInfosField;
        
        /// <summary>
        /// A set of <see cref="CustomerInfo"/> objects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerInfo[] CustomerInfos {
            get {
                return this.CustomerInfosField;
            }
            set {
                this.CustomerInfosField = value;
            }
        }
    }
    
    /// <summary>
    /// The <see cref="CustomerInfo"/> contains information about a customer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administrati" +
        "on.DataContracts")]
    [System.SerializableAttribute()]
    public class CustomerInfo : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartnerDescriptionField;
        
        /// <summary>
        /// The description of the customer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// The identifier of the customer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        /// <summary>
        /// The description of the service partner.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartnerDescription {
            get {
                return this.PartnerDescriptionField;
            }
            set {
                this.PartnerDescriptionField = value;
            }
        }
    }
    
    /// <summary>
    /// The <see cref="DataWarehouseKpiExecutionJobInfo"/> class represents the state of a Data Warehouse KPI execution
    /// job. The properties describe progress and the results.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiExecutionJobInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Que" +
        "ry.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseKpiExecutionJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KpiQueryResults QueryResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseKpiExecutionJobResult ResultField;
        
        /// <summary>
        /// Gets the progress as a value between 0.0 and 100.0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
        
        /// <summary>
        /// Gets the KPI query results of the job (only provided once the job has started to process Data Warehouse query(s)).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KpiQueryResults QueryResults {
            get {
                return this.QueryResultsField;
            }
            set {
                this.QueryResultsField = value;
            }
        }
        
        /// <summary>
        /// Gets the results of the job (only provided once the job has completed).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiExecutionJobResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    
    /// <summary>
    /// The <see cref="KpiQueryResults" /> contains Results of the executed Kpi query result status and a collection of query
    /// results.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiQueryResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.D" +
        "ataWarehouse")]
    [System.SerializableAttribute()]
    public class KpiQueryResults : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> KpiExecutionJobPKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseAccountDimension> ReferencedAccountsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseCargoExceptionTypeDimension> ReferencedCargoExceptionTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseCargoUnitTypeDimension> ReferencedCargoUnitTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseCostTypeDimension> ReferencedCostTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseDoorStateExceptionRuleDimension> ReferencedDoorStateExceptionRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseEngineIdleExceptionRuleDimension> ReferencedEngineIdleExceptionRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentClassDimension> ReferencedEquipmentClassesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentManufacturerDimension> ReferencedEquipmentManufacturersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentTypeDimension> ReferencedEquipmentTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentDimension> ReferencedEquipmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseIdlingTypeDimension> ReferencedIdlingTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseLocationDimension> ReferencedLocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseMobileDeviceDimension> ReferencedMobileDevicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseNavRecalculationReasonDimension> ReferencedNavRecalculationReasonsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseOperationsUnitDimension> ReferencedOperationsUnitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehousePlannedAndActualDimension> ReferencedPlannedAndActualsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehousePowerTakeOffExceptionRuleDimension> ReferencedPowerTakeOffExceptionRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseRouteDescriptorDimension> ReferencedRouteDescriptorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseRouteInfoDimension> ReferencedRouteInfosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseRoute> ReferencedRoutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseServiceLocationCategoryDimension> ReferencedServiceLocationCategoriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseServiceTypeDimension> ReferencedServiceTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseSpeedingExceptionRuleDimension> ReferencedSpeedingExceptionRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseStopInfoDimension> ReferencedStopInfosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseStopTypeDimension> ReferencedStopTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseTelematicsDeviceInputOutputAccessoryDimension> ReferencedTelematicsDeviceInputOutputAccessoriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseTelematicsDeviceDimension> ReferencedTelematicsDevicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseTemperatureExceptionRuleDimension> ReferencedTemperatureExceptionRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseWorkerTypeDimension> ReferencedWorkerTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<long, DataWarehouseWorkerDimension> ReferencedWorkersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KpiQueryResultItem[] ResultsField;
        
        /// <summary>
        /// The Kpi ExecutionJob for this Kpi query result being reported
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KpiExecutionJobPKey {
            get {
                return this.KpiExecutionJobPKeyField;
            }
            set {
                this.KpiExecutionJobPKeyField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Accounts Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseAccountDimension> ReferencedAccounts {
            get {
                return this.ReferencedAccountsField;
            }
            set {
                this.ReferencedAccountsField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of CargoExceptionTypes Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseCargoExceptionTypeDimension> ReferencedCargoExceptionTypes {
            get {
                return this.ReferencedCargoExceptionTypesField;
            }
            set {
                this.ReferencedCargoExceptionTypesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of CargoUnitTypes Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseCargoUnitTypeDimension> ReferencedCargoUnitTypes {
            get {
                return this.ReferencedCargoUnitTypesField;
            }
            set {
                this.ReferencedCargoUnitTypesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of CostTypes Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseCostTypeDimension> ReferencedCostTypes {
            get {
                return this.ReferencedCostTypesField;
            }
            set {
                this.ReferencedCostTypesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of DoorStateExceptionRules Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseDoorStateExceptionRuleDimension> ReferencedDoorStateExceptionRules {
            get {
                return this.ReferencedDoorStateExceptionRulesField;
            }
            set {
                this.ReferencedDoorStateExceptionRulesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of EngineIdleExceptionRules Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEngineIdleExceptionRuleDimension> ReferencedEngineIdleExceptionRules {
            get {
                return this.ReferencedEngineIdleExceptionRulesField;
            }
            set {
                this.ReferencedEngineIdleExceptionRulesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Equipment Classes Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentClassDimension> ReferencedEquipmentClasses {
            get {
                return this.ReferencedEquipmentClassesField;
            }
            set {
                this.ReferencedEquipmentClassesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Equipment Manufacturers Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentManufacturerDimension> ReferencedEquipmentManufacturers {
            get {
                return this.ReferencedEquipmentManufacturersField;
            }
            set {
                this.ReferencedEquipmentManufacturersField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Equipment Types Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentTypeDimension> ReferencedEquipmentTypes {
            get {
                return this.ReferencedEquipmentTypesField;
            }
            set {
                this.ReferencedEquipmentTypesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Equipment Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentDimension> ReferencedEquipments {
            get {
                return this.ReferencedEquipmentsField;
            }
            set {
                this.ReferencedEquipmentsField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Idling Types Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseIdlingTypeDimension> ReferencedIdlingTypes {
            get {
                return this.ReferencedIdlingTypesField;
            }
            set {
                this.ReferencedIdlingTypesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Locations Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseLocationDimension> ReferencedLocations {
            get {
                return this.ReferencedLocationsField;
            }
            set {
                this.ReferencedLocationsField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of MobileDevices Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseMobileDeviceDimension> ReferencedMobileDevices {
            get {
                return this.ReferencedMobileDevicesField;
            }
            set {
                this.ReferencedMobileDevicesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Nav Recalculation Reasons Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseNavRecalculationReasonDimension> ReferencedNavRecalculationReasons {
            get {
                return this.ReferencedNavRecalculationReasonsField;
            }
            set {
                this.ReferencedNavRecalculationReasonsField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of OperationsUnits Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseOperationsUnitDimension> ReferencedOperationsUnits {
            get {
                return this.ReferencedOperationsUnitsField;
            }
            set {
                this.ReferencedOperationsUnitsField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of PlannedAndActuals Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehousePlannedAndActualDimension> ReferencedPlannedAndActuals {
            get {
                return this.ReferencedPlannedAndActualsField;
            }
            set {
                this.ReferencedPlannedAndActualsField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of PowerTakeOffExceptionRules Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehousePowerTakeOffExceptionRuleDimension> ReferencedPowerTakeOffExceptionRules {
            get {
                return this.ReferencedPowerTakeOffExceptionRulesField;
            }
            set {
                this.ReferencedPowerTakeOffExceptionRulesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Route Descriptors Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseRouteDescriptorDimension> ReferencedRouteDescriptors {
            get {
                return this.ReferencedRouteDescriptorsField;
            }
            set {
                this.ReferencedRouteDescriptorsField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Route Infos Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseRouteInfoDimension> ReferencedRouteInfos {
            get {
                return this.ReferencedRouteInfosField;
            }
            set {
                this.ReferencedRouteInfosField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Routes Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseRoute> ReferencedRoutes {
            get {
                return this.ReferencedRoutesField;
            }
            set {
                this.ReferencedRoutesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Service Location Categories Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseServiceLocationCategoryDimension> ReferencedServiceLocationCategories {
            get {
                return this.ReferencedServiceLocationCategoriesField;
            }
            set {
                this.ReferencedServiceLocationCategoriesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of ServiceTypes Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseServiceTypeDimension> ReferencedServiceTypes {
            get {
                return this.ReferencedServiceTypesField;
            }
            set {
                this.ReferencedServiceTypesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of SpeedingExceptionRules Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseSpeedingExceptionRuleDimension> ReferencedSpeedingExceptionRules {
            get {
                return this.ReferencedSpeedingExceptionRulesField;
            }
            set {
                this.ReferencedSpeedingExceptionRulesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Stop Infos Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseStopInfoDimension> ReferencedStopInfos {
            get {
                return this.ReferencedStopInfosField;
            }
            set {
                this.ReferencedStopInfosField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of Stop Types Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseStopTypeDimension> ReferencedStopTypes {
            get {
                return this.ReferencedStopTypesField;
            }
            set {
                this.ReferencedStopTypesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of telematics device input/output accessories Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseTelematicsDeviceInputOutputAccessoryDimension> ReferencedTelematicsDeviceInputOutputAccessories {
            get {
                return this.ReferencedTelematicsDeviceInputOutputAccessoriesField;
            }
            set {
                this.ReferencedTelematicsDeviceInputOutputAccessoriesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of telematics devices Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseTelematicsDeviceDimension> ReferencedTelematicsDevices {
            get {
                return this.ReferencedTelematicsDevicesField;
            }
            set {
                this.ReferencedTelematicsDevicesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of TemperatureExceptionRules Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseTemperatureExceptionRuleDimension> ReferencedTemperatureExceptionRules {
            get {
                return this.ReferencedTemperatureExceptionRulesField;
            }
            set {
                this.ReferencedTemperatureExceptionRulesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of worker types Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseWorkerTypeDimension> ReferencedWorkerTypes {
            get {
                return this.ReferencedWorkerTypesField;
            }
            set {
                this.ReferencedWorkerTypesField = value;
            }
        }
        
        /// <summary>
        /// The Dictionary of workers Relevant to the KPI
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseWorkerDimension> ReferencedWorkers {
            get {
                return this.ReferencedWorkersField;
            }
            set {
                this.ReferencedWorkersField = value;
            }
        }
        
        /// <summary>
        /// The QueryResults for this Kpi query result being reported
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KpiQueryResultItem[] Results {
            get {
                return this.ResultsField;
            }
            set {
                this.ResultsField = value;
            }
        }
    }
    
    /// <summary>
    /// Data Warehouse Account Aggregate Root
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseAccountDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFS" +
        "hared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseAccountDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        /// <summary>
        /// Gets or sets the account description.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the account identifier.
        /// </summary>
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
    /// The Data Warehouse Cargo Exception Type dimension
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseCargoExceptionTypeDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Se" +
        "rvices.WCFShared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseCargoExceptionTypeDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseCargoExceptionType_TypeField;
        
        /// <summary>
        /// Gets the string representation of <see cref="DataWarehouseCargoExceptionType"/> value
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseCargoExceptionType_Type {
            get {
                return this.DataWarehouseCargoExceptionType_TypeField;
            }
            set {
                this.DataWarehouseCargoExceptionType_TypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Cargo Exception Type
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseCargoExceptionType Type {
            get {
                DataWarehouseCargoExceptionType result;
                System.Enum.TryParse(this.DataWarehouseCargoExceptionType_Type, out result);
                return result;
            }
            set {
                this.DataWarehouseCargoExceptionType_Type = value.ToString();
            }
        }
    }
    
    /// <summary>
    /// The Data Warehouse Cargo Conveyance units dimension
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseCargoUnitTypeDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Ser" +
        "vices.WCFShared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseCargoUnitTypeDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CargoUnitTypeField;
        
        /// <summary>
        /// Gets CargoUnitType name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CargoUnitType {
            get {
                return this.CargoUnitTypeField;
            }
            set {
                this.CargoUnitTypeField = value;
            }
        }
    }
    
    /// <summary>
    /// Data Warehouse Cost type.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseCostTypeDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Se" +
        "rvices.WCFShared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseCostTypeDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseCostType_TypeField;
        
        /// <summary>
        /// Gets the string representation of <see cref="DataWarehouseCostType"/> value
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseCostType_Type {
            get {
                return this.DataWarehouseCostType_TypeField;
            }
            set {
                this.DataWarehouseCostType_TypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the cost type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseCostType Type {
            get {
                DataWarehouseCostType result;
                System.Enum.TryParse(this.DataWarehouseCostType_Type, out result);
                return result;
            }
            set {
                this.DataWarehouseCostType_Type = value.ToString();
            }
        }
    }
    
    /// <summary>
    /// The description of Data Warehouse Door State Exception Rule
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseDoorStateExceptionRuleDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Se" +
        "rvices.WCFShared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseDoorStateExceptionRuleDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuleDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuleIdentifierField;
        
        /// <summary>
        /// Gets the Door State exception rule description.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleDescription {
            get {
                return this.RuleDescriptionField;
            }
            set {
                this.RuleDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets the Door State exception rule identifier.
        /// </summary>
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
}

#pragma warning restore 1591
