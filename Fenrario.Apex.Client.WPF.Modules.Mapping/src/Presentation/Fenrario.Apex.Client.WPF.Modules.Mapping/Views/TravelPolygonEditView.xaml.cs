/*
 * Resizable dialog for a TravelPolygonViewModel, held as DataContext, that opens at 750 by 750 and
 * closes its embedded PolygonMapView before closing itself.
 */
using System.Windows;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    public partial class TravelPolygonEditView : BaseDialogView
    {
        public TravelPolygonEditView(TravelPolygonViewModel viewModel)
        {
            // The view model is set before InitializeComponent, so bindings in the markup find it
            // at load time.
            ViewModel = viewModel;

            IsResizingAllowed = true;
            SizeToContentMode = SizeToContent.Manual;
            DefaultSize = new Size(750, 750);

            InitializeComponent();
        }

        public override void Close()
        {
            // The map view declared in markup is closed before the base dialog close runs.
            this.PolygonMapView.Close();
            base.Close();
        }

        public TravelPolygonViewModel ViewModel
        {
            // Gives null when DataContext is not a TravelPolygonViewModel.
            get { return DataContext as TravelPolygonViewModel; }
            set { DataContext = value; }
        }
    }
}
