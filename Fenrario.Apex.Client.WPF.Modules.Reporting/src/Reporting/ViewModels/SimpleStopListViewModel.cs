/*
 * Holds the order-info and line-item options for a stop list report and copies them to and from
 * the report's parameters by name. Line items are offered only when the current business unit uses
 * them, read once in the constructor; when they are not, false is written and restored for that
 * option whatever the user or the stored report had.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System;
    using Client.Common.Core.Models;
    using Common.Foundation.Interfaces;
    using Client.WPF.Infrastructure.Core.Interfaces;

    public class SimpleStopListViewModel : DateRangeSessionRouteIdViewModel
    {
        private bool _showOrderInfo;
        private bool _showLineItems;
        private bool _allowLineitems;

        private static readonly string _optionIdShowOrderInfo = "Option_Show_Order_Info";
        private static readonly string _optionsIdShowLineItems = "Option_Show_Lineitem_Info";

        /// <summary>
        /// The report comes before the definitions here, the reverse of the base constructor's
        /// order, so callers must follow this signature.
        /// </summary>
        public SimpleStopListViewModel(IEntityDataService<Client.Common.Core.Models.Route> routeDataService, 
            IApplicationStatusService statusService,
            Client.Common.Core.Models.Report report,
            ReportParameterDefinition[] parameterDefinitions,
            ICustomLogger logger,
            IEntityDataService<Client.Common.Core.Models.DailyRoutingSession> routingSessionDataService)
            : base(routeDataService, statusService, parameterDefinitions, report, logger, routingSessionDataService)
        {
            // Taken from the current region context at construction, so a later change in the
            // business unit isn't seen by this instance.
            AllowLineItems = SingleRegionContext.Current.BusinessUnit.UseLineItems;
        }

        /// <summary>
        /// Gets/Sets the parameter indicating whether or not to show the stop's order information.
        /// </summary>
        public bool ShowOrderInfo
        {
            get
            {
                return _showOrderInfo;
            }
            set
            {
                _showOrderInfo = value;
                this.OnPropertyChanged("ShowOrderInfo");
            }
        }

        public bool ShowLineItems
        {
            get
            {
                return _showLineItems;
            }
            set
            {
                _showLineItems = value;
                this.OnPropertyChanged("ShowLineItems");
            }
        }

        public bool AllowLineItems
        {
            get { return _allowLineitems; }
            set
            {
                _allowLineitems = value;
                this.OnPropertyChanged("AllowLineItems");
            }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdShowOrderInfo, ShowOrderInfo);
            // Writing false, rather than leaving the option out, overwrites any value already in
            // the report's parameters.
            if (AllowLineItems)
                UpdateReportParameter(_optionsIdShowLineItems, ShowLineItems);
            else 
                UpdateReportParameter(_optionsIdShowLineItems, false);
        }

        public override void Populate(Client.Common.Core.Models.Report report)
        {
            if(IsActive)
                base.Populate(report);

            // Absent parameters read as false.
            ShowOrderInfo = Convert.ToBoolean(GetParameterValue(_optionIdShowOrderInfo));
            if (AllowLineItems)
                ShowLineItems = Convert.ToBoolean(GetParameterValue(_optionsIdShowLineItems));
            else
                ShowLineItems = false;
            // The format is taken from the passed report's execute parameters after any base call.
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
