/*
 * Backs the harsh-driving report form: a date range plus one group-by choice. GroupByOptions maps
 * each available value of the Option_GroupByField definition from its description to its number.
 * Populate selects the entry whose number matches the saved parameter, and GetReportParameters
 * sends back only that number.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class HarshDrivingViewModel : DateRangeViewModel
    {
        private static readonly string _optionIdGroupBy = "Option_GroupByField";

        private KeyValuePair<string, int> _groupBy;

        public HarshDrivingViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            if (GroupByOptions != null)
            {
                // Preselects the first entry the dictionary enumerates; an empty available-values
                // list makes First throw.
                GroupBy = GroupByOptions.First();
            };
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
                    // ToDictionary throws when two values share a description, and this property
                    // builds a new dictionary on each read.
                    return reportParameter.AvailableValues.ToDictionary(
                        paramVal => paramVal.Description,
                        paramVal => Convert.ToInt32(paramVal.Value)
                        );

                }
                return null;
            }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdGroupBy, GroupBy.Value);
        }

        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }

            if (GroupByOptions != null)
            {
                // If the saved number is 3 and no option has 3, GroupBy becomes the default pair,
                // a null key and 0, which GetReportParameters then sends as 0.
                GroupBy = GroupByOptions.FirstOrDefault((kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy))));
            }

            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
