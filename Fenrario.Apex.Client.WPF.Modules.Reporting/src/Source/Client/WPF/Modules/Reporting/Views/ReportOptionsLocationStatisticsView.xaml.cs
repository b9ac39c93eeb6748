/*
 * Code-behind for the location statistics options view; the parameterless constructor does nothing
 * but load the XAML.
 */
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsLocationStatisticsView : ReportOptionsView
    {
        public ReportOptionsLocationStatisticsView()
        {
            InitializeComponent();
        }
    }
}
