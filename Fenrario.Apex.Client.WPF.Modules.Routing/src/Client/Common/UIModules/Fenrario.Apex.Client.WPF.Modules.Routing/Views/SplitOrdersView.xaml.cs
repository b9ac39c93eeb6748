/*
 * Code-behind for the split-orders dialog: it receives its view model through the constructor and
 * stores it only as the DataContext, so the bindings and the ViewModel property share one
 * reference.
 */
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    /// <summary>
    /// CodeBehind for SplitOrdersView
    /// </summary>
    public partial class SplitOrdersView : BaseDialogView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SplitOrdersView(SplitOrdersViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// Gets or sets the ViewModel
        /// </summary>
        public SplitOrdersViewModel ViewModel
        {
            // The `as` cast returns null instead of throwing when DataContext holds anything other
            // than a SplitOrdersViewModel, so callers must handle a null result.
            get { return DataContext as SplitOrdersViewModel; }
            set { DataContext = value; }
        }
    }
}
