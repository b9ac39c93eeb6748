using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// Viewmodel for the Time Window Override Report
    /// </summary>
    internal class TimeWindowOverrideViewModel : BaseReportViewModel
    {
        private KeyValuePair<string, int> _sortBy;
        private bool _sortAscending;
        private bool _sortDescending;

        private static readonly string _optionIdSortAscending = @"Option_Sort_Ascending";
        private static readonly string _optionIdSortDescending = @"Option_Sort_Descending";
        private static readonly string _optionIdSortBy = @"Option_SortByColumn";

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="logger">logger</param>
        /// <param name="parameterDefinitions">parameter definitions contained in the report</param>
        /// <param name="report">Report data</param>
        public TimeWindowOverrideViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(parameterDefinitions, report)
        {
            // SortByOptions is null when the report has no sort-by parameter, and then SortBy
            // stays the default pair with value 0.
            if (SortByOptions != null)
            {
                // First throws InvalidOperationException if the parameter exists but lists no
                // available values.
                SortBy = SortByOptions.First();
            }
            // SortDescending is left false; the two flags are separate and nothing here keeps them
            // opposite.
            SortAscending = true;
        }

        
        /// <summary>
        /// Sorts reports by a specified value
        /// </summary>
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

        /// <summary>
        /// Anonymous collection of values that represent the colums that can be sorted on.
        /// </summary>
        public Dictionary<string, int> SortByOptions
        {
            get
            {
                // Rebuilt on every get, so each access yields a new dictionary.
                var definition = GetReportParameterDefinition(this.ParameterDefinitions.ToList(), _optionIdSortBy);

                if (definition != null)
                {
                    Dictionary<string, int> values = new Dictionary<string, int>();

                    foreach (var paramValue in definition.AvailableValues)
                    {
                        // Add throws ArgumentException on a duplicate description; a value that is
                        // not numeric makes Convert.ToInt32 throw.
                        values.Add(paramValue.Description, Convert.ToInt32(paramValue.Value));
                    }
                    return values;
                }
                return null;
            }
        }
        /// <summary>
        /// Flag to indicate sorting is ascending
        /// </summary>
        public bool SortAscending
        {
            get
            {
                return _sortAscending;               
            }
            set
            {
                _sortAscending = value;
                OnPropertyChanged("SortAscending");
            }
        }

        /// <summary>
        /// Flag to indicate sorting is descending
        /// </summary>
        public bool SortDescending
        {
            get
            {
                return _sortDescending;
            }
            set
            {
                _sortDescending = value;
                OnPropertyChanged("SortDescending");
            }
        }

        /// <summary>
        /// Populates the available parameters for the report
        /// </summary>
        public override void GetReportParameters()
        {
            base.GetReportParameters();

            // Sends 0 when no sort options exist.
            UpdateReportParameter(_optionIdSortBy, SortBy.Value);
            UpdateReportParameter(_optionIdSortAscending, SortAscending);
            UpdateReportParameter(_optionIdSortDescending, SortDescending);
        }
        /// <summary>
        /// Populates the viewmodel based on the report
        /// </summary>
        /// <param name="report">Report data to populate</param>
        public override void Populate(Report report)
        {
            if (SortByOptions != null)
            {
                // The (int) cast needs the stored parameter value to be an int. When no option
                // matches, SortBy becomes the default pair (null key, value 0).
                SortBy = SortByOptions.FirstOrDefault(kvp => kvp.Value == (int)GetParameterValue(_optionIdSortBy));
            }
            // Convert.ToBoolean returns false for a null parameter value.
            SortAscending = Convert.ToBoolean(GetParameterValue(_optionIdSortAscending));
            SortDescending = Convert.ToBoolean(GetParameterValue(_optionIdSortDescending));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
