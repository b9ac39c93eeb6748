/*
 * Criteria view that shows only the report's options panel and binds to the report view model it
 * is given.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportCriteriaOptionsOnlyView.xaml
    /// </summary>
    public partial class ReportCriteriaOptionsOnlyView : ReportCriteriaView
    {
        public ReportCriteriaOptionsOnlyView(IUnityContainer container, Report report, BaseReportViewModel viewModel)
            : base(container, report, viewModel)
        {
            InitializeComponent();
            // OptionsView comes from the ReportCriteriaView base, and when there is none the
            // placeholder is cleared so that nothing is shown.
            if (OptionsView != null)
            {
                ReportOptionsPlaceholder.Content = OptionsView;
            }
            else
            {
                ReportOptionsPlaceholder.Content = null;
            }
            // Set after InitializeComponent so the XAML bindings resolve against this view model.
            this.ViewModel = viewModel;
        }

        public BaseReportViewModel ViewModel
        {
            get { return this.DataContext as BaseReportViewModel; }
            set { this.DataContext = value; }
        }
    }
}
