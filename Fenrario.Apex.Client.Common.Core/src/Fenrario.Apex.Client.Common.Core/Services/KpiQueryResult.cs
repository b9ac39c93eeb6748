namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KpiQueryResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public partial class KpiQueryResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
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
        private MeasureResult[] ResultsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseAccountDimension> ReferencedAccounts {
            get {
                return this.ReferencedAccountsField;
            }
            set {
                this.ReferencedAccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseCargoExceptionTypeDimension> ReferencedCargoExceptionTypes {
            get {
                return this.ReferencedCargoExceptionTypesField;
            }
            set {
                this.ReferencedCargoExceptionTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseCargoUnitTypeDimension> ReferencedCargoUnitTypes {
            get {
                return this.ReferencedCargoUnitTypesField;
            }
            set {
                this.ReferencedCargoUnitTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseCostTypeDimension> ReferencedCostTypes {
            get {
                return this.ReferencedCostTypesField;
            }
            set {
                this.ReferencedCostTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseDoorStateExceptionRuleDimension> ReferencedDoorStateExceptionRules {
            get {
                return this.ReferencedDoorStateExceptionRulesField;
            }
            set {
                this.ReferencedDoorStateExceptionRulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEngineIdleExceptionRuleDimension> ReferencedEngineIdleExceptionRules {
            get {
                return this.ReferencedEngineIdleExceptionRulesField;
            }
            set {
                this.ReferencedEngineIdleExceptionRulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentClassDimension> ReferencedEquipmentClasses {
            get {
                return this.ReferencedEquipmentClassesField;
            }
            set {
                this.ReferencedEquipmentClassesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentManufacturerDimension> ReferencedEquipmentManufacturers {
            get {
                return this.ReferencedEquipmentManufacturersField;
            }
            set {
                this.ReferencedEquipmentManufacturersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentTypeDimension> ReferencedEquipmentTypes {
            get {
                return this.ReferencedEquipmentTypesField;
            }
            set {
                this.ReferencedEquipmentTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseEquipmentDimension> ReferencedEquipments {
            get {
                return this.ReferencedEquipmentsField;
            }
            set {
                this.ReferencedEquipmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseLocationDimension> ReferencedLocations {
            get {
                return this.ReferencedLocationsField;
            }
            set {
                this.ReferencedLocationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseMobileDeviceDimension> ReferencedMobileDevices {
            get {
                return this.ReferencedMobileDevicesField;
            }
            set {
                this.ReferencedMobileDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseNavRecalculationReasonDimension> ReferencedNavRecalculationReasons {
            get {
                return this.ReferencedNavRecalculationReasonsField;
            }
            set {
                this.ReferencedNavRecalculationReasonsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseOperationsUnitDimension> ReferencedOperationsUnits {
            get {
                return this.ReferencedOperationsUnitsField;
            }
            set {
                this.ReferencedOperationsUnitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehousePlannedAndActualDimension> ReferencedPlannedAndActuals {
            get {
                return this.ReferencedPlannedAndActualsField;
            }
            set {
                this.ReferencedPlannedAndActualsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehousePowerTakeOffExceptionRuleDimension> ReferencedPowerTakeOffExceptionRules {
            get {
                return this.ReferencedPowerTakeOffExceptionRulesField;
            }
            set {
                this.ReferencedPowerTakeOffExceptionRulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseRouteDescriptorDimension> ReferencedRouteDescriptors {
            get {
                return this.ReferencedRouteDescriptorsField;
            }
            set {
                this.ReferencedRouteDescriptorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseRouteInfoDimension> ReferencedRouteInfos {
            get {
                return this.ReferencedRouteInfosField;
            }
            set {
                this.ReferencedRouteInfosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseRoute> ReferencedRoutes {
            get {
                return this.ReferencedRoutesField;
            }
            set {
                this.ReferencedRoutesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseServiceLocationCategoryDimension> ReferencedServiceLocationCategories {
            get {
                return this.ReferencedServiceLocationCategoriesField;
            }
            set {
                this.ReferencedServiceLocationCategoriesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseServiceTypeDimension> ReferencedServiceTypes {
            get {
                return this.ReferencedServiceTypesField;
            }
            set {
                this.ReferencedServiceTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseSpeedingExceptionRuleDimension> ReferencedSpeedingExceptionRules {
            get {
                return this.ReferencedSpeedingExceptionRulesField;
            }
            set {
                this.ReferencedSpeedingExceptionRulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseStopInfoDimension> ReferencedStopInfos {
            get {
                return this.ReferencedStopInfosField;
            }
            set {
                this.ReferencedStopInfosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseStopTypeDimension> ReferencedStopTypes {
            get {
                return this.ReferencedStopTypesField;
            }
            set {
                this.ReferencedStopTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseTelematicsDeviceInputOutputAccessoryDimension> ReferencedTelematicsDeviceInputOutputAccessories {
            get {
                return this.ReferencedTelematicsDeviceInputOutputAccessoriesField;
            }
            set {
                this.ReferencedTelematicsDeviceInputOutputAccessoriesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseTelematicsDeviceDimension> ReferencedTelematicsDevices {
            get {
                return this.ReferencedTelematicsDevicesField;
            }
            set {
                this.ReferencedTelematicsDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseTemperatureExceptionRuleDimension> ReferencedTemperatureExceptionRules {
            get {
                return this.ReferencedTemperatureExceptionRulesField;
            }
            set {
                this.ReferencedTemperatureExceptionRulesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseWorkerTypeDimension> ReferencedWorkerTypes {
            get {
                return this.ReferencedWorkerTypesField;
            }
            set {
                this.ReferencedWorkerTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<long, DataWarehouseWorkerDimension> ReferencedWorkers {
            get {
                return this.ReferencedWorkersField;
            }
            set {
                this.ReferencedWorkersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasureResult[] Results {
            get {
                return this.ResultsField;
            }
            set {
                this.ResultsField = value;
            }
        }
    }
}
