/*
 * Options panel for the average delivery cost report. Its constructor only loads the XAML, so the
 * content comes from markup and the ReportOptionsView base.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsAverageDeliveryCostView.xaml
    /// </summary>
    public partial class ReportOptionsAverageDeliveryCostView : ReportOptionsView
    {
        public ReportOptionsAverageDeliveryCostView(Report report)
        {
            InitializeComponent();
        }
    }
}
