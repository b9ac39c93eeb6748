/*
 * Backs the location-profitability report form: a date range plus a group-by field, a sort column
 * and two sort-direction flags. GroupByOptions and SortByOptions each turn one parameter
 * definition's available values into a description-to-number dictionary, built anew on every read.
 * The constructor preselects the first choice of each and sets ascending. Populate restores the
 * choices by matching saved numbers, and GetReportParameters sends the chosen numbers and flags
 * back under the same four option IDs.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class LocationProfitabilityViewModel : DateRangeViewModel
    {
        private static readonly string _optionIdGroupBy = "Option_GroupByField";
        private static readonly string _optionIdSortAscending = "Option_Sort_Ascending";
        private static readonly string _optionIdSortDescending = "Option_Sort_Descending";
        private static readonly string _optionIdSortBy = "Option_SortByColumn";

        /// <summary>
        /// The key is the caption shown to the user, and the value is the number sent as the
        /// parameter.
        /// </summary>
        private KeyValuePair<string, int> _groupBy;
        private KeyValuePair<string, int> _sortBy;
        private bool _sortAscending;
        private bool _sortDescending;

        public LocationProfitabilityViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            // Each list is checked separately, so a definition may lack either one. Where a list
            // exists, First needs it to be non-empty.
            if (GroupByOptions != null)
            {
                GroupBy = GroupByOptions.First();
            };

            if (SortByOptions != null)
            {
                SortBy = SortByOptions.First();
            };

            // SortDescending is not set and stays false.
            SortAscending = true;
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
                    var groupByOptions = new Dictionary<string, int>();

                    foreach (ParameterValue paramVal in reportParameter.AvailableValues)
                    {
                        // Add throws ArgumentException on a repeated description, and a null value
                        // converts to 0.
                        groupByOptions.Add(paramVal.Description, Convert.ToInt32(paramVal.Value));
                    };

                    return groupByOptions;
                }
                return null;
            }
        }

        public KeyValuePair<string, int> SortBy
        {
            get
            {
                return _sortBy;
            }
            set
            {
                _sortBy = value;
                OnPropertyChanged("SortBy");
            }
        }

        public Dictionary<string, int> SortByOptions
        {
            get
            {
                // Reading this property repeats the definition lookup and conversion, so the null
                // check and the lookup in Populate build the dictionary twice.
                ReportParameterDefinition reportParameter = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdSortBy);

                if (reportParameter != null)
                {
                    var sortByOptions = new Dictionary<string, int>();

                    foreach (ParameterValue paramVal in reportParameter.AvailableValues)
                    {
                        sortByOptions.Add(paramVal.Description, Convert.ToInt32(paramVal.Value));
                    };

                    return sortByOptions;
                }
                return null;
            }
        }

        public bool SortAscending
        {
            get { return _sortAscending; }
            set { _sortAscending = value; OnPropertyChanged("SortAscending"); }
        }

        public bool SortDescending
        {
            get { return _sortDescending; }
            set { _sortDescending = value; OnPropertyChanged("SortDescending"); }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdGroupBy, GroupBy.Value);
            UpdateReportParameter(_optionIdSortBy, SortBy.Value);
            // Both direction flags are sent as they stand; this method does not derive one from
            // the other.
            UpdateReportParameter(_optionIdSortAscending, SortAscending);
            UpdateReportParameter(_optionIdSortDescending, SortDescending);
        }

        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }

            if (GroupByOptions != null)
            {
                // For example, options {Region:1, City:2} with a saved value of 2 give GroupBy
                // (City, 2), while a saved 5 gives the default pair (null, 0).
                GroupBy = GroupByOptions.FirstOrDefault((kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy))));
            }

            if (SortByOptions != null)
            {
                SortBy = SortByOptions.FirstOrDefault((kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdSortBy))));
            }

            // If these values come back null, both flags become false.
            SortAscending = Convert.ToBoolean(GetParameterValue(_optionIdSortAscending));
            SortDescending = Convert.ToBoolean(GetParameterValue(_optionIdSortDescending));
            // Taken from the report passed in, outside the IsActive check, so it is refreshed even
            // when the base refresh is skipped.
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
