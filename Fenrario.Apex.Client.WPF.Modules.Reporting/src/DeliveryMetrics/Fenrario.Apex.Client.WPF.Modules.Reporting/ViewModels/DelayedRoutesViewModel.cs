/*
 * Backs the delayed-routes report form: a date range plus a sort column, two sort-direction flags
 * and a grace period. The sort-column choices come from the available values of the
 * Option_SortByColumn definition, rebuilt as a description-to-number dictionary on every read.
 * Populate loads saved values into the properties, and GetReportParameters writes them back under
 * the same four option IDs, so both methods must use matching IDs.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class DelayedRoutesViewModel : DateRangeViewModel
    {
        /// <summary>
        /// These IDs are used by both Populate and GetReportParameters; each one also names a
        /// parameter looked up in the report definitions.
        /// </summary>
        private static readonly string _optionIdSortAscending = "Option_Sort_Ascending";
        private static readonly string _optionIdSortDescending = "Option_Sort_Descending";
        private static readonly string _optionIdSortBy = "Option_SortByColumn";
        private static readonly string _optionIdGracePeriod = "Option_GracePeriod";

        private KeyValuePair<string, int> _sortBy;
        private bool _sortAscending;
        private bool _sortDescending;
        private int _gracePeriod;


        public DelayedRoutesViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, report, parameterDefinitions)
        {
            // SortByOptions is null when the definition has no sort parameter; when the list
            // exists, First needs at least one available value or it throws.
            if (SortByOptions != null)
            {
                SortBy = SortByOptions.First();
            };

            // SortDescending is left at false, and GracePeriod is left at 0.
            SortAscending = true;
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
                // Every read repeats this lookup and builds a new dictionary, so Populate builds
                // it twice.
                ReportParameterDefinition reportParameter = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdSortBy);

                if (reportParameter != null)
                {
                    var sortByOptions = new Dictionary<string, int>();

                    foreach (ParameterValue paramVal in reportParameter.AvailableValues)
                    {
                        // Add throws if two available values share a description; Convert.ToInt32
                        // turns a null value into 0.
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

        public int GracePeriod
        {
            get { return _gracePeriod; }
            set { _gracePeriod = value; OnPropertyChanged("GracePeriod"); }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            // Only the number is sent; the caption in the key is for display.
            UpdateReportParameter(_optionIdSortBy, SortBy.Value);
            UpdateReportParameter(_optionIdSortAscending, SortAscending);
            UpdateReportParameter(_optionIdSortDescending, SortDescending);
            UpdateReportParameter(_optionIdGracePeriod, GracePeriod);
        }

        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }

            if (SortByOptions != null)
            {
                // Matches on the number, not the caption. For example, a saved 2 selects the entry
                // whose value is 2, while an unmatched 7 leaves SortBy as the default pair with a
                // null key and 0.
                SortBy = SortByOptions.FirstOrDefault((kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdSortBy))));
            }

            // If GetParameterValue yields null, these conversions give false and 0 rather than
            // throwing.
            SortAscending = Convert.ToBoolean(GetParameterValue(_optionIdSortAscending));
            SortDescending = Convert.ToBoolean(GetParameterValue(_optionIdSortDescending));
            GracePeriod = Convert.ToInt32(GetParameterValue(_optionIdGracePeriod));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
