/*
 * Code-behind for the date-range criteria view. The base class gets the container, report and view
 * model first. The XAML is then loaded, and the inherited OptionsView, if there is one, is shown
 * in the options placeholder. Last, the view model, narrowed to DateRangeViewModel, becomes the
 * DataContext that the XAML binds to.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportCriteriaDateRangeView.xaml
    /// </summary>
    public partial class ReportCriteriaDateRangeView : ReportCriteriaView
    {
        public ReportCriteriaDateRangeView(IUnityContainer container, Report report, BaseReportViewModel viewModel): base (container, report, viewModel)
        {
            // This must run before the placeholder is used, because named XAML elements such as
            // ReportOptionsPlaceholder are only assigned during InitializeComponent.
            InitializeComponent();
            if (OptionsView != null)
            {
                ReportOptionsPlaceholder.Content = OptionsView;
            }
            else
            {
                ReportOptionsPlaceholder.Content = null;
            }
            // A view model of any other type casts to null, which the setter ignores, so
            // DataContext keeps its current value.
            ViewModel = viewModel as DateRangeViewModel;
        }

        public DateRangeViewModel ViewModel
        {
            // Returns null when DataContext holds anything other than a DateRangeViewModel.
            get { return DataContext as DateRangeViewModel; }
            set
            {
                // A null assignment is dropped instead of clearing DataContext.
                if (value != null)
                {
                    DataContext = value;
                }
            }
        }
    }
}
