/*
 * Code-behind for a plain UserControl that adds no behavior of its own; its constructor only loads
 * the XAML markup.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for MidRouteDepotBaseEditView.xaml
    /// </summary>
    public partial class MidRouteDepotBaseEditView : UserControl
    {
        public MidRouteDepotBaseEditView()
        {
            InitializeComponent();
        }
    }
}
