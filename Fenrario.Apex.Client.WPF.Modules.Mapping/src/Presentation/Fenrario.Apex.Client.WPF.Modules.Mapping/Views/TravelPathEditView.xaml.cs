/*
 * Resizable dialog for a TravelPathViewModel, held as DataContext, that opens at 750 by 750 and
 * closes its embedded ShortestPathMapView before closing itself.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views {
    public partial class TravelPathEditView : BaseDialogView {
        public TravelPathEditView(TravelPathViewModel viewModel) {
            ViewModel = viewModel;

            IsResizingAllowed = true;
            SizeToContentMode = SizeToContent.Manual;
            // Manual sizing lets this default size apply instead of the content's measured size.
            DefaultSize = new Size(750, 750);

            InitializeComponent();
        }

        public override void Close() {
            // The map view declared in markup is closed before the base dialog close runs.
            this.ShortestPathMapView.Close();
            base.Close();
        }

        public TravelPathViewModel ViewModel {
            // Gives null when DataContext is not a TravelPathViewModel.
            get => DataContext as TravelPathViewModel;
            set => DataContext = value;
        }
    }
}
