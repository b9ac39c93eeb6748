using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsActualStopListView.xaml
    /// </summary>
    public partial class ReportOptionsActualStopListView : ReportOptionsView
    {       
        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportOptionsActualStopListView" /> class.
        /// </summary>
        /// <param name="report">
        /// The report.
        /// </param>
        public ReportOptionsActualStopListView(IUnityContainer container, Report report)            
        {         
            // Builds the control tree from the XAML; no further setup happens in this constructor.
            InitializeComponent();
        }

        #endregion
    }
}
