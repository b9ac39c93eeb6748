/*
 * Code-behind for a PurchasableView whose constructor only calls InitializeComponent, so its
 * layout and bindings are defined in its markup.
 */
using System.Windows.Controls;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    public partial class StreetTravelInfoEditView : PurchasableView
    {
        public StreetTravelInfoEditView()
        {
            InitializeComponent();
         }
    }
}
