using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides a container for a sparsefield-serialized representation of a model that can be used
    /// in an partial entity model response.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DiagnosticTroubleCodeEventPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(J1587TroubleCodeEventPropertyOptions))]
    [KnownType(typeof(J1939TroubleCodeEventPropertyOptions))]
    [KnownType(typeof(OBD2TroubleCodeEventPropertyOptions))]
    public class DiagnosticTroubleCodeEventPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        #region Properties

        /// <summary>
        /// Gets or sets the 'Code' property.
        /// </summary>
        [DataMember]
        public bool Code { get; set; }

        /// <summary>
        /// Gets or sets the 'CoolantTemperatureValue' property.
        /// </summary>
        [DataMember]
        public bool CoolantTemperatureValue { get; set; }

        /// <summary>
        /// Gets or sets the 'Coordinate' property.
        /// </summary>
        [DataMember]
        public bool Coordinate { get; set; }

        /// <summary>
        /// Gets or sets the 'CoordinateTime' property.
        /// </summary>
        [DataMember]
        public bool CoordinateTime { get; set; }

        /// <summary>
        /// Gets or sets the 'Description' property.
        /// </summary>
        [DataMember]
        public bool Description { get; set; }

        /// <summary>
        /// Gets or sets the 'EndOdometer' property.
        /// </summary> 
        [DataMember]
        public bool EndOdometer { get; set; }

        /// <summary>
        /// Gets or sets the 'EndTime' property.
        /// </summary>
        [DataMember]
        public bool EndTime { get; set; }

        /// <summary>
        /// Gets or sets the 'EndTotalEngineHours' property.
        /// </summary>
        [DataMember]
        public bool EndTotalEngineHours { get; set; }

        /// <summary>
        /// Gets or sets the 'EngineRPM' property.
        /// </summary>
        [DataMember]
        public bool EngineRPM { get; set; }

        /// <summary>
        /// Gets or sets the 'EngineTemperatureValue' property.
        /// </summary>
        [DataMember]
        public bool EngineTemperatureValue { get; set; }

        /// <summary>
        /// Gets or sets the 'EquipmentEntityKey' property.
        /// </summary>
        [DataMember]
        public bool EquipmentEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the 'FailureModeIdentifier' property.
        /// </summary>
        [DataMember]
        public bool FailureModeIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the 'GearState' property.
        /// </summary>
        [DataMember]
        public bool GearState { get; set; }

        /// <summary>
        /// Gets or sets the 'IsActive' property.
        /// </summary>
        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the 'IsProprietaryCode' property.
        /// </summary>
        [DataMember]
        public bool IsProprietaryCode { get; set; }

        /// <summary>
        /// Gets or sets the 'MessageIdentifier' property.
        /// </summary>
        [DataMember]
        public bool MessageIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the 'ParameterIdentifier' property.
        /// </summary>
        [DataMember]
        public bool ParameterIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the 'SourceAddress' property.
        /// </summary>
        [DataMember]
        public bool SourceAddress { get; set; }

        /// <summary>
        /// Gets or sets the 'StartOdometer' property.
        /// </summary> 
        [DataMember]
        public bool StartOdometer { get; set; }

        /// <summary>
        /// Gets or sets the 'StartTime' property.
        /// </summary>
        [DataMember]
        public bool StartTime { get; set; }

        /// <summary>
        /// Gets or sets the 'StartTotalEngineHours' property.
        /// </summary>
        [DataMember]
        public bool StartTotalEngineHours { get; set; }

        /// <summary>
        /// Gets or sets the 'SubsystemIdentifier' property.
        /// </summary>
        [DataMember]
        public bool SubsystemIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the 'SuspectParameterNumber' property.
        /// </summary>
        [DataMember]
        public bool SuspectParameterNumber { get; set; }

        /// <summary>
        /// Gets or sets the 'TroubleCode' property.
        /// </summary>
        [DataMember]
        public bool TroubleCode { get; set; }

        #endregion
    }

    /// <summary>
    /// Provides a container for a sparsefield-serialized representation of a model that can be used
    /// in an partial entity model response.
    /// </summary>
    [Serializable]
    [DataContract(Name = "WorkerAlertPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class WorkerAlertPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        #region Properties

        /// <summary>
        /// Gets or sets the 'AlertText' property.
        /// </summary>
        [DataMember]
        public bool AlertText { get; set; }

        /// <summary>
        /// Gets or sets the 'AssignmentRules' property.
        /// </summary>
        [DataMember]
        public bool AssignmentRules { get; set; }

        /// <summary>
        /// Gets or sets the 'Description' property.
        /// </summary>
        [DataMember]
        public bool Description { get; set; }

        /// <summary>
        /// Gets or sets the 'Identifier' property.
        /// </summary>
        [DataMember]
        public bool Identifier { get; set; }

        #endregion
    }

    /// <summary>
    /// Provides a container for a sparsefield-serialized representation of a model that can be used
    /// in an partial entity model response.
    /// </summary>
    [Serializable]
    [DataContract(Name = "PrintTemplatePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class PrintTemplatePropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        #region Properties

        /// <summary>
        /// Gets or sets the 'Contents' property.
        /// </summary>
        [DataMember]
        public bool Contents { get; set; }

        /// <summary>
        /// Gets or sets the 'Description' property.
        /// </summary>
        [DataMember]
        public bool Description { get; set; }

        /// <summary>
        /// Gets or sets the 'Identifier' property.
        /// </summary>
        [DataMember]
        public bool Identifier { get; set; }

        #endregion
    }

    /// <summary>
    /// Provides a container for a sparsefield-serialized representation of a model that can be used
    /// in an partial entity model response.
    /// </summary>
    [Serializable]
    [DataContract(Name = "CustomFormPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class CustomFormPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        #region Properties

        /// <summary>
        /// Gets or sets the 'AssignmentRules' property.
        /// </summary>
        [DataMember]
        public bool AssignmentRules { get; set; }

        /// <summary>
        /// Gets or sets the 'AssignmentRules' property options.
        /// </summary>
        [DataMember]
        public CustomFormAssignmentRulePropertyOptions AssignmentRulesOptions { get; set; }

        /// <summary>
        /// Gets or sets the 'CustomFormType_FormType' property.
        /// </summary>
        [DataMember]
        public bool CustomFormType_FormType { get; set; }

        /// <summary>
        /// Gets or sets the 'Description' property.
        /// </summary>
        [DataMember]
        public bool Description { get; set; }

        /// <summary>
        /// Gets or sets the 'EnableSafeToOperateQuestion' property.
        /// </summary>
        [DataMember]
        public bool EnableSafeToOperateQuestion { get; set; }

        /// <summary>
        /// Gets or sets the 'FormControls' property.
        /// </summary>
        [DataMember]
        public bool FormControls { get; set; }

        /// <summary>
        /// Gets or sets the 'FormControls' property options.
        /// </summary>
        [DataMember]
        public FormControlAssignmentPropertyOptions FormControlsOptions { get; set; }

        /// <summary>
        /// Gets or sets the 'Identifier' property.
        /// </summary>
        [DataMember]
        public bool Identifier { get; set; }

        /// <summary>
        /// Gets or sets the 'IsHidden' property.
        /// </summary>
        [DataMember]
        public bool IsHidden { get; set; }

        /// <summary>
        /// Gets or sets the 'IsRequired' property.
        /// </summary>
        [DataMember]
        public bool IsRequired { get; set; }

        /// <summary>
        /// Gets or sets the 'UsedForIntegration' property.
        /// </summary>
        [DataMember]
        public bool UsedForIntegration { get; set; }

        #region Synonyms

        /// <summary>
        /// Gets or sets the 'FormType' property.
        /// </summary>
        [DataMember]
        public bool FormType { get { return CustomFormType_FormType; } set { CustomFormType_FormType = value; } }

        #endregion

        #endregion
    }

    /// <summary>
    /// Provides a container for a sparsefield-serialized representation of a model that can be used
    /// in an partial entity model response.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ReportSchedulePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(DailyReportSchedulePropertyOptions))]
    [KnownType(typeof(MonthlyReportSchedulePropertyOptions))]
    [KnownType(typeof(WeeklyReportSchedulePropertyOptions))]
    public class ReportSchedulePropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        #region Properties

        /// <summary>
        /// Gets or sets the 'Description' property.
        /// </summary>
        [DataMember]
        public bool Description { get; set; }

        /// <summary>
        /// Gets or sets the 'EmailRecipients' property.
        /// </summary>
        [DataMember]
        public bool EmailRecipients { get; set; }

        /// <summary>
        /// Gets or sets the 'EmailSubject' property.
        /// </summary>
        [DataMember]
        public bool EmailSubject { get; set; }

        /// <summary>
        /// Gets or sets the 'ExecuteReportParameters_OutputFormatType_OutputFormat' property.
        /// </summary>
        [DataMember]
        public bool ExecuteReportParameters_OutputFormatType_OutputFormat { get; set; }

        /// <summary>
        /// Gets or sets the 'LastRunTime' property.
        /// </summary>
        [DataMember]
        public bool LastRunTime { get; set; }

        /// <summary>
        /// Gets or sets the 'Options' property.
        /// </summary>
        [DataMember]
        public bool Options { get; set; }

        /// <summary>
        /// Gets or sets the 'ReportEntityKey' property.
        /// </summary>
        [DataMember]
        public bool ReportEntityKey { get; set; }

        /// <summary>
        /// Gets or sets the 'UserEntityKeys' property.
        /// </summary>
        [DataMember]
        public bool UserEntityKeys { get; set; }

        /// <summary>
        /// Gets or sets the 'WorkerEntityKeys' property.
        /// </summary>
        [DataMember]
        public bool WorkerEntityKeys { get; set; }

        #region Synonyms

        /// <summary>
        /// Gets or sets the 'OutputFormat' property.
        /// </summary>
        [DataMember]
        public bool OutputFormat { get { return ExecuteReportParameters_OutputFormatType_OutputFormat; } set { ExecuteReportParameters_OutputFormatType_OutputFormat = value; } }

        #endregion

        #endregion
    }

    /// <summary>
    /// Provides a container for a sparsefield-serialized representation of a model that can be used
    /// in an partial entity model response.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DailyReportSchedulePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class DailyReportSchedulePropertyOptions : ReportSchedulePropertyOptions
    {
        #region Properties

        /// <summary>
        /// Gets or sets the 'DayOfWeekFlags_Days' property.
        /// </summary>
        [DataMember]
        public bool DayOfWeekFlags_Days { get; set; }

        /// <summary>
        /// Gets or sets the 'ExecutionTime' property.
        /// </summary>
        [DataMember]
        public bool ExecutionTime { get; set; }

        #region Synonyms

        /// <summary>
        /// Gets or sets the 'Days' property.
        /// </summary>
        [DataMember]
        public bool Days { get { return DayOfWeekFlags_Days; } set { DayOfWeekFlags_Days = value; } }

        #endregion

        #endregion
    }

    /// <summary>
    /// Provides a container for a sparsefield-serialized representation of a model that can be used
    /// in an partial entity model response.
    /// </summary>
    [Serializable]
    [DataContract(Name = "WeeklyReportSchedulePropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class WeeklyReportSchedulePropertyOptions : ReportSchedulePropertyOptions
    {
        #region Properties

        /// <summary>
        /// Gets or sets the 'DayOfWeekFlags_Days' property.
        /// </summary>
        [DataMember]
        public bool DayOfWeekFlags_Days { get; set; }

        #region Synonyms

        /// <summary>
        /// Gets or sets the 'Days' property.
        /// </summary>
        [DataMember]
        public bool Days { get { return DayOfWeekFlags_Days; } set { DayOfWeekFlags_Days = value; } }
        #endregion

        #endregion
    }
}
