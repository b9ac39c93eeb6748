/*
 * Code-behind for an order classified service time detail edit content view, which derives from
 * BaseEntityView and whose constructor only loads its XAML-defined component tree.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

    /// <summary>
    /// Interaction logic for OrderClassifiedServiceTimeDetailEditContentView.xaml
    /// </summary>
    public partial class OrderClassifiedServiceTimeDetailEditContentView : BaseEntityView
    {
        public OrderClassifiedServiceTimeDetailEditContentView()
        {
            this.InitializeComponent();
        }
    }
}
