/*
 * Code-behind for the time window exceptions options view; the constructor loads the XAML, and
 * everything else is inherited from ReportOptionsView.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsTimeWindowExceptionsView.xaml
    /// </summary>
    public partial class ReportOptionsTimeWindowExceptionsView : ReportOptionsView
    {
        public ReportOptionsTimeWindowExceptionsView(Report report)
        {
            InitializeComponent();
        }
    }
}
