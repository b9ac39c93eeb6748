/*
 * Code-behind for the restricted driving options view; the constructor loads the XAML, which
 * together with the inherited ReportOptionsView makes up the whole view.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsRestrictedDrivingView.xaml
    /// </summary>
    public partial class ReportOptionsRestrictedDrivingView : ReportOptionsView
    {
        public ReportOptionsRestrictedDrivingView(Report report)
        {
            InitializeComponent();
        }
    }
}
