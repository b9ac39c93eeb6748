/*
 * Fixed-size dialog that sizes itself to its content in both directions and uses a
 * CreateCellsFromRoutesViewModel as its DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    public partial class CreateCellsFromRoutesView
        : BaseDialogView {
        #region Constructors

        public CreateCellsFromRoutesView(CreateCellsFromRoutesViewModel viewModel) {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base ViewModel; reads back null if DataContext holds another type.
        /// </summary>
        public new CreateCellsFromRoutesViewModel ViewModel {
            get { return DataContext as CreateCellsFromRoutesViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
