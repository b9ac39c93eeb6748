/*
 * Code-behind for a PurchasableView whose constructor only loads its markup content.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views {
    public partial class StreetHazmatsEditView : PurchasableView {
        public StreetHazmatsEditView() {
            InitializeComponent();
         }
    }
}
