/*
 * Code-behind for the operation profile analysis options view; the constructor's only step is
 * InitializeComponent, so the view is defined entirely by the XAML markup and the inherited
 * ReportOptionsView.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsOperationProfileAnalysisView.xaml
    /// </summary>
    public partial class ReportOptionsOperationProfileAnalysisView : ReportOptionsView
    {
        public ReportOptionsOperationProfileAnalysisView(Report report)       
        {
            InitializeComponent();
        }
    }
}
