/*
 * Dialog view for creating a routed simple order, whose data context is the view model passed to
 * its constructor and which the user may resize.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for CreateRoutedSimpleOrderView.xaml
    /// </summary>
    public partial class CreateRoutedSimpleOrderView : BaseDialogView, ICreateRoutedSimpleOrderView, IRegionView
    {
        /// <summary>
        /// Manual sizing stops the dialog from following its content size, and MinWidth 900 by
        /// MinHeight 650 bounds how small resizing can make it.
        /// </summary>
        public CreateRoutedSimpleOrderView(ICreateRoutedSimpleOrderViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.Manual;
            IsResizingAllowed = true;
            ViewModel = viewModel;
            MinHeight = 650;
            MinWidth = 900;
        }

        /// <summary>
        /// The getter uses "as", so it yields null rather than throwing if DataContext holds
        /// another type.
        /// </summary>
        public ICreateRoutedSimpleOrderViewModel ViewModel
        {
            get { return DataContext as ICreateRoutedSimpleOrderViewModel; }
            set { DataContext = value; }
        }
    }
}
