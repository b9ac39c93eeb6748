/*
 * Shows a LayoverStopTemplateViewModel in a fixed-size dialog that sizes itself to its content,
 * and registers itself as the DialogView of that view model's BaseViewModel.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for LayoverStopTemplateEditView.xaml
    /// </summary>
    public partial class LayoverStopTemplateEditView : BaseDialogView
    {
        public LayoverStopTemplateEditView(LayoverStopTemplateViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
            // This relies on the DataContext set just above, since the ViewModel getter reads
            // DataContext back.
            ViewModel.BaseViewModel.DialogView = this;
        }

        public LayoverStopTemplateViewModel ViewModel
        {
            get { return DataContext as LayoverStopTemplateViewModel; }
            set { DataContext = value; }
        }
    }
}
