/*
 * Code-behind for the less-than-minimum report options view; its constructor only builds the
 * XAML-defined layout, and all other behaviour comes from ReportOptionsView.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsLessThanMinimumView.xaml
    /// </summary>
    public partial class ReportOptionsLessThanMinimumView : ReportOptionsView
    {
        public ReportOptionsLessThanMinimumView(Report report)
        {
            InitializeComponent();
        }
    }
}
