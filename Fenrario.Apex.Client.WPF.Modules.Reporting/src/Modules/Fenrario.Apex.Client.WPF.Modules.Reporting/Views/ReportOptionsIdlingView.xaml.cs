/*
 * Builds the XAML layout of the idling options view and keeps no reference to the report passed
 * in.
 */
#region

using Fenrario.Apex.Client.Common.Core.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsIdlingView
    {
        #region Initialization

        public ReportOptionsIdlingView(Report report)
        {
            InitializeComponent();
        }//ctor
        #endregion
    }
}
