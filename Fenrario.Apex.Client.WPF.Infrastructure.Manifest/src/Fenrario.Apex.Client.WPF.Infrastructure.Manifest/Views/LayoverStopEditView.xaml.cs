/*
 * Shows a LayoverStopViewModel in a fixed-size dialog that sizes itself to its content, and sets
 * itself as the DialogView of the view model's BaseViewModel.
 */
using System.Windows;
using DevExpress.Xpf.Editors.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for LayoverStopEditView.xaml
    /// </summary>
    public partial class LayoverStopEditView : BaseDialogView
    {
        public LayoverStopEditView(LayoverStopViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
            // This must come after the assignment above, because ViewModel reads DataContext and
            // would be null before it.
            ViewModel.BaseViewModel.DialogView = this;
        }

        public LayoverStopViewModel ViewModel
        {
            get { return DataContext as LayoverStopViewModel; }
            set { DataContext = value; }
        }
    }
}
