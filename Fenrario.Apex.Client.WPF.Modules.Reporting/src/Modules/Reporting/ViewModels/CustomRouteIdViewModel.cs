using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Interfaces;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// Route ID criteria view model that also carries custom report options and the region time
    /// zone for custom reports.
    /// </summary>
    public class CustomRouteIdViewModel: RouteIdViewModel, ICustomReportViewModel
    {
        private WorldTimeZone _regionTimezone;

        public CustomRouteIdViewModel(
            IUnityContainer container,
            IEntityDataService<Route> routeDataService,
            IApplicationStatusService statusService, 
            ReportParameterDefinition[] parameterDefinitions,
            Report report,
            ICustomLogger logger, 
            IEventAggregator eventAggregator)
            : base(container, routeDataService, statusService, parameterDefinitions, report, logger, eventAggregator)
        {
            // The time zone is read from the current region once, at construction. After that it
            // changes only through the setter.
            _regionTimezone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
        }

        public WorldTimeZone RegionTimeZone
        {
            get { return _regionTimezone; }

            set
            {
                _regionTimezone = value;
                OnPropertyChanged("RegionTimeZone");
            }
        }

        /// <summary>
        /// Populates the view model with the values applied in the inputed report's parameters.
        /// </summary>
        /// <param name="report">the report whose parameters are to be applied to the view model</param>
        /// <remarks>
        /// In the intended workflow, the report input screen's data context is shared by all reports.
        /// This is stable due to the close relationship of all reports.
        /// However, as this view model is intended for handling a single report type, we double-check
        /// whether this is the correct type of report to populate (through IsActive property) before proceeding
        /// with the population sequence.  This anticipates future expansion of this function to include other 
        /// parameters/controls, which expansions would need to be conditioned on this single-type check as well
        /// as to not apply any incoming report's parameters to any controls except those intended for this view.
        /// </remarks>
        public override void Populate(Report report)
        {
            // Only the base route fields depend on IsActive. The custom options and output format
            // below are applied whether or not this view model is active.
            if (IsActive)
            {
                base.Populate(report);
            }

            foreach (var parameter in report.ExecuteParameters.Parameters)
            {
                // Only names already present in CustomReportOptions are updated. Other report
                // parameters are ignored, and no keys are added.
                if (this.CustomReportOptions.ContainsKey(parameter.Name))
                {
                    this.CustomReportOptions[parameter.Name] = parameter.Value;
                }
            }

            this.ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        /// <summary>
        /// Gets input parameters defined by the view model's report for use in executing the report.
        /// </summary>
        public override void GetReportParameters()
        {
            // The base parameters are written first, so a custom option with the same name takes
            // precedence. Options still null are skipped.
            base.GetReportParameters();
            foreach (KeyValuePair<string, object> customReportOption in CustomReportOptions)
            {
                if (customReportOption.Value != null)
                {
                    UpdateReportParameter(customReportOption.Key, customReportOption.Value);
                }
            }
        }
    }
}
