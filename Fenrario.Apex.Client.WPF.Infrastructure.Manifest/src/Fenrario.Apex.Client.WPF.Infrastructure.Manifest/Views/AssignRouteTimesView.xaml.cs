/*
 * Code-behind for the route-times dialog. It loads the XAML, fixes the window to its content size
 * without resizing, and sets the view model as the binding data context.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class AssignRouteTimesView : BaseDialogView
    {
        public AssignRouteTimesView(AssignRouteTimesViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        public AssignRouteTimesViewModel ViewModel
        {
            // Returns null when the data context is not an AssignRouteTimesViewModel.
            get { return DataContext as AssignRouteTimesViewModel; }
            set { DataContext = value; }
        }
    }
}
