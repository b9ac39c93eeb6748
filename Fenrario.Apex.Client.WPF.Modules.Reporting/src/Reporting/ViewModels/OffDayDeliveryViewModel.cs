/*
 * Holds three boolean options for an off-day delivery report and moves them between the view and
 * the report's parameter list. GetReportParameters appends or updates them by name after the base
 * class's parameters, and Populate reads them back by the same names. Detail output is the
 * default, and Populate keeps at least one of detail or summary switched on.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System;
    using Common.Core.Models;
    using Common.Foundation.Interfaces;
    using Client.WPF.Infrastructure.Core.Interfaces;

    public class OffDayDeliveryViewModel : DateRangeSessionRouteIdViewModel
    {
        private static readonly string _optionIdDetails = "Option_Details";
        private static readonly string _optionIdSummary = "Option_Summary";
        private static readonly string _optionIdUseActualData = "Option_UseActualData";

        private bool _useActualData;
        private bool _showDetail;
        private bool _showSummary;

        public OffDayDeliveryViewModel(IEntityDataService<Client.Common.Core.Models.Route> routeDataService, 
            IApplicationStatusService statusService, 
            ReportParameterDefinition[] parameterDefinitions, 
            Client.Common.Core.Models.Report report, 
            ICustomLogger logger, 
            IEntityDataService<Client.Common.Core.Models.DailyRoutingSession> routingSessionDataService)
            : base(routeDataService, statusService, parameterDefinitions, report, logger, routingSessionDataService)
        {
            // Default for a new report; Populate may later replace it with the stored value.
            ShowDetail = true;
        }

        public bool UseActualData
        {
            get
            {
                return _useActualData;
            }
            set
            {
                _useActualData = value;
                this.OnPropertyChanged("UseActualData");
            }
        }

        public bool ShowDetail
        {
            get
            {
                return _showDetail;
            }
            set
            {
                _showDetail = value;
                this.OnPropertyChanged("ShowDetail");
            }
        }

        public bool ShowSummary
        {
            get
            {
                return _showSummary;
            }
            set
            {
                _showSummary = value;
                this.OnPropertyChanged("ShowSummary");
            }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdUseActualData, UseActualData);
            UpdateReportParameter(_optionIdSummary, ShowSummary);
            UpdateReportParameter(_optionIdDetails, ShowDetail);
        }

        public override void Populate(Client.Common.Core.Models.Report report)
        {
            if (IsActive) 
                base.Populate(report);

            // Values are read from the Report property's parameters; a parameter that is absent
            // reads as null and so converts to false.
            UseActualData = Convert.ToBoolean(GetParameterValue(_optionIdUseActualData));
            ReportFormat = report.ExecuteParameters.OutputFormat;
            ShowDetail = Convert.ToBoolean(GetParameterValue(_optionIdDetails));
            ShowSummary = Convert.ToBoolean(GetParameterValue(_optionIdSummary));
            // When neither flag is stored, for example on a report saved without these options,
            // both convert to false and detail is switched back on, so Populate never leaves both
            // sections off.
            if (ShowDetail == false && ShowSummary == false) { ShowDetail = true; }
        }
    }
}
