/*
 * Code-behind for the odometer calibration dialog: the view model is injected through the
 * constructor and kept only as DataContext, which ViewModel wraps.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows;

    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;

    /// <summary>
    /// Interaction logic for CalibrateOdometerView.xaml
    /// </summary>
    public partial class CalibrateOdometerView : BaseDialogView, ICalibrateOdometerView
    {
        public CalibrateOdometerView(ICalibrateOdometerViewModel viewModel)
        {
            // Set before InitializeComponent, asking for the dialog to size to its content in both
            // width and height.
            SizeToContentMode = SizeToContent.WidthAndHeight;
            InitializeComponent();
            ViewModel = viewModel;
        }

        #region Properties

        public ICalibrateOdometerViewModel ViewModel
        {
            // The as cast yields null instead of throwing when DataContext is unset or holds a
            // different type.
            get { return DataContext as ICalibrateOdometerViewModel; ; }
            set { DataContext = value; }
        }

        #endregion // Properties
    }
}
