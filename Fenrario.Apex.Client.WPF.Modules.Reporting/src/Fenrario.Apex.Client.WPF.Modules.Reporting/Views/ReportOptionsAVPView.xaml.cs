/*
 * Options panel for the AVP report. Its constructor only loads the XAML, so the layout and
 * bindings come from markup and the ReportOptionsView base.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsAVPView.xaml
    /// </summary>
    public partial class ReportOptionsAVPView : ReportOptionsView
    {     
        #region Public Methods

        public ReportOptionsAVPView(IUnityContainer container, Report report)
        {            
            InitializeComponent();
        }

        #endregion
    }
}
