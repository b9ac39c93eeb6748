/*
 * Options panel for the delayed routes report. Its constructor only loads the XAML, so the content
 * comes from markup and the ReportOptionsView base.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsDelayedRoutesView.xaml
    /// </summary>
    public partial class ReportOptionsDelayedRoutesView : ReportOptionsView
    {
        public ReportOptionsDelayedRoutesView(IUnityContainer container, Report report)
        {
            InitializeComponent();
        }
    }
}
