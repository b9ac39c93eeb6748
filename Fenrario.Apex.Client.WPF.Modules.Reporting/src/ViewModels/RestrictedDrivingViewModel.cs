/*
 * Supplies the options for a restricted driving report on top of the date-range options: whether
 * to show detail and summary, and a group-by field taken from the report's parameter definitions.
 * GetReportParameters writes them under fixed parameter IDs and Populate reads them back from a
 * saved report.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using Common.Core.Models;
    using Common.Foundation.Interfaces;

    public class RestrictedDrivingViewModel : DateRangeViewModel
    {
        #region Private Constants

        private static readonly string _optionIdShowSummary = "Option_Show_Summary";
        private static readonly string _optionIdShowDetail = "Option_Show_Detail";
        private static readonly string _optionIdGroupBy = "Option_GroupByField";

        private bool _showDetail;
        private bool _showSummary;
        private KeyValuePair<string, int> _groupBy;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Detail starts shown and summary hidden. GroupBy starts on the first option, and First()
        /// throws if the group-by parameter exists but has no available values.
        /// </summary>
        public RestrictedDrivingViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            this.ShowDetail = true;

            if (this.GroupByOptions != null)
            {
                this.GroupBy = this.GroupByOptions.First();
            }
        }

        #endregion

        #region Public Properties

        public bool ShowDetail {
            get { return this._showDetail; }
            set
            {
                this._showDetail = value;
                this.OnPropertyChanged("ShowDetail");
            }
        }

        public bool ShowSummary {
            get { return this._showSummary; }
            set
            {
                this._showSummary = value;
                this.OnPropertyChanged("ShowSummary");
            }
        }

        public KeyValuePair<string, int> GroupBy {
            get { return this._groupBy; }
            set
            {
                this._groupBy = value;
                this.OnPropertyChanged("GroupBy");
            }
        }

        /// <summary>
        /// Rebuilt on each read, keyed by description with each value converted to an int;
        /// duplicate descriptions make ToDictionary throw.
        /// </summary>
        public Dictionary<string, int> GroupByOptions {
            get
            {
                var groupByReportParam = this.GetReportParameterDefinition(this.ParameterDefinitions.ToList(), _optionIdGroupBy);
                if (groupByReportParam != null)
                {
                    return groupByReportParam.AvailableValues.ToDictionary(paramVal => paramVal.Description, paramVal => System.Convert.ToInt32(paramVal.Value));
                }

                return null;
            }
        }
        #endregion

        #region Public Methods

        public override void GetReportParameters()
        {
            base.GetReportParameters();

            this.UpdateReportParameter(_optionIdShowSummary, this.ShowSummary, true);
            this.UpdateReportParameter(_optionIdShowDetail, this.ShowDetail, true);
            this.UpdateReportParameter(_optionIdGroupBy, this.GroupBy.Value, true);
        }

        /// <summary>
        /// base.Populate runs only while the view-model is active, but the options below are
        /// restored either way.
        /// </summary>
        public override void Populate(Report report)
        {
            if (this.IsActive)
            {
                base.Populate(report);
            }

            if (this.GroupByOptions != null)
            {
                // A missing stored value converts to 0, so it selects an option whose value is 0.
                // With no match, the default pair (null key, 0) is used.
                this.GroupBy = this.GroupByOptions.FirstOrDefault(kvp => kvp.Value == System.Convert.ToInt32(this.GetParameterValue(_optionIdGroupBy)));
            }

            // A missing show-detail parameter counts as true, matching the constructor default; a
            // missing show-summary parameter counts as false.
            this.ShowDetail = this.GetParameterValue(_optionIdShowDetail) == null || System.Convert.ToBoolean(this.GetParameterValue(_optionIdShowDetail));
            this.ShowSummary = System.Convert.ToBoolean(this.GetParameterValue(_optionIdShowSummary));

            // Takes the output format from the report's execute parameters.
            this.ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        #endregion
    }
}
