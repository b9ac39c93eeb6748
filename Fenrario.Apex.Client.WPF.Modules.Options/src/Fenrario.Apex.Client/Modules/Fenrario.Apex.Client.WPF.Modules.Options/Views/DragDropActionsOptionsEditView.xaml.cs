/*
 * Code-behind for the drag-and-drop actions options view: it loads its markup and exposes the data
 * context as a DragDropActionsOptionsViewModel.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views
{
    /// <summary>
    /// Interaction logic for DragDropActionsOptionsEditView.xaml
    /// </summary>
    public partial class DragDropActionsOptionsEditView : BaseView
    {
        public DragDropActionsOptionsEditView()
        {
            InitializeComponent();
        }

        public DragDropActionsOptionsViewModel ViewModel
        {
            // Yields null if the data context is not that view model type.
            get { return DataContext as DragDropActionsOptionsViewModel; }
            set { DataContext = value; }
        }

    }
}
