/*
 * Code-behind for the engine-hours calibration dialog. The constructor takes an
 * ICalibrateEngineHoursViewModel, loads the XAML, and stores the view model as DataContext so the
 * markup's bindings resolve against it. The ViewModel property reads that same DataContext back.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows;

    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;

    /// <summary>
    /// Interaction logic for CalibrateEngineHoursView.xaml
    /// </summary>
    public partial class CalibrateEngineHoursView : BaseDialogView, ICalibrateEngineHoursView
    {
        public CalibrateEngineHoursView(ICalibrateEngineHoursViewModel viewModel)
        {
            SizeToContentMode = SizeToContent.WidthAndHeight;
            InitializeComponent();
            // Assigned after InitializeComponent, so the elements loaded from XAML already exist
            // and inherit this DataContext.
            ViewModel = viewModel;
        }

        #region Properties

        public ICalibrateEngineHoursViewModel ViewModel
        {
            get { return DataContext as ICalibrateEngineHoursViewModel; ; }
            set { DataContext = value; }
        }

        #endregion // Properties
    }
}
