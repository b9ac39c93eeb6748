/*
 * View that loads its markup when constructed and exposes its DataContext as a
 * TravelPathRuleViewModel, or null if it holds another type.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views {
    public partial class TravelPathRuleEditView : BaseView {
        public TravelPathRuleEditView() => InitializeComponent();

        public TravelPathRuleViewModel ViewModel {
            get => DataContext as TravelPathRuleViewModel;
            set => DataContext = value;
        }
    }
}
