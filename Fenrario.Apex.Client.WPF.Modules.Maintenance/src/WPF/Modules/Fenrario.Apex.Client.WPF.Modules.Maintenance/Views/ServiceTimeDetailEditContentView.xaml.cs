/*
 * Code-behind for a XAML entity view: its constructor only loads the markup through
 * InitializeComponent, and the rest comes from BaseEntityView.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

    /// <summary>
    /// Interaction logic for ServiceTimeDetailEditContentView.xaml
    /// </summary>
    public partial class ServiceTimeDetailEditContentView : BaseEntityView
    {
        public ServiceTimeDetailEditContentView()
        {
            this.InitializeComponent();
        }
    }
}
