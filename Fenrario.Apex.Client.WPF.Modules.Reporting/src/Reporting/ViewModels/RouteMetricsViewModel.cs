/*
 * Lets the user choose a sort column and direction for a route metrics report. Sort columns come
 * from the available values of the report's sort-by parameter definition, rebuilt on every read of
 * SortByOptions; the constructor picks the first one and ascending order. GetReportParameters
 * writes the column value and both direction flags after the base class's parameters, and Populate
 * reads them back under the same names.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Core.Models;
    using Common.Foundation.Interfaces;

    internal class RouteMetricsViewModel : DateRangeViewModel
    {
        private KeyValuePair<string, int> _sortBy;

        private bool _sortAscending;
        private bool _sortDescending;

        /// <summary>
        /// Ascending and descending are stored as two separate boolean parameters rather than one
        /// value.
        /// </summary>
        private static readonly string _optionIdSortAscending = "Option_Sort_Ascending";
        private static readonly string _optionIdSortDescending = "Option_Sort_Descending";
        private static readonly string _optionIdSortBy = "Option_SortByColumn";

        public RouteMetricsViewModel(ICustomLogger logger, 
            ReportParameterDefinition[] parameterDefinitions, 
            Client.Common.Core.Models.Report report)
            : base(logger, report, parameterDefinitions) 
        { 
            // SortByOptions is built twice here, once for the null check and once for First.
            if (SortByOptions != null) 
                SortBy = SortByOptions.First();
            SortAscending = true;
        }

        /// <summary>
        /// Gets/Sets the most recently selected "sort by" option.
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
                this.OnPropertyChanged("SortBy");
            }
        }

        public Dictionary<string, int> SortByOptions
        {
            get
            {
                var option = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdSortBy);
                if (option != null)
                {
                    // create return value
                    var returnVal = new Dictionary<string, int>();

                    // add all available values
                    foreach (ParameterValue av in option.AvailableValues)
                    {
                        // Each description must be unique, since a repeated key makes Add throw; a
                        // value that isn't numeric makes Convert.ToInt32 throw.
                        returnVal.Add(av.Description, Convert.ToInt32(av.Value));
                    }

                    return returnVal;
                }
                return null;
            }
        }

        public bool SortAscending
        {
            get
            {
                return _sortAscending;
            }
            set
            {
                _sortAscending = value;
                this.OnPropertyChanged("SortAscending");
            }
        }

        public bool SortDescending
        {
            get
            {
                return _sortDescending;
            }
            set
            {
                _sortDescending = value;
                this.OnPropertyChanged("SortDescending");
            }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdSortBy, SortBy.Value);
            UpdateReportParameter(_optionIdSortAscending, SortAscending);
            UpdateReportParameter(_optionIdSortDescending, SortDescending);
        }

        public override void Populate(Client.Common.Core.Models.Report report)
        {
            if (IsActive)
                base.Populate(report);

            if (SortByOptions != null)
            {
                // The stored column value is converted for each option compared; when it is
                // missing it converts to 0, and when no option matches, SortBy becomes the default
                // pair with a null key and value 0.
                SortBy = SortByOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdSortBy)));
            }
            // The two directions are read independently, and an absent parameter reads as false,
            // so both can come back false.
            SortAscending = Convert.ToBoolean(GetParameterValue(_optionIdSortAscending));
            SortDescending = Convert.ToBoolean(GetParameterValue(_optionIdSortDescending));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
