/*
 * Binds the detail, summary and group-by choices of a report screen on top of the date range,
 * session and route base, with each setter raising a change notification. Populate loads these
 * choices from stored report parameters, and GetReportParameters writes them out after the base
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels {
    public class AVPViewModel : DateRangeSessionRouteIdViewModel {
        private static readonly string _optionIdDetails = "Option_Details";
		private static readonly string _optionIdSummary = "Option_Summary";
		private static readonly string _optionIdGroupBy = "Option_GroupByField";
        private KeyValuePair<string, int> _optionGroupBy;
        private bool _showDetail;
        private bool _showSummary;

        /// <summary>
        /// Detail is on by default, and group-by starts at the first available choice, so the
        /// definition must list at least one value or First throws.
        /// </summary>
        public AVPViewModel(IEntityDataService<Route> routeDataService, IApplicationStatusService statusService, ReportParameterDefinition[] parameterDefinitions, Report report, ICustomLogger logger, IEntityDataService<DailyRoutingSession> routingSessionDataService) 
            : base(routeDataService, statusService, parameterDefinitions, report, logger, routingSessionDataService) {
            ShowDetail = true;
            if (GroupByOptions != null) {
                GroupBy = GroupByOptions.First();
            }
        }

        public bool ShowDetail {
            get {
                return _showDetail;
            }
            set {
                _showDetail = value;
                OnPropertyChanged("ShowDetail");
            }
        }
        
        public bool ShowSummary {
            get {
                return _showSummary;
            }
            set {
                _showSummary = value;
                OnPropertyChanged("ShowSummary");
            }
        }

        public KeyValuePair<string, int> GroupBy {
			get { return _optionGroupBy; }
			set {
				_optionGroupBy = value;
				OnPropertyChanged("GroupBy");
			}
		}

		/// <summary>
		/// Built fresh on every read from the definition's available values, so each call returns a
		/// new dictionary; two values with the same description make Add throw, and null means the
		/// report has no group-by definition.
		/// </summary>
		public Dictionary<string, int> GroupByOptions {
			get {
				ReportParameterDefinition groupByParameterDefinition = GetReportParameterDefinition(
                    ParameterDefinitions.ToList(), _optionIdGroupBy);

				if (groupByParameterDefinition != null) {
					var options = new Dictionary<string, int>();
					foreach (var value in groupByParameterDefinition.AvailableValues) {
						options.Add(value.Description, Convert.ToInt32(value.Value));
					}
					return options;
				}
				return null;
			}
		}

		/// <summary>
		/// harvest the parameter values from the screen and build a list for running the report
		/// </summary>
		public override void GetReportParameters() {
			base.GetReportParameters();
			
			UpdateReportParameter(_optionIdSummary, ShowSummary, true);
			UpdateReportParameter(_optionIdDetails, ShowDetail, true);
			// Only the integer value of the chosen pair is sent; the description is for the
			// screen.
			UpdateReportParameter(_optionIdGroupBy, GroupBy.Value, true);
		}

		public override void Populate(Report report) {
			if (IsActive) {
				base.Populate(report);
			}

			ShowDetail = Convert.ToBoolean(GetParameterValue(_optionIdDetails));
			ShowSummary = Convert.ToBoolean(GetParameterValue(_optionIdSummary));
		    if (GroupByOptions != null) {
		        // If no choice matches the stored number, FirstOrDefault yields an empty pair with
		        // a null key and a value of 0.
		        GroupBy = GroupByOptions.FirstOrDefault(kvp => kvp.Value == Convert.ToInt32(GetParameterValue(_optionIdGroupBy)));
		    }

		    // Keeps at least one section on: if both stored flags are false, as they are when the
		    // values are missing, the report shows detail only.
		    if (!ShowDetail && !ShowSummary) {
				ShowDetail = true;
			}

			ReportFormat = report.ExecuteParameters.OutputFormat;
		}
    }
}
