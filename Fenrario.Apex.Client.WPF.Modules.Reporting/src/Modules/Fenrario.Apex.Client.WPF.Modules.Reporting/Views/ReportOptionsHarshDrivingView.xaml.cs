/*
 * Builds the XAML layout of the harsh driving options view; nothing from the report is stored.
 */
#region

using Fenrario.Apex.Client.Common.Core.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsHarshDrivingView
    {
        #region Initialization

        public ReportOptionsHarshDrivingView(Report report)
        {
            InitializeComponent();
        }//ctor
        #endregion
    }
}
