/*
 * Builds the XAML layout of the device communications options view without holding on to the
 * report.
 */
#region

using Fenrario.Apex.Client.Common.Core.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsDeviceCommunicationsView
    {
        #region Initialization

        public ReportOptionsDeviceCommunicationsView(Report report)
        {
            InitializeComponent();
        }//ctor
        #endregion
    }
}
