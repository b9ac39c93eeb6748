using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportOptionsKpiOperationsView.xaml
    /// </summary>
    public partial class ReportOptionsKpiOperationsView : ReportOptionsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportOptionsKpiOperationsView" /> class.
        /// </summary>
        public ReportOptionsKpiOperationsView(Report report)                                   
        {
            // Construction only loads the markup; the report passed in is not read, so every
            // report gets the same options layout.
            this.InitializeComponent();
        }
    }
}
