/*
 * Code-behind for the router/dispatcher assignment dialog. It loads the XAML, sets the view model
 * as data context, and then turns resizing off and sizes the window to its content.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class AssignRouterDispatcherEditView : BaseDialogView
    {
        public AssignRouterDispatcherEditView(AssignRouterDispatcherViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            IsResizingAllowed = false;
            SizeToContentMode = SizeToContent.WidthAndHeight;
        }

        public AssignRouterDispatcherViewModel ViewModel
        {
            // The `as` cast yields null for any other data context type.
            get { return DataContext as AssignRouterDispatcherViewModel; }
            set { DataContext = value; }
        }
    }
}
