using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Interfaces;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels {
    /// <summary>
    /// Adds free-form report options, stored as name/value pairs, to the date range, session and
    /// route criteria.
    /// </summary>
    public class CustomDateRangeSessionRouteIdViewModel : DateRangeSessionRouteIdViewModel, ICustomReportViewModel {
        private WorldTimeZone _regionTimezone;

        public CustomDateRangeSessionRouteIdViewModel(IEntityDataService<Route> routeDataService, IApplicationStatusService statusService, ReportParameterDefinition[] parameterDefinitions, 
            Report report, ICustomLogger logger, IEntityDataService<DailyRoutingSession> routingSessionDataService)
            : base(routeDataService, statusService, parameterDefinitions, report, logger, routingSessionDataService) {
            // Taken from the current region when the view model is created. Later region changes
            // do not update it.
            _regionTimezone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
        }

        public WorldTimeZone RegionTimeZone {
            get {
                return _regionTimezone;
            }
            set {
                _regionTimezone = value;
                OnPropertyChanged("RegionTimeZone");
            }
        }

        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }
            // Only options already present in CustomReportOptions are filled. Saved parameters
            // with other names are ignored.
            foreach (ReportParameter parameter in report.ExecuteParameters.Parameters)
            {
                if (CustomReportOptions.ContainsKey(parameter.Name))
                {
                    CustomReportOptions[parameter.Name] = parameter.Value;
                }
            }
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        /// <summary>
        /// harvest the parameter values from the screen and build a list for running the report
        /// </summary>
        public override void GetReportParameters()
        {
            // The base parameters are written first, so a custom option with the same name is
            // written afterwards.
            base.GetReportParameters();

            // Custom reports can have none or any number of options we include them as a collection of key,value pairs matching the report option name to a value.
            foreach (KeyValuePair<string, object> option in CustomReportOptions)
            {
                //null values will cause exceptions
                if (option.Value != null) {
                    UpdateReportParameter(option.Key, option.Value, true);
                }
            }
        }
    }
}
