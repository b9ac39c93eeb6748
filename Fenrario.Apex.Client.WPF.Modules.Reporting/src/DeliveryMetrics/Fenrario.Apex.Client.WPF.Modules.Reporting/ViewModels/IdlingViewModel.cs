/*
 * Backs the idling report form: a date range, a group-by choice, summary and detail switches, and
 * a minimum threshold. The group-by choices come from the Option_GroupByField definition's
 * available values, built as a fresh description-to-number dictionary on each read. The
 * constructor sets the defaults: the first group, detail on, summary off and threshold 0. Populate
 * replaces these from the saved parameters, and GetReportParameters writes all four options back
 * under the same IDs.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class IdlingViewModel : DateRangeViewModel
    {
        private static readonly string _optionIdShowSummary = "Option_Show_Summary";
        private static readonly string _optionIdShowDetail = "Option_Show_Detail";
        /// <summary>
        /// The lookup uses this class's own ParameterDefinitions, so the same ID string can resolve
        /// to different choices in other reports.
        /// </summary>
        private static readonly string _optionIdGroupBy = "Option_GroupByField";
        private static readonly string _optionIdMinThreshold = "Option_Min_Threshold";

        private KeyValuePair<string, int> _groupBy;
        private bool _showDetail;
        private bool _showSummary;
        private int _minThreshold;

        public IdlingViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            if (GroupByOptions != null)
            {
                // Needs a non-empty available-values list, or First throws.
                GroupBy = GroupByOptions.First();
            };

            // ShowSummary keeps its default of false, so a new form starts with detail only.
            ShowDetail = true;
        }

        public bool ShowDetail
        {
            get
            {
                return _showDetail;
            }
            set
            {
                _showDetail = value;
                OnPropertyChanged("ShowDetail");
            }
        }

        public bool ShowSummary
        {
            get
            {
                return _showSummary;
            }
            set
            {
                _showSummary = value;
                OnPropertyChanged("ShowSummary");
            }
        }

        public KeyValuePair<string, int> GroupBy
        {
            get
            {
                return _groupBy;
            }
            set
            {
                _groupBy = value;
                OnPropertyChanged("GroupBy");
            }
        }

        public Dictionary<string, int> GroupByOptions
        {
            get
            {
                ReportParameterDefinition reportParameter = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdGroupBy);

                if (reportParameter != null)
                {
                    // Descriptions become the keys, so two values with the same description make
                    // ToDictionary throw.
                    return reportParameter.AvailableValues.ToDictionary(
                        paramVal => paramVal.Description,
                        paramVal => Convert.ToInt32(paramVal.Value)
                        );

                }
                return null;
            }
        }

        public int MinThreshold
        {
            get { return _minThreshold; }
            set { _minThreshold = value; OnPropertyChanged("MinThreshold"); }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdShowSummary, ShowSummary);
            UpdateReportParameter(_optionIdShowDetail, ShowDetail);
            // Sends the number of the selected entry; the default pair sends 0.
            UpdateReportParameter(_optionIdGroupBy, GroupBy.Value);
            UpdateReportParameter(_optionIdMinThreshold, MinThreshold);
        }

        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }

            if (GroupByOptions != null)
            {
                // GetParameterValue is called again for each option being compared. An unmatched
                // number yields a pair with a null key and the value 0.
                GroupBy = GroupByOptions.FirstOrDefault((kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy))));
            }

            // A null value converts to false here, which turns detail off even though the
            // constructor turned it on.
            ShowDetail = Convert.ToBoolean(GetParameterValue(_optionIdShowDetail));
            ShowSummary = Convert.ToBoolean(GetParameterValue(_optionIdShowSummary));
            // A null value converts to 0, and a non-numeric string makes Convert.ToInt32 throw
            // FormatException.
            MinThreshold = Convert.ToInt32(GetParameterValue(_optionIdMinThreshold));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }

    }
}
