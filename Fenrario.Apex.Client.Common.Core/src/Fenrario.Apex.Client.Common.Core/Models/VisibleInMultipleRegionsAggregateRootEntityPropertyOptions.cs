namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VisibleInMultipleRegionsAggregateRootEntityPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CarrierPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ContactListPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompartmentTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ComplianceAlertPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CorrespondenceMailingListPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LocationCategoryPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProductTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResourceExceptionRuleExPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EquipmentProfilePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BaseMobileDevicePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TelematicsDevicePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MobileDevicePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EquipmentMaintenanceInfoPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EquipmentServicePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiagnosticTroubleCodeEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(J1587TroubleCodeEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(J1939TroubleCodeEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OBD2TroubleCodeEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkerAlertPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrintTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CustomFormPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReportSchedulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DailyReportSchedulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MonthlyReportSchedulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WeeklyReportSchedulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LandmarkLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MaintenanceLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FuelLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LayoverLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RestrictedLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DepotPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OnboardCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PackageTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EquipmentMaintenancePlanPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccountPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderClassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SKUPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TimeWindowTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EquipmentPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EquipmentTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceLocationCategoryPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkerPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkerTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResourceGroupPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PageResourceGroupPropertyOptions))]
    public class VisibleInMultipleRegionsAggregateRootEntityPropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreatedInRegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionDeletedEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionIsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryRegionIso2CountryCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VisibleInAllRegionsField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreatedInRegionEntityKey {
            get {
                return this.CreatedInRegionEntityKeyField;
            }
            set {
                this.CreatedInRegionEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionDeletedEntityKey {
            get {
                return this.PrimaryRegionDeletedEntityKeyField;
            }
            set {
                this.PrimaryRegionDeletedEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionDescription {
            get {
                return this.PrimaryRegionDescriptionField;
            }
            set {
                this.PrimaryRegionDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionEntityKey {
            get {
                return this.PrimaryRegionEntityKeyField;
            }
            set {
                this.PrimaryRegionEntityKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionIdentifier {
            get {
                return this.PrimaryRegionIdentifierField;
            }
            set {
                this.PrimaryRegionIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionIsDeleted {
            get {
                return this.PrimaryRegionIsDeletedField;
            }
            set {
                this.PrimaryRegionIsDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryRegionIso2CountryCode {
            get {
                return this.PrimaryRegionIso2CountryCodeField;
            }
            set {
                this.PrimaryRegionIso2CountryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionEntityKeys {
            get {
                return this.RegionEntityKeysField;
            }
            set {
                this.RegionEntityKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VisibleInAllRegions {
            get {
                return this.VisibleInAllRegionsField;
            }
            set {
                this.VisibleInAllRegionsField = value;
            }
        }
    }
}
