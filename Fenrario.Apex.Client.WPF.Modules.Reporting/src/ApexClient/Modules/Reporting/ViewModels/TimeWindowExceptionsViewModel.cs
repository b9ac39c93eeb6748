using DevExpress.Xpf.Editors;
using System;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Order;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// View model that handles RouteID select as well as Routing Session selection
    /// </summary>
    public class TimeWindowExceptionsViewModel : DateRangeSessionRouteIdViewModel
    {
        /// <summary>
        /// These ids are the report parameter names that GetReportParameters writes and Populate
        /// reads back.
        /// </summary>
        private static readonly string _optionIdDetails = @"Option_Details";
        private static readonly string _optionIdSummary = @"Option_Summary";
        private static readonly string _optionIdPriorityFrom = @"Option_PriorityFrom";
        private static readonly string _optionIdPriorityTo = @"Option_PriorityTo";
        private static readonly string _optionIdUseActualData = @"Option_UseActualData";

        private bool _useActualData;
        private TrackBarEditRange _priorityRange;
        private int _minumumPriority;
        private int _maximumPriority;
        private bool _showDetail;
        private bool _showSummary;
        /// <summary>
        /// default constructor.
        /// </summary>
        /// <param name="routeDataService">data service for accessing routes.</param>
        /// <param name="statusService">status information service.</param>
        /// <param name="parameterDefinitions">parameters that are required for running the report.</param>
        /// <param name="report">report object that is executed.</param>
        /// <param name="logger">custom logger for tracking issues.</param>
        /// <param name="routingSessionDataService">data service for retrieving route sessions.</param>

        public TimeWindowExceptionsViewModel(IEntityDataService<Route> routeDataService, IApplicationStatusService statusService,
            ReportParameterDefinition[] parameterDefinitions, Report report, ICustomLogger logger, IEntityDataService<DailyRoutingSession> routingSessionDataService)
            : base(routeDataService, statusService, parameterDefinitions, report, logger, routingSessionDataService)
        {
            // Missing validator bounds fall back to 0. If both are missing, the range is 0..0.
            MinimumPriority = PriorityOverrideValidator.MinValue ?? 0;
            MaximumPriority = PriorityOverrideValidator.MaxValue ?? 0;

            // The initial selection spans the whole selectable priority range.
            PriorityRange = new TrackBarEditRange(MinimumPriority, MaximumPriority);
            ShowDetail = true;
        }
        /// <summary>
        /// Selection range for selecting orders by Priority Level
        /// </summary>
        public TrackBarEditRange PriorityRange
        {
            get { return _priorityRange; }
            set
            {
                _priorityRange = value;
                OnPropertyChanged("PriorityRange");
            }
        }

        /// <summary>
        /// Flag to toggle data source to executed stops.
        /// </summary>
        public bool UseActualData
        {
            get { return _useActualData; }
            set
            {
                _useActualData = value;
                OnPropertyChanged("UseActualData");
            }
        }

        /// <summary>
        /// Get priority from
        /// </summary>
        public int PriorityFrom
        {
            // Convert.ToInt32 rounds a fractional thumb position to the nearest even integer: 2.5
            // gives 2 and 3.5 gives 4.
            get { return Convert.ToInt32(_priorityRange.SelectionStart); }
            set
            {
                // This changes the existing range object in place and raises PriorityFrom only,
                // not PriorityRange.
                _priorityRange.SelectionStart = value;
                OnPropertyChanged("PriorityFrom");
            }
        }
        /// <summary>
        /// Gets the to value from the priority range
        /// </summary>
        public int PriorityTo
        {
            // Read only here. The end moves through PriorityRange.
            get { return Convert.ToInt32(_priorityRange.SelectionEnd); }
        }
        /// <summary>
        /// Minimumn priority value that is selectable
        /// </summary>
        public int MinimumPriority
        {
            get { return _minumumPriority; }
            set
            {
                _minumumPriority = value;
                OnPropertyChanged("MinimumPriority");
            }
        }
        /// <summary>
        /// Maximum priority value that is selectable
        /// </summary>
        public int MaximumPriority
        {
            get { return _maximumPriority; }
            set
            {
                _maximumPriority = value;
                OnPropertyChanged("MaximumPriority");
            }
        }
        /// <summary>
        /// Toggles whether to show detail data or not
        /// </summary>
        public bool ShowDetail
        {
            get { return _showDetail; }
            set
            {
                _showDetail = value;
                OnPropertyChanged("ShowDetail");
            }
        }
        /// <summary>
        /// Toggles whether to show Summary data or not
        /// </summary>
        public bool ShowSummary
        {
            get { return _showSummary; }
            set
            {
                _showSummary = value;
                OnPropertyChanged("ShowSummary");
            }
        }
        /// <summary>
        /// Updates the parameters
        /// </summary>
        public override void GetReportParameters()
        {
            // The base parameters are written first, and these options are added on top.
            base.GetReportParameters();

            UpdateReportParameter(_optionIdUseActualData, UseActualData);
            UpdateReportParameter(_optionIdPriorityFrom, PriorityFrom);
            UpdateReportParameter(_optionIdPriorityTo, PriorityTo);
            UpdateReportParameter(_optionIdSummary, ShowSummary);
            UpdateReportParameter(_optionIdDetails, ShowDetail);
        }
        /// <summary>
        /// Populates the viewmodel for existing reports
        /// </summary>
        /// <param name="report">Report settings to populate</param>
        public override void Populate(Report report)
        {
            // A new range object is built from the stored values. A missing value converts to 0
            // and a missing flag to false.
            PriorityRange = new TrackBarEditRange(Convert.ToInt32(GetParameterValue(_optionIdPriorityFrom)), Convert.ToInt32(GetParameterValue(_optionIdPriorityTo)));
            UseActualData = Convert.ToBoolean(GetParameterValue(_optionIdUseActualData));
            ReportFormat = report.ExecuteParameters.OutputFormat;
            ShowDetail = Convert.ToBoolean(GetParameterValue(_optionIdDetails));
            ShowSummary = Convert.ToBoolean(GetParameterValue(_optionIdSummary));

            // Makes sure at least one section is shown when both stored flags are false or
            // missing.
            if (!ShowDetail && !ShowSummary)
            {
                ShowDetail = true;
            }
        }

        
    }

}
