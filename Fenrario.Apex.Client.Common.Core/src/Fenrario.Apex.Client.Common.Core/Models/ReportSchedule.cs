namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Tools;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportSchedule", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DailyReportSchedule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.MonthlyReportSchedule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WeeklyReportSchedule))]
    public partial class ReportSchedule : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] EmailRecipientsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailSubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExecuteReportParameters_OutputFormatType_OutputFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastRunTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ReportParameter[] OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ReportEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] UserEntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] WorkerEntityKeysField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] EmailRecipients {
            get {
                return this.EmailRecipientsField;
            }
            set {
                this.EmailRecipientsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailSubject {
            get {
                return this.EmailSubjectField;
            }
            set {
                this.EmailSubjectField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExecuteReportParameters_OutputFormatType_OutputFormat {
            get {
                return this.ExecuteReportParameters_OutputFormatType_OutputFormatField;
            }
            set {
                this.ExecuteReportParameters_OutputFormatType_OutputFormatField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastRunTime {
            get {
                return this.LastRunTimeField;
            }
            set {
                this.LastRunTimeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ReportParameter[] Options {
            get {
                return this.OptionsField;
            }
            set {
                this.OptionsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ReportEntityKey {
            get {
                return this.ReportEntityKeyField;
            }
            set {
                this.ReportEntityKeyField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] UserEntityKeys {
            get {
                return this.UserEntityKeysField;
            }
            set {
                this.UserEntityKeysField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] WorkerEntityKeys {
            get {
                return this.WorkerEntityKeysField;
            }
            set {
                this.WorkerEntityKeysField = value;
            }
        }

        public string Identifier
        {
            get
            {
                return this.Description;
            }
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this, false);
        }

        [DataMember]
        public ExecuteReportParameters.OutputFormatType OutputFormat
        {
            get
            {
                ExecuteReportParameters.OutputFormatType parsedResult;
                Enum.TryParse<ExecuteReportParameters.OutputFormatType>(ExecuteReportParameters_OutputFormatType_OutputFormat, out parsedResult);
                return parsedResult;
            }
            set
            {
                ExecuteReportParameters_OutputFormatType_OutputFormat = value.ToString();
            }
        }
        
        // Provides data binding support for EntityTypeAttributes via XAML
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.ReportScheduleEntityPluralTitle,
            TitleSingular = ProjectResources.ReportScheduleEntitySingularTitle,
            FunctionalGroup = EntityFunctionalGroup.Reporting,
            IconImageSmall = ProjectResources.ScheduleRoutes,
            HasPermissions = true,
            HasImportPermission = false,
            HasImportOptions = false,
            IsCacheable = false,
            IsSmartSearchable=true
        };
    }
}
