/*
 * View that loads its markup when constructed and exposes its DataContext as a
 * TravelRuleViewModel, or null if it holds another type.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views {
    public partial class TravelRuleEditView : BaseView {
        public TravelRuleEditView() => InitializeComponent();

        public TravelRuleViewModel ViewModel {
            get => DataContext as TravelRuleViewModel;
            set => DataContext = value;
        }
    }
}
