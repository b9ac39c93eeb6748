/*
 * Options view for the driver manifest report, defined in XAML; its report parameter matches the
 * ParameterOverride named report used when options views are resolved.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsDriverManifestView.xaml
    /// </summary>
    public partial class ReportOptionsDriverManifestView : ReportOptionsView
    {
        public ReportOptionsDriverManifestView(IUnityContainer container, Report report)
        {
            InitializeComponent();

        }
    }
}
