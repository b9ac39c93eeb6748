/*
 * Options view for KPI reports, defined in XAML; its report parameter matches the report override
 * used when options views are resolved.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsKpiView.xaml
    /// </summary>
    public partial class ReportOptionsKpiView : ReportOptionsView
    {
        public ReportOptionsKpiView(IUnityContainer container, Report report)
        {
            InitializeComponent();
        }
    }
}
