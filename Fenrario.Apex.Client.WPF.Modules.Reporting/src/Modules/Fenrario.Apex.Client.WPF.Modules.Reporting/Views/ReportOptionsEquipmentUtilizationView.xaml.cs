/*
 * Builds the XAML layout of the equipment utilization options view through a parameterless
 * constructor.
 */
#region

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsEquipmentUtilizationView
    {
        #region Initialization

        public ReportOptionsEquipmentUtilizationView()
        {
            InitializeComponent();
        }//ctor
        #endregion
    }
}
