/*
 * Code-behind for the route template stop list options view; the constructor only runs
 * InitializeComponent to build the XAML layout.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsRouteTemplateStopListView : ReportOptionsView
    {
        public ReportOptionsRouteTemplateStopListView(IUnityContainer container, Report report)
        {
            InitializeComponent();
        }
    }
}
