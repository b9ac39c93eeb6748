/*
 * Code-behind for the route summary statistics options view; its constructor does nothing but load
 * the XAML.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsRouteSummaryStatisticsView : ReportOptionsView
    {
        public ReportOptionsRouteSummaryStatisticsView(Report report)
        {
            InitializeComponent();
        }
    }
}
