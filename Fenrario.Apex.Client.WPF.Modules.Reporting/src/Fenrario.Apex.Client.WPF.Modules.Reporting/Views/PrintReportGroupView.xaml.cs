/*
 * Builds a tabbed dialog that gathers report criteria for a group of reports. The constructor
 * stores the Unity container, loads the XAML, sets the view model and then calls
 * SetReportCriteria. That method checks which criteria view models the group view model holds and,
 * for each one present, resolves a matching criteria view from the container and adds it as a tab.
 * The tab order is date range, route template, then either route ID or session ID.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;
using ReportResources = Fenrario.Apex.Client.WPF.Modules.Reporting.Views.Resources.PrintReportGroupView;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for PrintReportGroupView.xaml
    /// </summary>
    public partial class PrintReportGroupView : BaseDialogView
    {
        /// <summary>
        /// Container used by SetReportCriteria to resolve each criteria view by its named
        /// registration.
        /// </summary>
        private readonly IUnityContainer _container;

        public PrintReportGroupView(IUnityContainer container, PrintReportGroupViewModel viewModel)
        {
            _container = container;
            // InitializeComponent must run first so that tabControl exists before
            // SetReportCriteria adds tabs to it.
            InitializeComponent();
            ViewModel = viewModel;
            // Runs after ViewModel is set because it reads the criteria view models from the
            // DataContext.
            SetReportCriteria();
        }

        /// <summary>
        /// Backed by DataContext, so the getter returns null if the DataContext is not a
        /// PrintReportGroupViewModel.
        /// </summary>
        public PrintReportGroupViewModel ViewModel
        {
            get { return this.DataContext as PrintReportGroupViewModel; }
            set { this.DataContext = value; }
        }

        private void SetReportCriteria()
        {
            // A null criteria view model means the group has no criterion of that kind, so no tab
            // is added for it.
            if (ViewModel.DateRangeViewModel != null)
            {
                // The registration name is the criteria type's enum name, and the overrides supply
                // the constructor parameters named report and viewModel.
                var view =
                    _container.Resolve<ReportCriteriaView>(
                        Report.ReportCriteriaType.DateRange.ToString(),
                        new ParameterOverride("report", ViewModel.DateRangeViewModel.Report),
                        new ParameterOverride("viewModel", ViewModel.DateRangeViewModel)) as ReportCriteriaDateRangeView;
                tabControl.Items.Add(new DevExpress.Xpf.Core.DXTabItem { Header = ReportResources.DateRangeHeader, Content = view });
            }

            if (ViewModel.RouteTemplateIdViewModel != null)
            {
                var view =
                    _container.Resolve<ReportCriteriaView>(
                        Report.ReportCriteriaType.RouteTemplateId.ToString(),
                        new ParameterOverride("report", ViewModel.RouteTemplateIdViewModel.Report),
                        new ParameterOverride("viewModel", ViewModel.RouteTemplateIdViewModel)) as ReportCriteriaRouteTemplateIdView;
                tabControl.Items.Add(new DevExpress.Xpf.Core.DXTabItem { Header = ReportResources.RouteTemplateHeader, Content = view });
            }

            // A route ID criterion takes precedence, so the session tab below is added only when
            // there is no route ID view model.
            if (ViewModel.RouteIdViewModel != null)
            {
                var view =
                    _container.Resolve<ReportCriteriaView>(
                        Report.ReportCriteriaType.RoutingSessionRouteId.ToString(),
                        new ParameterOverride("report", ViewModel.RouteIdViewModel.Report),
                        new ParameterOverride("viewModel", ViewModel.RouteIdViewModel)) as ReportCriteriaRouteIdView;
                tabControl.Items.Add(new DevExpress.Xpf.Core.DXTabItem { Header = ReportResources.RouteIdHeader, Content = view });
            }
            else if (ViewModel.RouteIdViewModel == null && ViewModel.SessionIdViewModel != null)
            {
                // Reached only when the route ID view model is null and a session view model
                // exists.
                var view =
                    _container.Resolve<ReportCriteriaView>(
                        Report.ReportCriteriaType.RoutingSessionId.ToString(),
                        new ParameterOverride("report", ViewModel.SessionIdViewModel.Report),
                        new ParameterOverride("viewModel", ViewModel.SessionIdViewModel)) as ReportCriteriaSessionView;
                tabControl.Items.Add(new DevExpress.Xpf.Core.DXTabItem { Header = ReportResources.SessionIdViewHeader, Content = view });
            }
        }
    }
}
