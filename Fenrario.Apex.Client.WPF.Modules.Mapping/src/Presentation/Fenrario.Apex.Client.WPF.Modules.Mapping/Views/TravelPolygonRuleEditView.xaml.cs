/*
 * View that loads its markup when constructed and exposes its DataContext as a
 * TravelPolygonRuleViewModel, or null if it holds another type.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views {
    public partial class TravelPolygonRuleEditView : BaseView {
        public TravelPolygonRuleEditView() => InitializeComponent();

        public TravelPolygonRuleViewModel ViewModel {
            get => DataContext as TravelPolygonRuleViewModel;
            set => DataContext = value;
        }
    }
}
