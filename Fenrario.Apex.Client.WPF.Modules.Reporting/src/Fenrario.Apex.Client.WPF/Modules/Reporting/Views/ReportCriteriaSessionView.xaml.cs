using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportCriteriaSessionView.xaml
    /// </summary>
    public partial class ReportCriteriaSessionView : ReportCriteriaView
    {
        /// <summary>
        /// Instantiates instance of this class with given parameters.
        /// </summary>
        /// <param name="container">Unity container reference</param>
        /// <param name="viewModel">view model of the view to display appropriate parameters</param>
        /// <param name="report">Report object</param>
        public ReportCriteriaSessionView(IUnityContainer container, Report report, BaseReportViewModel viewModel) :
            base(container, report, viewModel)
        {
            InitializeComponent();

            // Strategic planner reports replace the daily session picker with the strategic one;
            // other reports keep the XAML defaults.
            if (report.IsStrategicPlannerReport())
            {
                DailySessionPicker.Visibility = Visibility.Collapsed;
                StrategicSessionPicker.Visibility = Visibility.Visible;
            }

            if (this.OptionsView != null)
                this.ReportOptionsPlaceholder.Content = this.OptionsView;
            else
                this.ReportOptionsPlaceholder.Content = null;
            // A view model that is not a BaseSessionIdViewModel becomes null here and is ignored
            // by the setter.
            ViewModel = viewModel as BaseSessionIdViewModel;
        }

        /// <summary>
        /// Gets or sets context ViewModel
        /// </summary>
        public new BaseSessionIdViewModel ViewModel
        {
            get { return DataContext as BaseSessionIdViewModel; }
            set
            {
                // A null value leaves DataContext unchanged.
                if (value != null)
                {
                    DataContext = value;
                }
            }
        }
    }
}
