/*
 * Code-behind for the load-priority dialog. It loads the XAML, sizes the dialog to its content
 * with resizing off, and sets the view model as the binding data context.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class AssignLoadPriorityView : BaseDialogView
    {
        public AssignLoadPriorityView(AssignLoadPriorityViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        public AssignLoadPriorityViewModel ViewModel
        {
            // Returns null when the data context is not an AssignLoadPriorityViewModel.
            get { return DataContext as AssignLoadPriorityViewModel; }
            set { DataContext = value; }
        }
    }
}
