/*
 * Code-behind for this entity view: the constructor only loads the content defined in the matching
 * XAML, and every other behavior comes from BaseEntityView.
 */
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    /// <summary>
    /// Interaction logic for RollingSessionEditContentView.xaml
    /// </summary>
    public partial class RollingSessionEditContentView : BaseEntityView
    {
        public RollingSessionEditContentView()
        {
            InitializeComponent();
        }
    }
}
