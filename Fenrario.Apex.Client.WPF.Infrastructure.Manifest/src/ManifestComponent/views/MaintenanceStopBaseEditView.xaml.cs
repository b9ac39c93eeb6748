/*
 * Code-behind for the maintenance-stop base edit view. Its constructor only loads the
 * markup-defined content.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;





namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class MaintenanceStopBaseEditView
    {
        public MaintenanceStopBaseEditView()
        {
            InitializeComponent();
        }

    }
}
