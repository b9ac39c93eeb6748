/*
 * Binds a session-ID report form that also carries extra options kept in CustomReportOptions,
 * keyed by parameter name. Populate overwrites only the option names already present in that
 * dictionary, so saved parameters with other names are dropped. GetReportParameters adds each
 * non-null option after the base session parameters. The event aggregator is only passed on to the
 * base constructor.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Interfaces;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class CustomSessionIdViewModel: SessionIdViewModel, ICustomReportViewModel
    {
        private WorldTimeZone _regionTimezone;

        public CustomSessionIdViewModel(ICustomLogger logger, IEventAggregator eventAggregator, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(logger, eventAggregator, parameterDefinitions, report)
        {
            // Captured once, from the current region's defaults; it does not follow later region
            // changes unless the setter is used.
            _regionTimezone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
        }

        public WorldTimeZone RegionTimeZone
        {
            get { return _regionTimezone; }
            set { _regionTimezone = value; OnPropertyChanged("RegionTimeZone"); }
        }

        public override void Populate(Report report)
        {
            // Only the base refresh depends on IsActive; the option copy and ReportFormat always
            // run.
            if (IsActive)
            {
                base.Populate(report);
            }

            foreach (var p in report.ExecuteParameters.Parameters)
            {
                if (CustomReportOptions.ContainsKey(p.Name))
                {
                    CustomReportOptions[p.Name] = p.Value;
                }
            }
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();

            foreach (var option in CustomReportOptions)
            {
                // Null options are skipped rather than sent, so an option cleared to null adds no
                // parameter here.
                if (option.Value != null)
                {
                    UpdateReportParameter(option.Key, option.Value);
                }
            }
        }
    }
}
