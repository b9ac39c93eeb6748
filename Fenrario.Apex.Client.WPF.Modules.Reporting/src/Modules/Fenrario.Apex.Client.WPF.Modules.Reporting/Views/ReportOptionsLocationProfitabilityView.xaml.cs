/*
 * Builds the XAML layout of the location profitability options view and does not keep the report.
 */
#region

using Fenrario.Apex.Client.Common.Core.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsLocationProfitabilityView
    {
        #region Initialization

        public ReportOptionsLocationProfitabilityView(Report report)
        {
            InitializeComponent();
        }//ctor
        #endregion
    }
}
