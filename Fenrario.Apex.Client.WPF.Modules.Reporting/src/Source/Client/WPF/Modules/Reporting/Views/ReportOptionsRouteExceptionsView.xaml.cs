/*
 * Code-behind for the route exceptions options view; building it does nothing beyond loading the
 * layout declared in XAML.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsRouteExceptionsView.xaml
    /// </summary>
    public partial class ReportOptionsRouteExceptionsView : ReportOptionsView       
    {
        public ReportOptionsRouteExceptionsView(Report report)
        {
            InitializeComponent();
        }
    }
}
