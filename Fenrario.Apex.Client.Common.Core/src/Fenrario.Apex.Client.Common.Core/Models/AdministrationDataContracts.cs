namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemSettings", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public partial class SystemSettings : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ComplianceDataRefresh ComplianceDataRefreshField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CustomerDefaults CustomerDefaultsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GP2Settings GP2SettingsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ComplianceDataRefresh ComplianceDataRefresh {
            get {
                return this.ComplianceDataRefreshField;
            }
            set {
                this.ComplianceDataRefreshField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomerDefaults CustomerDefaults {
            get {
                return this.CustomerDefaultsField;
            }
            set {
                this.CustomerDefaultsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GP2Settings GP2Settings {
            get {
                return this.GP2SettingsField;
            }
            set {
                this.GP2SettingsField = value;
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComplianceDataRefresh", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public partial class ComplianceDataRefresh : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BackupFilePathField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecRestServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecUvaServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecWebPortalFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecWebServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BackupFilePath {
            get {
                return this.BackupFilePathField;
            }
            set {
                this.BackupFilePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecRestServicesFacilityEntityKey {
            get {
                return this.QuavitecRestServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecRestServicesFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecUvaServicesFacilityEntityKey {
            get {
                return this.QuavitecUvaServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecUvaServicesFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecWebPortalFacilityEntityKey {
            get {
                return this.QuavitecWebPortalFacilityEntityKeyField;
            }
            set {
                this.QuavitecWebPortalFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecWebServicesFacilityEntityKey {
            get {
                return this.QuavitecWebServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecWebServicesFacilityEntityKeyField = value;
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerDefaults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public partial class CustomerDefaults : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ActiveAlertWebAppFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DatabaseEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DeviceMessageProcessingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> MapRenderingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> MappingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QueryFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RoutingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecRestServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecUvaServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecWebPortalFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QuavitecWebServicesFacilityEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ActiveAlertWebAppFacilityEntityKey {
            get {
                return this.ActiveAlertWebAppFacilityEntityKeyField;
            }
            set {
                this.ActiveAlertWebAppFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DatabaseEntityKey {
            get {
                return this.DatabaseEntityKeyField;
            }
            set {
                this.DatabaseEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DeviceMessageProcessingFacilityEntityKey {
            get {
                return this.DeviceMessageProcessingFacilityEntityKeyField;
            }
            set {
                this.DeviceMessageProcessingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MapRenderingFacilityEntityKey {
            get {
                return this.MapRenderingFacilityEntityKeyField;
            }
            set {
                this.MapRenderingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MappingFacilityEntityKey {
            get {
                return this.MappingFacilityEntityKeyField;
            }
            set {
                this.MappingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QueryFacilityEntityKey {
            get {
                return this.QueryFacilityEntityKeyField;
            }
            set {
                this.QueryFacilityEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RoutingFacilityEntityKey {
            get {
                return this.RoutingFacilityEntityKeyField;
            }
            set {
                this.RoutingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecRestServicesFacilityEntityKey {
            get {
                return this.QuavitecRestServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecRestServicesFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecUvaServicesFacilityEntityKey {
            get {
                return this.QuavitecUvaServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecUvaServicesFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecWebPortalFacilityEntityKey {
            get {
                return this.QuavitecWebPortalFacilityEntityKeyField;
            }
            set {
                this.QuavitecWebPortalFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QuavitecWebServicesFacilityEntityKey {
            get {
                return this.QuavitecWebServicesFacilityEntityKeyField;
            }
            set {
                this.QuavitecWebServicesFacilityEntityKeyField = value;
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GP2Settings", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public partial class GP2Settings : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientBearerIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecretField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SecretUpdatedUtcField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientBearerId {
            get {
                return this.ClientBearerIdField;
            }
            set {
                this.ClientBearerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Secret {
            get {
                return this.SecretField;
            }
            set {
                this.SecretField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SecretUpdatedUtc {
            get {
                return this.SecretUpdatedUtcField;
            }
            set {
                this.SecretUpdatedUtcField = value;
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerBusinessUnit", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public partial class CustomerBusinessUnit : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long BusinessUnitPkeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GeocoderVendorSpecifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeocoderVendor_GeocoderVendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MapDatasetPkeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RttVendorSpecifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RttVendor_RttVendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseCommunityEditsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseNavigationPathCalculatorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BusinessUnitPkey {
            get {
                return this.BusinessUnitPkeyField;
            }
            set {
                this.BusinessUnitPkeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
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
        public bool GeocoderVendorSpecified {
            get {
                return this.GeocoderVendorSpecifiedField;
            }
            set {
                this.GeocoderVendorSpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocoderVendor_GeocoderVendor {
            get {
                return this.GeocoderVendor_GeocoderVendorField;
            }
            set {
                this.GeocoderVendor_GeocoderVendorField = value;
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
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MapDatasetPkey {
            get {
                return this.MapDatasetPkeyField;
            }
            set {
                this.MapDatasetPkeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RttVendorSpecified {
            get {
                return this.RttVendorSpecifiedField;
            }
            set {
                this.RttVendorSpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RttVendor_RttVendor {
            get {
                return this.RttVendor_RttVendorField;
            }
            set {
                this.RttVendor_RttVendorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseCommunityEdits {
            get {
                return this.UseCommunityEditsField;
            }
            set {
                this.UseCommunityEditsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseNavigationPathCalculator {
            get {
                return this.UseNavigationPathCalculatorField;
            }
            set {
                this.UseNavigationPathCalculatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.GeocoderVendor GeocoderVendor {
            get {
                Fenrario.Apex.Client.Common.Core.Models.GeocoderVendor value;
                System.Enum.TryParse(this.GeocoderVendor_GeocoderVendor, out value);
                return value;
            }
            set {
                this.GeocoderVendor_GeocoderVendor = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RttVendor RttVendor {
            get {
                Fenrario.Apex.Client.Common.Core.Models.RttVendor value;
                System.Enum.TryParse(this.RttVendor_RttVendor, out value);
                return value;
            }
            set {
                this.RttVendor_RttVendor = value.ToString();
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerRegion", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public partial class CustomerRegion : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessUnitIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OldestRoutingSessionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RoutingFacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TransitMatrixBuildRequestSenderEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TransitMatrixLastBuildRequestSendTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TransitMatrixPriorityQueueEnabledField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessUnitIdentifier {
            get {
                return this.BusinessUnitIdentifierField;
            }
            set {
                this.BusinessUnitIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerEntityKey {
            get {
                return this.CustomerEntityKeyField;
            }
            set {
                this.CustomerEntityKeyField = value;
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
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldestRoutingSessionDate {
            get {
                return this.OldestRoutingSessionDateField;
            }
            set {
                this.OldestRoutingSessionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RoutingFacilityEntityKey {
            get {
                return this.RoutingFacilityEntityKeyField;
            }
            set {
                this.RoutingFacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransitMatrixBuildRequestSenderEnabled {
            get {
                return this.TransitMatrixBuildRequestSenderEnabledField;
            }
            set {
                this.TransitMatrixBuildRequestSenderEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TransitMatrixLastBuildRequestSendTime {
            get {
                return this.TransitMatrixLastBuildRequestSendTimeField;
            }
            set {
                this.TransitMatrixLastBuildRequestSendTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransitMatrixPriorityQueueEnabled {
            get {
                return this.TransitMatrixPriorityQueueEnabledField;
            }
            set {
                this.TransitMatrixPriorityQueueEnabledField = value;
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Database", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public partial class Database : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DatabaseServerGroupEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long DatabaseServerGroupEntityKey {
            get {
                return this.DatabaseServerGroupEntityKeyField;
            }
            set {
                this.DatabaseServerGroupEntityKeyField = value;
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
        public string PhysicalName {
            get {
                return this.PhysicalNameField;
            }
            set {
                this.PhysicalNameField = value;
            }
        }
    }
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MatrixBuildResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration" +
        ".DataContracts")]
    [System.SerializableAttribute()]
    public partial class MatrixBuildResult : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BuildCompleteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> BuildDurationInSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BuildMsgSendTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildServerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BuildStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long BuildStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> BuildTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ConfigurationChangesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerPkeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> LocationsFilterDueLastOrderDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> MapDatasetPkeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> MatricesBuiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> NewDepotsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> NewLocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> NumberNewLocationsTriggeringFullBuildField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> QueueDurationInSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ReasonForFullBuildField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RebuildLocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionPkeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RemainingLocationsToUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestServerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalDepotsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalInvalidLocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalLocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalLocationsUpdatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalNewLocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalRebuildLocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TotalUpdateStagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> UpdateStageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BuildCompleteTime {
            get {
                return this.BuildCompleteTimeField;
            }
            set {
                this.BuildCompleteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> BuildDurationInSeconds {
            get {
                return this.BuildDurationInSecondsField;
            }
            set {
                this.BuildDurationInSecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BuildMsgSendTime {
            get {
                return this.BuildMsgSendTimeField;
            }
            set {
                this.BuildMsgSendTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildServerName {
            get {
                return this.BuildServerNameField;
            }
            set {
                this.BuildServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BuildStartTime {
            get {
                return this.BuildStartTimeField;
            }
            set {
                this.BuildStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long BuildStatus {
            get {
                return this.BuildStatusField;
            }
            set {
                this.BuildStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> BuildType {
            get {
                return this.BuildTypeField;
            }
            set {
                this.BuildTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ConfigurationChanges {
            get {
                return this.ConfigurationChangesField;
            }
            set {
                this.ConfigurationChangesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerPkey {
            get {
                return this.CustomerPkeyField;
            }
            set {
                this.CustomerPkeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LocationsFilterDueLastOrderDate {
            get {
                return this.LocationsFilterDueLastOrderDateField;
            }
            set {
                this.LocationsFilterDueLastOrderDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MapDatasetPkey {
            get {
                return this.MapDatasetPkeyField;
            }
            set {
                this.MapDatasetPkeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MatricesBuilt {
            get {
                return this.MatricesBuiltField;
            }
            set {
                this.MatricesBuiltField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> NewDepots {
            get {
                return this.NewDepotsField;
            }
            set {
                this.NewDepotsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> NewLocations {
            get {
                return this.NewLocationsField;
            }
            set {
                this.NewLocationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> NumberNewLocationsTriggeringFullBuild {
            get {
                return this.NumberNewLocationsTriggeringFullBuildField;
            }
            set {
                this.NumberNewLocationsTriggeringFullBuildField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> QueueDurationInSeconds {
            get {
                return this.QueueDurationInSecondsField;
            }
            set {
                this.QueueDurationInSecondsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ReasonForFullBuild {
            get {
                return this.ReasonForFullBuildField;
            }
            set {
                this.ReasonForFullBuildField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RebuildLocations {
            get {
                return this.RebuildLocationsField;
            }
            set {
                this.RebuildLocationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionPkey {
            get {
                return this.RegionPkeyField;
            }
            set {
                this.RegionPkeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RemainingLocationsToUpdate {
            get {
                return this.RemainingLocationsToUpdateField;
            }
            set {
                this.RemainingLocationsToUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestServerName {
            get {
                return this.RequestServerNameField;
            }
            set {
                this.RequestServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalDepots {
            get {
                return this.TotalDepotsField;
            }
            set {
                this.TotalDepotsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalInvalidLocations {
            get {
                return this.TotalInvalidLocationsField;
            }
            set {
                this.TotalInvalidLocationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalLocations {
            get {
                return this.TotalLocationsField;
            }
            set {
                this.TotalLocationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalLocationsUpdated {
            get {
                return this.TotalLocationsUpdatedField;
            }
            set {
                this.TotalLocationsUpdatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalNewLocations {
            get {
                return this.TotalNewLocationsField;
            }
            set {
                this.TotalNewLocationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalRebuildLocations {
            get {
                return this.TotalRebuildLocationsField;
            }
            set {
                this.TotalRebuildLocationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TotalUpdateStages {
            get {
                return this.TotalUpdateStagesField;
            }
            set {
                this.TotalUpdateStagesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> UpdateStage {
            get {
                return this.UpdateStageField;
            }
            set {
                this.UpdateStageField = value;
            }
        }
    }
}
