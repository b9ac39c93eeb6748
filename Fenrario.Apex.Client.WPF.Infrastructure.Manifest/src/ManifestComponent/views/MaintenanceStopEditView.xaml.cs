/*
 * Code-behind for a fixed-size dialog that edits a maintenance stop. It sizes itself to its
 * content in both directions and binds to the injected view model.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;





namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class MaintenanceStopEditView : BaseDialogView
    {
        public MaintenanceStopEditView(MaintenanceStopViewModel viewModel)
        {
            InitializeComponent();

            // Sizing follows the content in both width and height, and the user cannot resize the
            // dialog.
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;

            ViewModel = viewModel;
        }

        public MaintenanceStopViewModel ViewModel
        {
            // If the DataContext is not a MaintenanceStopViewModel, this returns null.
            get { return DataContext as MaintenanceStopViewModel; }
            set { DataContext = value; }
        }
    }
}
