/*
 * Binds the sort column, the ascending and descending flags and a completed-routes filter for a
 * date range report, with each setter raising a change notification. Populate copies stored
 * parameters into these properties, and GetReportParameters writes them back after the base
 * parameters. Sort column choices come from the Option_SortByColumn definition, mapped from
 * description to integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class AverageDeliveryCostViewModel : DateRangeViewModel
	{
		private static readonly string _optionIdSortAscending = "Option_Sort_Ascending";
		private static readonly string _optionIdSortDescending = "Option_Sort_Descending";
		private static readonly string _optionIdSortBy = "Option_SortByColumn";
		private static readonly string _optionIdCompletedRoutes = "Option_CompletedRoutes";
		private KeyValuePair<string, int> _sortBy;
		private bool _sortAscending;
		private bool _sortDescending;
		private bool _onlyIncludeCompletedRoutes;

		public AverageDeliveryCostViewModel(
			ICustomLogger logger,
			ReportParameterDefinition[] parameterDefinitions, Report report)
			: base(logger, report, parameterDefinitions)
		{
			// The defaults are the first sort column, ascending and completed routes only, while
			// descending stays false; First throws if the definition lists no values.
			if (SortByOptions != null)
			{
				SortBy = SortByOptions.First();
			}

			SortAscending = true;
			OnlyIncludeCompletedRoutes = true;
		}

		public KeyValuePair<string, int> SortBy {
			get { return _sortBy; }
			set {
				_sortBy = value;
				OnPropertyChanged("SortBy");
			}
		}

		/// <summary>
		/// Rebuilt on each read; duplicate descriptions make Add throw, and null means no sort
		/// definition exists.
		/// </summary>
		public Dictionary<string, int> SortByOptions {
			get {
				var sortByParameterDefinition = GetReportParameterDefinition(ParameterDefinitions.ToList(), _optionIdSortBy);

				if (sortByParameterDefinition != null) {
					var options = new Dictionary<string, int>();
					foreach (var value in sortByParameterDefinition.AvailableValues) {
						options.Add(value.Description, Convert.ToInt32(value.Value));
					}
					return options;
				}
				return null;
			}
		}

		public bool SortAscending {
			get { return _sortAscending; }
			set {
				_sortAscending = value;
				OnPropertyChanged("SortAscending");
			}
		}

		public bool SortDescending {
			get { return _sortDescending; }
			set {
				_sortDescending = value;
				OnPropertyChanged("SortDescending");
			}
		}

		public bool OnlyIncludeCompletedRoutes {
			get { return _onlyIncludeCompletedRoutes; }
			set {
				_onlyIncludeCompletedRoutes = value;
				OnPropertyChanged("OnlyIncludeCompletedRoutes");
			}
		}

        /// <summary>
        /// harvest the parameter values from the screen and build a list for running the report
        /// </summary>
        public override void GetReportParameters()
        {
            base.GetReportParameters();
            
            UpdateReportParameter(_optionIdSortBy, SortBy.Value, true);
            // Both flags are sent as they are set, and neither setter changes the other.
            UpdateReportParameter(_optionIdSortAscending, SortAscending, true);
            UpdateReportParameter(_optionIdSortDescending, SortDescending, true);
            UpdateReportParameter(_optionIdCompletedRoutes, OnlyIncludeCompletedRoutes, true);
        }

		public override void Populate(Report report)
		{
			if (IsActive)
			{
				base.Populate(report);
			}
			
			// Skipped when no sort definition exists, which leaves SortBy at its previous value; a
			// stored number with no match yields an empty pair.
			if (SortByOptions != null) {
				SortBy = SortByOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdSortBy)));
			}
			// No fallback applies here: a false or null stored value gives false for that flag, so
			// both flags can end up false.
			SortAscending = Convert.ToBoolean(GetParameterValue(_optionIdSortAscending));
			SortDescending = Convert.ToBoolean(GetParameterValue(_optionIdSortDescending));
			OnlyIncludeCompletedRoutes = Convert.ToBoolean(GetParameterValue(_optionIdCompletedRoutes));
			// Read even when inactive, so report and its ExecuteParameters must be non-null.
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}
	}
}
