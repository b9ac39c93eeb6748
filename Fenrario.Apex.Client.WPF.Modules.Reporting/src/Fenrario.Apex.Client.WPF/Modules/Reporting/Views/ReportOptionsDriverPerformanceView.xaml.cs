/*
 * Options view for the driver performance report, defined in XAML; its report parameter matches
 * the ParameterOverride named report used when options views are resolved.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsDriverPerformanceView.xaml
    /// </summary>
    public partial class ReportOptionsDriverPerformanceView : ReportOptionsView
    {
        public ReportOptionsDriverPerformanceView(Report report)
        {
            InitializeComponent();
        }
    }
}
