/*
 * Code-behind for a dialog whose only state is its OrderTypeSelectorViewModel, held as the
 * DataContext.
 */
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views {
    /// <summary>
    /// Interaction logic for OrderTypeSelectorView.xaml
    /// </summary>
    public partial class OrderTypeSelectorView : BaseDialogView {
        public OrderTypeSelectorView( OrderTypeSelectorViewModel viewModel ) {
            // The view model is assigned before InitializeComponent, so it is already the data
            // context when the XAML content is built.
            this.ViewModel = viewModel;
            this.InitializeComponent();
        }

        public OrderTypeSelectorViewModel ViewModel {
            get { return this.DataContext as OrderTypeSelectorViewModel; }
            set {
                this.DataContext = value;
            }
        }
    }
}
