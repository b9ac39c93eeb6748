using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// A view that allows you to update cells of a territory based
    /// on routes assigned to the cells.
    /// </summary>
    public partial class UpdateCellsFromRoutesView : BaseDialogView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel"></param>
        public UpdateCellsFromRoutesView(UpdateCellsFromRoutesViewModel viewModel)
        {
            InitializeComponent();
            // The dialog sizes itself to its content in both directions and cannot be resized by
            // the user.
            SizeToContentMode = System.Windows.SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            // Set after InitializeComponent. The getter returns null if DataContext is later
            // replaced with another type.
            ViewModel = viewModel;
        }

        /// <summary>
        /// Tha ViewModel.
        /// </summary>
        public UpdateCellsFromRoutesViewModel ViewModel
        {
            get { return DataContext as UpdateCellsFromRoutesViewModel; }
            set { DataContext = value; }
        }
    }
}
