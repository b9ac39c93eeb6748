using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// Encapsulates report data for the speeding report. 
    /// </summary>
    public class SpeedingViewModel : DateRangeViewModel
    {
        /// <summary>
        /// Parameter option ID to be used for looking up the show summary parameter.
        /// </summary>
        private static readonly string _optionIdShowSummary = "Option_Show_Summary";
        /// <summary>
        /// Parameter option ID to be used for looking up the show detail parameter.
        /// </summary>
        private static readonly string _optionIdShowDetail = "Option_Show_Detail";
        /// <summary>
        /// Parameter Option ID to be used for looking up the group by field parameter.
        /// </summary>
        private static readonly string _optionIdGroupBy = "Option_GroupByField";

        private bool _showDetail;
        private bool _showSummary;
        private KeyValuePair<string, int> _groupBy;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpeedingViewModel"/> class.
        /// </summary>
        /// <param name="logger">The logger to be used internally by the view model.</param>
        /// <param name="parameterDefinitions">The parameter definitions for the associated report.</param>
        /// <param name="report">The report to be used by this view model.</param>
        public SpeedingViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            // Detail is on by default and summary is off. Populate applies the same defaults when
            // those parameters are missing.
            this.ShowDetail = true;

            // Initializers for the group by option need to be done here (after base constructor) as the
            // sub class cannot complete its initialization until the base class has been constructed.
            // The call above to initialize the model from the report definition ensures that
            // the context has what it needs loaded already for further initializations here.
            if (this.GroupByOptions != null)
            {
                // First throws InvalidOperationException if the group-by parameter defines no
                // available values.
                this.GroupBy = GroupByOptions.First();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the report should include detail
        /// </summary>
        /// <value><c>true</c> if the report should include detail; otherwise, <c>false</c>.</value>
        public bool ShowDetail
        {
            get
            {
                return _showDetail;
            }

            set
            {
                _showDetail = value;
                this.OnPropertyChanged("ShowDetail");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the report should include summary
        /// </summary>
        /// <value><c>true</c> if the report should include summary; otherwise, <c>false</c>.</value>
        public bool ShowSummary
        {
            get
            {
                return _showSummary;
            }

            set
            {
                _showSummary = value;
                this.OnPropertyChanged("ShowSummary");
            }
        }

        /// <summary>
        /// Gets or sets the user's data for specifying how the output should be sorted.
        /// </summary>
        public KeyValuePair<string, int> GroupBy
        {
            get
            {
                return _groupBy;
            }

            set
            {
                _groupBy = value;
                this.OnPropertyChanged("GroupBy");
            }
        }

        /// <summary>
        /// Gets a list of group by options from the parameters associated with the speeding report.
        /// </summary>
        public Dictionary<string, int> GroupByOptions
        {
            get
            {
                // The options are rebuilt from the parameter definitions on every read, so callers
                // get a new dictionary each time.
                ReportParameterDefinition groupByParameterDefinition = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdGroupBy);

                // ToDictionary throws on duplicate descriptions, and Convert.ToInt32 throws on
                // non-numeric values. A null value becomes 0.
                return groupByParameterDefinition != null ? groupByParameterDefinition.AvailableValues.ToDictionary(paramVal => paramVal.Description, paramVal => Convert.ToInt32(paramVal.Value)) : null;
            }
        }

        /// <summary>
        /// Gets input parameters defined by the view model's report for use in executing the report.
        /// </summary>
        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdShowSummary, this.ShowSummary);
            UpdateReportParameter(_optionIdShowDetail, this.ShowDetail);
            // Only the integer value is sent; the description key is just the label the user sees.
            UpdateReportParameter(_optionIdGroupBy, this.GroupBy.Value);
        }

        /// <summary>
        /// Populates the view model from the report's execute parameters.
        /// </summary>
        /// <param name="report">The report with data to populate the view model.</param>
        public override void Populate(Report report)
        {
            if (this.IsActive)
            {
                base.Populate(report);
            }

            if (this.GroupByOptions != null)
            {
                // A missing group-by parameter converts to 0. If no option carries the stored
                // value, GroupBy becomes the default pair (null key, value 0), and
                // GetReportParameters then sends 0.
                this.GroupBy = GroupByOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy)));
            }

            // A missing detail parameter means show detail. A missing summary parameter converts
            // to false.
            this.ShowDetail = GetParameterValue(_optionIdShowDetail) == null || Convert.ToBoolean(GetParameterValue(_optionIdShowDetail));
            this.ShowSummary = Convert.ToBoolean(GetParameterValue(_optionIdShowSummary));

            // Report must not be null; it is read here even when the view model is inactive.
            this.ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
