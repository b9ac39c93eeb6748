/*
 * Fixed-size dialog for a TravelModelViewModel that sizes itself to its content and binds against
 * the model through DataContext.
 */
using System.Windows;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    public partial class TravelModelEditView : BaseDialogView
    {
        public TravelModelEditView(TravelModelViewModel viewModel)
        {
            // The view model is assigned before InitializeComponent, so bindings created from the
            // markup resolve against it.
            ViewModel = viewModel;

            IsResizingAllowed = false;
            SizeToContentMode = SizeToContent.WidthAndHeight;

            InitializeComponent();
        }

        public TravelModelViewModel ViewModel
        {
            // Gives null when DataContext holds anything other than a TravelModelViewModel.
            get { return DataContext as TravelModelViewModel; }
            set { DataContext = value; }
        }
    }
}
