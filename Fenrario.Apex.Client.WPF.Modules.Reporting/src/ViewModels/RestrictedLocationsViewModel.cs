/*
 * Supplies the options for a restricted locations report on top of the date-range options: a
 * single group-by field chosen from the report's parameter definitions, written out by
 * GetReportParameters and restored by Populate.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using Common.Core.Models;
    using Common.Foundation.Interfaces;

    public class RestrictedLocationsViewModel : DateRangeViewModel
    {
        #region Private Constants

        private static readonly string _optionIdGroupBy = "Option_GroupByField";
        private KeyValuePair<string, int> _groupBy;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Starts on the first group-by option; First() throws if that parameter has no available
        /// values.
        /// </summary>
        public RestrictedLocationsViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            if (this.GroupByOptions != null)
            {
                this.GroupBy = this.GroupByOptions.First();
            }
        }

        #endregion

        #region Public Properties

        public KeyValuePair<string, int> GroupBy {
            get { return this._groupBy; }
            set
            {
                this._groupBy = value;
                this.OnPropertyChanged("GroupBy");
            }
        }

        /// <summary>
        /// Keyed by display description with each value converted to an int; recomputed on every
        /// read.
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
            this.UpdateReportParameter(_optionIdGroupBy, this.GroupBy.Value, true);
        }

        /// <summary>
        /// base.Populate is skipped while inactive, but group-by and format are still restored.
        /// </summary>
        public override void Populate(Report report)
        {
            if (this.IsActive)
            {
                base.Populate(report);
            }

            if (this.GroupByOptions != null)
            {
                // Compares as ints; a missing stored value converts to 0, and no match gives the
                // default pair (null key, 0).
                this.GroupBy = this.GroupByOptions.FirstOrDefault(kvp => kvp.Value == System.Convert.ToInt32(this.GetParameterValue(_optionIdGroupBy)));
            }

            this.ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        #endregion
    }
}
