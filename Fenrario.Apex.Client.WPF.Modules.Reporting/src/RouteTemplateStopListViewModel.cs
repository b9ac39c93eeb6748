/*
 * Adds a boolean last-order-date report option, stored under a fixed parameter id, to the
 * route-template parameter view model it derives from. GetReportParameters writes the option after
 * the base class has written its own parameters, and Populate reads it back from the saved
 * parameter values together with the report's output format.
 */
using System;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class RouteTemplateStopListViewModel : RouteTemplateIdViewModel
    {
        /// <summary>
        /// Parameter id under which the option is both written and read, so the two methods must
        /// keep using this same key.
        /// </summary>
        private static readonly string _optionIdLastOrderDate = "Option_LastOrderDate";
        private bool _lastOrderDate;

        public RouteTemplateStopListViewModel(IUnityContainer container, IEntityDataService<RouteTemplate> routeDataService,
            IApplicationStatusService statusService, Report report, ReportParameterDefinition[] parameterDefinitions,
            ICustomLogger logger, IEventAggregator eventAggregator)
            : base(container, routeDataService, statusService, parameterDefinitions, report, logger, eventAggregator)
        {

        }

        public bool LastOrderDate
        {
            get
            {
                return _lastOrderDate;
            }
            set
            {
                _lastOrderDate = value;
                // Raised on every assignment, even when the value is unchanged.
                OnPropertyChanged("LastOrderDate");
            }
        }

        /// <summary>
        /// Gets the report parameters
        /// </summary>
        public override void GetReportParameters()
        {
            //get the submitted parameters
            base.GetReportParameters();
            // Runs after the base call, so the option is added on top of the parameters the base
            // class has already written.
            UpdateReportParameter(_optionIdLastOrderDate, LastOrderDate, true);
        }

        public override void Populate(Report report)
        {
            // The base population is skipped for inactive views, but the option and output format
            // below are still loaded in every case.
            if (IsActive)
            {
                base.Populate(report);
            }
            // A null stored value converts to false; a string other than a boolean literal makes
            // Convert.ToBoolean throw.
            LastOrderDate = Convert.ToBoolean(GetParameterValue(_optionIdLastOrderDate));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
