/*
 * Code-behind for the service location worker restrictions edit view; it only loads its XAML
 * through InitializeComponent.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for ServiceLocationWorkerRestrictionsEditView.xaml
    /// </summary>
    public partial class ServiceLocationWorkerRestrictionsEditView : BaseEntityView
    {
        public ServiceLocationWorkerRestrictionsEditView()
        {
            InitializeComponent();
        }
    }
}
