/*
 * Code-behind for the time window override options view; construction consists only of
 * InitializeComponent, so the markup and the inherited ReportOptionsView define all of its
 * behaviour.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsTimeWindowOverrideView.xaml
    /// </summary>
    public partial class ReportOptionsTimeWindowOverrideView : ReportOptionsView
    {
        public ReportOptionsTimeWindowOverrideView(Report report)
        {
            InitializeComponent();
        }
    }
}
