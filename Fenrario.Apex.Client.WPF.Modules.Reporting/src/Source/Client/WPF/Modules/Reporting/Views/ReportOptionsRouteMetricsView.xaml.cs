/*
 * Code-behind for the route metrics options view; the parameterless constructor only loads the
 * XAML.
 */
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsRouteMetricsView : ReportOptionsView
    {
        public ReportOptionsRouteMetricsView()
        {
            InitializeComponent();
        }
    }
}
