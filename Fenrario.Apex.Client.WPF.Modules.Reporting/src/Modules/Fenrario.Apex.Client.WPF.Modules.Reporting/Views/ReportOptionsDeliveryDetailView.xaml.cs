/*
 * Builds the XAML layout of the delivery detail options view and keeps no reference to the report.
 */
#region

using Fenrario.Apex.Client.Common.Core.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsDeliveryDetailView
    {

        #region Initialization

        public ReportOptionsDeliveryDetailView(Report report)
        {
            InitializeComponent();
        }//ctor
        #endregion
    }
}
