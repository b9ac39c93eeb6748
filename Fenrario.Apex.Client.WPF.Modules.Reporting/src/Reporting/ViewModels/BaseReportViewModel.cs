namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Client.Common.Core.Models;

    /// <summary>
    /// Base class for report parameter input view model.
    /// </summary>
    public class BaseReportViewModel : Foundation.ViewModels.EditableViewModel
    {
        private Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType _outputFormat;
        private bool _enableOutputSelection;

        /// <summary>
        /// Initializes BaseReportViewModel
        /// </summary>
        /// <param name="parameterDefinitions">Report parameters</param>
        public BaseReportViewModel(ReportParameterDefinition[] parameterDefinitions,
            Client.Common.Core.Models.Report report)
        {
            ParameterDefinitions = parameterDefinitions;
            Report = report;
            // Report must be non-null. Custom report options exist only for custom reports;
            // otherwise CustomReportOptions stays null, which GetReportParameters allows for.
            IsCustomReport = Report.Type == Client.Common.Core.Models.Report.ReportType.Custom;
            if (IsCustomReport)
            {
                CustomReportOptions = new Dictionary<string, object>();
                // Defaults are built from the report's own parameter definitions, not the
                // parameterDefinitions argument.
                InitializeCustomParameters(report.ParameterDefinitions, report.CriteriaType);
            }

            _outputFormat = Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType.PDF;
        }

        /// <summary>
        /// Used to obtain parameters from the inherited views that will be used to set the report's parameter value.
        /// </summary>
        public virtual void GetReportParameters()
        {
            // Options whose value is null are skipped, so Unknown-typed options, which start as
            // null, are not sent until given a value.
            if(CustomReportOptions != null && CustomReportOptions.Any())
            {
                foreach (var o in CustomReportOptions)
                {
                    if (o.Value != null)
                    {
                        UpdateReportParameter(o.Key, o.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Populates the view model with the given report
        /// </summary>
        public virtual void Populate(Client.Common.Core.Models.Report report)
        {
            // The chosen format is written to both the report and ReportFormat. Only string.Empty
            // is excluded here, so a null forced-format string also takes the forced branch.
            ReportFormat = report.ExecuteParameters.OutputFormat = report.ExecuteReportParameters_OutputFormatType_ForcedOutputFormatType != string.Empty
                ? report.ForcedOutputFormatType
                : report.ExecuteParameters.OutputFormat;
        }

        /// <summary>
        /// Checks if the report has a forced output format and initializes accordingly.
        /// </summary>
        public virtual void CheckIfForcedOutputIsApplied(Client.Common.Core.Models.Report report)
        {
            // A forced format overrides the current choice and locks the output selection;
            // otherwise the user may pick any format.
            if (!string.IsNullOrEmpty(report.ExecuteReportParameters_OutputFormatType_ForcedOutputFormatType))
            {
                ReportFormat = report.ExecuteParameters.OutputFormat = report.ForcedOutputFormatType;
                EnableOutputSelection = false;
            }
            else
            {
                EnableOutputSelection = true;
            }
        }

        /// <summary>
        /// Gets/Sets the report parameter definitions
        /// </summary>
        public ReportParameterDefinition[] ParameterDefinitions { get; private set; }

        /// <summary>
        /// Gets/Sets the report the parameters relate to
        /// </summary>
        public Client.Common.Core.Models.Report Report { get; set; }

        /// <summary>
        /// Signifies if the report is editable, or if it is currently executed and thus read-only.
        /// </summary>
        public bool IsActive
        {
            // Pending, InProgress and Failed count as editable; any other state does not.
            get
            {
                return Report.Status == ReportExecuteState.Pending || Report.Status == ReportExecuteState.InProgress ||
                       Report.Status == ReportExecuteState.Failed;
            }
        }

        /// <summary>
        /// Contains all output formats allowed for the report. Indirectly will contain a forced output format,
        /// if a forced output format is applied for the report.
        /// </summary>
        public Dictionary<string, Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType> ReportOutputFormatCollection
        {
            get
            {
                // The Custom format is offered only when the report's forced format is Custom.
                var dictionary = Client.Common.Core.Models.ExecuteReportParametersOutputFormatTypeExtensions.ReportOutputFormatCollection;
                var keyValuePair = dictionary.FirstOrDefault(format => format.Value == Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType.Custom);

                if (Report.ForcedOutputFormatType != Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType.Custom)
                {
                    dictionary.Remove(keyValuePair.Key);
                }
                return dictionary;
            }
        }

        /// <summary>
        /// Gets/Sets the report format.
        /// </summary>
        public Client.Common.Core.Models.ExecuteReportParameters.OutputFormatType ReportFormat 
        {
            get
            {
                return _outputFormat;
            }
            set
            {
                _outputFormat = value;
                this.OnPropertyChanged("ReportFormat");
            }
        }

        /// <summary>
        /// Determines if an output type from <see cref="ReportOutputFormatCollection"/> 
        /// can be selected by the user
        /// </summary>
        public bool EnableOutputSelection
        {
            get
            {
                return _enableOutputSelection;
            }
            set
            {
                _enableOutputSelection = value;
                this.OnPropertyChanged("EnableOutputSelection");
            }
        }

        /// <summary>
        /// Gets or sets the custom dictionary of report options.
        /// </summary>
        public Dictionary<string, object> CustomReportOptions { get; set; }

        /// <summary>
        /// Gets or sets the flag indicating whether or not this is a custom report.
        /// </summary>
        public bool IsCustomReport { get; set; }

        /// <summary>
        /// Determines whether the given parameter definition is an option for the given report criteria.
        /// </summary>
        public bool IsOption(Client.Common.Core.Models.Report.ReportCriteriaType criteriaType, ReportParameterDefinition pd)
        {
            // Criteria types not listed return false. Each listed type excludes the parameters its
            // own criteria view supplies, so they are not also treated as options.
            var returnVal = false;
            switch (criteriaType)
            {
                case Client.Common.Core.Models.Report.ReportCriteriaType.CustomReport:
                    returnVal = true;
                    break;
                case Client.Common.Core.Models.Report.ReportCriteriaType.DateRange:
                    returnVal = pd.Name != null && (pd.Name != "BeginDate" && pd.Name != "EndDate");
                    break;
                case Client.Common.Core.Models.Report.ReportCriteriaType.RoutingSessionRouteId:
                    returnVal = (pd.Name != "SessionEntityKey");
                    break;
                case Client.Common.Core.Models.Report.ReportCriteriaType.RoutingSessionId:
                    returnVal = (pd.Name != "RouteEntityKeys");
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// Finds a report parameter and updates it's value, if it does not exist and <see cref="allowCreate"/>, creates the parameter.
        /// </summary>
        /// <param name="parameterName">The name of the parameter</param>
        /// <param name="parameterValue">The value of the parameter to update/create</param>
        /// <param name="allowCreate">Specifies if the method is allowed to create the given parameter. Defaults to true.</param>
        public void UpdateReportParameter(string parameterName, object parameterValue, bool allowCreate = true)
        {
            // Names are matched exactly. An existing parameter is updated in place. A missing one
            // is appended only when allowCreate is true; otherwise the call does nothing.
            var reportParam = GetReportParameter(parameterName);
            if(reportParam != null)
            {
                reportParam.Value = parameterValue;
                return;
            }

            if (allowCreate)
            {
                // Report.ExecuteParameters must be non-null. The array is rebuilt, so references
                // to the old array do not see the new parameter.
                List<ReportParameter> parameters = null != Report.ExecuteParameters.Parameters
                    ? Report.ExecuteParameters.Parameters.ToList()
                    : new List<ReportParameter>();
                parameters.Add(new ReportParameter {Name = parameterName, Value = parameterValue});
                Report.ExecuteParameters.Parameters = parameters.ToArray();
            }
        }
        
        /// <summary>
        /// Attempts to find the given report parameter's value
        /// </summary>
        /// <param name="parameterName">The name of the parameter to find</param>
        /// <returns>A <see cref="object"/> containing the given report parameter's value or null</returns>
        protected object GetParameterValue(string parameterName)
        {
            var parameters = Report.ExecuteParameters.Parameters;

            if (null != parameters)
            {
                var param = parameters.FirstOrDefault(rp => rp.Name == parameterName);

                // Null is returned both for a missing parameter and for one whose value is null.
                return null != param ? param.Value : null;
            }
            return null;
        }

        /// <summary>
        /// Attempts to find the given report parameter 
        /// </summary>
        /// <param name="parameterName">The name of the parameter to find</param>
        /// <returns>A <see cref="ReportParameter"/> containing the given report parameter or null</returns>
        protected ReportParameter GetReportParameter(string parameterName)
        {
            var parameters = Report.ExecuteParameters.Parameters;

            return null != parameters ? parameters.FirstOrDefault(rp => rp.Name == parameterName) : null;
        }

        protected ReportParameterDefinition GetReportParameterDefinition(List<ReportParameterDefinition> reportParametersDefs, string parameterName)
        {
            return Report.ParameterDefinitions.FirstOrDefault(pd => pd.Name == parameterName);
        }


        /// <summary>
        /// Initializes the custom parameters of the report.
        /// </summary>
        protected void InitializeCustomParameters(ReportParameterDefinition[] parameterDefinitions, Client.Common.Core.Models.Report.ReportCriteriaType criteriaType)
        {
            // Only Option-usage definitions get a default. Duplicate names throw from
            // Dictionary.Add, and value types not listed get no entry.
            foreach (var pd in parameterDefinitions)
            {
                if (pd.UsageType == ReportParameterDefinition.ParameterUsageType.Option)
                {
                    switch (pd.ValueType)
                    {
                        case ReportParameterDefinition.ParameterValueType.Boolean:
                            CustomReportOptions.Add(pd.Name, false);
                            break;
                        case ReportParameterDefinition.ParameterValueType.DateTime:
                            //Use today's date as default date
                            var defval = DateTime.Now.Date;
                            CustomReportOptions.Add(pd.Name, defval);
                            break;
                        case ReportParameterDefinition.ParameterValueType.Duration:
                            var span = DateTime.UtcNow;
                            CustomReportOptions.Add(pd.Name, span);
                            break;
                        case ReportParameterDefinition.ParameterValueType.Money:
                            // Money defaults to a boxed double, while Float, Long and Integer
                            // default to a boxed int.
                            CustomReportOptions.Add(pd.Name, 0.0);
                            break;
                        case ReportParameterDefinition.ParameterValueType.Float:
                        case ReportParameterDefinition.ParameterValueType.Long:
                            CustomReportOptions.Add(pd.Name, 0);
                            break;
                        case ReportParameterDefinition.ParameterValueType.Integer:
                            CustomReportOptions.Add(pd.Name, 0);
                            break;
                        case ReportParameterDefinition.ParameterValueType.Unknown:
                            CustomReportOptions.Add(pd.Name, null);
                            break;
                        case ReportParameterDefinition.ParameterValueType.Text:
                            CustomReportOptions.Add(pd.Name, string.Empty);
                            break;
                    }
                }
            }
        }
    }
}
