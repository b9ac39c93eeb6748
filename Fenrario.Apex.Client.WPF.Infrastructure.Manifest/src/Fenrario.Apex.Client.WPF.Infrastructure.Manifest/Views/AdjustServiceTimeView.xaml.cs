/*
 * Code-behind for the service-time adjustment dialog. The constructor loads the XAML, fixes the
 * dialog to its content size with resizing off, and installs the given view model as the data
 * context for the XAML bindings.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for AdjustServiceTimeView.xaml
    /// </summary>
    public partial class AdjustServiceTimeView : BaseDialogView
    {
        public AdjustServiceTimeView(AdjustServiceTimeViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        public AdjustServiceTimeViewModel ViewModel
        {
            // Uses an `as` cast, so this returns null if the data context is empty or holds some
            // other type.
            get { return DataContext as AdjustServiceTimeViewModel; }
            set { DataContext = value; }
        }
    }
}
