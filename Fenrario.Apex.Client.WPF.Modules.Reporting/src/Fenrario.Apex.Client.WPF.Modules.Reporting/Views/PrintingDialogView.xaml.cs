/*
 * Code-behind for a fixed-size printing dialog whose bindings resolve against a
 * PrintingDialogViewModel set as its DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for PrintingDialogView.xaml
    /// </summary>
    public partial class PrintingDialogView : BaseDialogView
    {
        public PrintingDialogView(PrintingDialogViewModel viewModel)
        {
            InitializeComponent();
            // The dialog cannot be resized and instead sizes itself to fit its content in both
            // width and height.
            IsResizingAllowed = false;
            SizeToContentMode = SizeToContent.WidthAndHeight;
            ViewModel = viewModel;
        }

        /// <summary>
        /// Returns null if the DataContext is not a PrintingDialogViewModel.
        /// </summary>
        public PrintingDialogViewModel ViewModel
        {
            get { return this.DataContext as PrintingDialogViewModel; } 
            set { this.DataContext = value; }
        }
    }
}
