namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReportPropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AllowMultipleRegionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AllowRawDataExportField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool CriteriaSettingsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DateRangeCriteriaLimitField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ExecuteReportParameters_OutputFormatType_ForcedOutputFormatTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ExternalUrlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ForcedOutputFormatTypeSpecifiedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsActiveField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsExternalReportField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsHos3ReportField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsSchedulableField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool NameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ParameterDefinitionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool PurchasableModules_ApplicablePurchasedOptionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesSpecifiedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ReportApplication_ApplicationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ReportCriteriaType_CriteriaTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ReportDisplayCategory_DisplayCategoryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ReportType_TypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool ShortDescriptionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowMultipleRegions {
            get {
                return this.AllowMultipleRegionsField;
            }
            set {
                this.AllowMultipleRegionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowRawDataExport {
            get {
                return this.AllowRawDataExportField;
            }
            set {
                this.AllowRawDataExportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CriteriaSettings {
            get {
                return this.CriteriaSettingsField;
            }
            set {
                this.CriteriaSettingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DateRangeCriteriaLimit {
            get {
                return this.DateRangeCriteriaLimitField;
            }
            set {
                this.DateRangeCriteriaLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExecuteReportParameters_OutputFormatType_ForcedOutputFormatType {
            get {
                return this.ExecuteReportParameters_OutputFormatType_ForcedOutputFormatTypeField;
            }
            set {
                this.ExecuteReportParameters_OutputFormatType_ForcedOutputFormatTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExternalUrl {
            get {
                return this.ExternalUrlField;
            }
            set {
                this.ExternalUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForcedOutputFormatTypeSpecified {
            get {
                return this.ForcedOutputFormatTypeSpecifiedField;
            }
            set {
                this.ForcedOutputFormatTypeSpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsExternalReport {
            get {
                return this.IsExternalReportField;
            }
            set {
                this.IsExternalReportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHos3Report {
            get {
                return this.IsHos3ReportField;
            }
            set {
                this.IsHos3ReportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSchedulable {
            get {
                return this.IsSchedulableField;
            }
            set {
                this.IsSchedulableField = value;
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
        public bool ParameterDefinitions {
            get {
                return this.ParameterDefinitionsField;
            }
            set {
                this.ParameterDefinitionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PurchasableModules_ApplicablePurchasedOptions {
            get {
                return this.PurchasableModules_ApplicablePurchasedOptionsField;
            }
            set {
                this.PurchasableModules_ApplicablePurchasedOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportApplicableRoutePhaseFlags_ApplicableRoutePhases {
            get {
                return this.ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField;
            }
            set {
                this.ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesSpecified {
            get {
                return this.ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesSpecifiedField;
            }
            set {
                this.ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesSpecifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportApplication_Application {
            get {
                return this.ReportApplication_ApplicationField;
            }
            set {
                this.ReportApplication_ApplicationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportCriteriaType_CriteriaType {
            get {
                return this.ReportCriteriaType_CriteriaTypeField;
            }
            set {
                this.ReportCriteriaType_CriteriaTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportDisplayCategory_DisplayCategory {
            get {
                return this.ReportDisplayCategory_DisplayCategoryField;
            }
            set {
                this.ReportDisplayCategory_DisplayCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportType_Type {
            get {
                return this.ReportType_TypeField;
            }
            set {
                this.ReportType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortDescription {
            get {
                return this.ShortDescriptionField;
            }
            set {
                this.ShortDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForcedOutputFormatType {
            get {
                return this.ExecuteReportParameters_OutputFormatType_ForcedOutputFormatType;
            }
            set {
                this.ExecuteReportParameters_OutputFormatType_ForcedOutputFormatType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplicablePurchasedOptions {
            get {
                return this.PurchasableModules_ApplicablePurchasedOptions;
            }
            set {
                this.PurchasableModules_ApplicablePurchasedOptions = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplicableRoutePhases {
            get {
                return this.ReportApplicableRoutePhaseFlags_ApplicableRoutePhases;
            }
            set {
                this.ReportApplicableRoutePhaseFlags_ApplicableRoutePhases = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplicableRoutePhasesSpecified {
            get {
                return this.ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesSpecified;
            }
            set {
                this.ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesSpecified = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Application {
            get {
                return this.ReportApplication_Application;
            }
            set {
                this.ReportApplication_Application = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CriteriaType {
            get {
                return this.ReportCriteriaType_CriteriaType;
            }
            set {
                this.ReportCriteriaType_CriteriaType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayCategory {
            get {
                return this.ReportDisplayCategory_DisplayCategory;
            }
            set {
                this.ReportDisplayCategory_DisplayCategory = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.ReportType_Type;
            }
            set {
                this.ReportType_Type = value;
            }
        }
    }
}
