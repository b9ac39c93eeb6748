/*
 * Options view for the daily operations report; its content comes entirely from the XAML.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsDailyOperationsView.xaml
    /// </summary>
    public partial class ReportOptionsDailyOperationsView : ReportOptionsView
    {
        public ReportOptionsDailyOperationsView(Report report)
        {
            InitializeComponent();
        }
    }
}
