using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportCriteriaSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class ReportCriteriaSettings : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReportRouteCriteriaSettings RouteCriteriaSettingsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReportRouteCriteriaSettings RouteCriteriaSettings {
            get {
                return this.RouteCriteriaSettingsField;
            }
            set {
                this.RouteCriteriaSettingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportRouteCriteriaSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class ReportRouteCriteriaSettings : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Report_ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReportRouteCriteriaSettingsFilter[] RouteFiltersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Report_ReportApplicableRoutePhaseFlags_ApplicableRoutePhases {
            get {
                return this.Report_ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField;
            }
            set {
                this.Report_ReportApplicableRoutePhaseFlags_ApplicableRoutePhasesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReportRouteCriteriaSettingsFilter[] RouteFilters {
            get {
                return this.RouteFiltersField;
            }
            set {
                this.RouteFiltersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Report.ReportApplicableRoutePhaseFlags ApplicableRoutePhases {
            get {
            Report.ReportApplicableRoutePhaseFlags temp;
            System.Enum.TryParse(this.Report_ReportApplicableRoutePhaseFlags_ApplicableRoutePhases, out temp);
            return temp;
            }
            set {
                this.Report_ReportApplicableRoutePhaseFlags_ApplicableRoutePhases = value.ToString();
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransferTemplateSet", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class TransferTemplateSet : BusinessUnitBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityTransferTemplate[] TemplatesField;
                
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
        public EntityTransferTemplate[] Templates {
            get {
                return this.TemplatesField;
            }
            set {
                this.TemplatesField = value;
            }
        }

        public TemplateT GetTransferTemplate<TemplateT, T>() where TemplateT : EntityTransferTemplate
        {
            return GetTransferTemplate<TemplateT>(typeof(T));
        }

        public TemplateT GetTransferTemplate<TemplateT>(Type type) where TemplateT : EntityTransferTemplate
        {
            return GetTransferTemplate<TemplateT>(type.Name);
        }

        public TemplateT GetTransferTemplate<TemplateT>(string typeName) where TemplateT : EntityTransferTemplate
        {
            TemplateT template = default(TemplateT);
            if (Templates != null)
            {
                template = Templates.SingleOrDefault(t => t.Name == typeName) as TemplateT;

                if (template == null && typeName == "LocationCategory")
                    template = Templates.SingleOrDefault(t => t.Name == "ServiceLocationCategory") as TemplateT;
            }
            return template;
        }
        
        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }
        
        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes() {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.TransferTemplateSetTitlePlural,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.TransferTemplateSetTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.TransferTemplateSetIconImageSmall,
            FunctionalGroup = Fenrario.Apex.Client.Common.Core.Models.EntityFunctionalGroup.Import,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true
        };
        
        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule IdentifierValidator = new Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule();
        
        public static Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule DescriptionValidator = new Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityTransferTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EntityExportTemplate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EntitySendOrderTemplate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EntityImportTemplate))]
    public partial class EntityTransferTemplate : DomainEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultFileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultFilePathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private char DelimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreprocessorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyTransferTemplate[] PropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransferFileType_FileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TreatIndexedListAliasAsChildField;        
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFileName {
            get {
                return this.DefaultFileNameField;
            }
            set {
                this.DefaultFileNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFilePath {
            get {
                return this.DefaultFilePathField;
            }
            set {
                this.DefaultFilePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public char Delimiter {
            get {
                return this.DelimiterField;
            }
            set {
                this.DelimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Preprocessor {
            get {
                return this.PreprocessorField;
            }
            set {
                this.PreprocessorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyTransferTemplate[] Properties {
            get {
                return this.PropertiesField;
            }
            set {
                this.PropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransferFileType_FileType {
            get {
                return this.TransferFileType_FileTypeField;
            }
            set {
                this.TransferFileType_FileTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TreatIndexedListAliasAsChild {
            get {
                return this.TreatIndexedListAliasAsChildField;
            }
            set {
                this.TreatIndexedListAliasAsChildField = value;
            }
        }
    
        private TransferableEntityInfo _transferableEntityInfo;
        public TransferableEntityInfo TransferableEntityInfo
        {
            get
            {
                if (_transferableEntityInfo == null)
                    _transferableEntityInfo = ServiceLocator.Current.GetInstance<ITransferableEntityInfoCache>().GetTransferableEntityInfo(Name);
                return _transferableEntityInfo;
            }
            set { _transferableEntityInfo = value; }
        }
        
        public string FileNameWithPath
        {
            get 
            {
                if (DefaultFilePath == null || DefaultFileName == null)
                    return null;
                return System.IO.Path.Combine(DefaultFilePath, DefaultFileName);
            }
        }

        public static System.Collections.Generic.List<TransferableEntityInfo> TransferableEntityInfos
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ITransferableEntityInfoCache>().Items;
            } 
        }
	
        public override string ToString()
        {
            return TransferableEntityInfo.ClientLabel;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TransferFileType FileType {
            get {
            Fenrario.Apex.Client.Common.Core.Models.TransferFileType temp;
            System.Enum.TryParse(this.TransferFileType_FileType, out temp);
            return temp;
            }
            set {
                this.TransferFileType_FileType = value.ToString();
            }
        }
        
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule DefaultFileNameValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule() {
            Required = true,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.DefaultFileNameCaption
        };
        
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule NameValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule() {
            Required = true,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.DataTransferLayoutTypeCaption
        };
        
        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes() {
            TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.EntityTransferTemplateTitlePlural,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.EntityTransferTemplateTitleSingular,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.TransferTemplateSetIconImageSmall,
            FunctionalGroup = Fenrario.Apex.Client.Common.Core.Models.EntityFunctionalGroup.Import,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = true
        };
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityExportTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class EntityExportTemplate : EntityTransferTemplate {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntitySendOrderTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class EntitySendOrderTemplate : EntityTransferTemplate {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityImportTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class EntityImportTemplate : EntityTransferTemplate {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeleteErrorLogAfterField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IgnoreFirstLinesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IgnoreLastLinesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImportErrorMode_ErrorModeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MeasurementOptions MeasurementOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SheetNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorldTimeZone_TimeZoneField;

        public EntityImportTemplate()
        {
            TimeZone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeleteErrorLogAfter {
            get {
                return this.DeleteErrorLogAfterField;
            }
            set {
                this.DeleteErrorLogAfterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IgnoreFirstLines {
            get {
                return this.IgnoreFirstLinesField;
            }
            set {
                this.IgnoreFirstLinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IgnoreLastLines {
            get {
                return this.IgnoreLastLinesField;
            }
            set {
                this.IgnoreLastLinesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImportErrorMode_ErrorMode {
            get {
                return this.ImportErrorMode_ErrorModeField;
            }
            set {
                this.ImportErrorMode_ErrorModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MeasurementOptions MeasurementOptions {
            get {
                return this.MeasurementOptionsField;
            }
            set {
                this.MeasurementOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SheetName {
            get {
                return this.SheetNameField;
            }
            set {
                this.SheetNameField = value;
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
        public Fenrario.Apex.Client.Common.Core.Models.ImportErrorMode ErrorMode {
            get {
            Fenrario.Apex.Client.Common.Core.Models.ImportErrorMode temp;
            System.Enum.TryParse(this.ImportErrorMode_ErrorMode, out temp);
            return temp;
            }
            set {
                this.ImportErrorMode_ErrorMode = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.TimeZone.WorldTimeZone TimeZone {
            get {
            Fenrario.Base.TimeZone.WorldTimeZone temp;
            System.Enum.TryParse(this.WorldTimeZone_TimeZone, out temp);
            return temp;
            }
            set {
                this.WorldTimeZone_TimeZone = value.ToString();
            }
        }
        
        public static Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule IgnoreFirstLinesValidator = new Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule() {
            MinValue = (int?)0,
            MaxValue = (int?)9999,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.IgnoreFirstLinesCaption
        };
        
        public static Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule IgnoreLastLinesValidator = new Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule() {
            MinValue = (int?)0,
            MaxValue = (int?)9999,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.IgnoreLastLinesCaption
        };
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HosPrefillComment", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class HosPrefillComment : DataTransferObject {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="HosPrefillComment.CommentType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum CommentType {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OnDuty,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OffDuty,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SleeperBerth,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MobileRemarks,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EditingComments,
        }
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ListOfCommentType_CommentTypesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ListOfCommentType_CommentTypes {
            get {
                return this.ListOfCommentType_CommentTypesField;
            }
            set {
                this.ListOfCommentType_CommentTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CommentType[] CommentTypes {
            get {
            if (ListOfCommentType_CommentTypes == null)
                return null;
            HosPrefillComment.CommentType temp;
            return (ListOfCommentType_CommentTypes.Select(a => { Enum.TryParse<HosPrefillComment.CommentType>(a, out temp); return temp; })).ToArray();
            }
            set {
            if (value == null) {
                ListOfCommentType_CommentTypes = null;
                return;
            }
            ListOfCommentType_CommentTypes = (value.Select(a => a.ToString()).ToArray());
            }
        }
    }
}
