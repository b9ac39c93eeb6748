/*
 * Code-behind for the cease-dispatch dialog. It only loads the XAML and sets the view model as the
 * data context, leaving size and resize settings at the base dialog's values.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class CeaseDispatchView : BaseDialogView
    {
        public CeaseDispatchView(CeaseDispatchViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        public CeaseDispatchViewModel ViewModel
        {
            get { return DataContext as CeaseDispatchViewModel; }
            set { DataContext = value; }
        }
    }
}
