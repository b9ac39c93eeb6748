/*
 * Code-behind for a dialog that sizes itself to its content and uses its view model as the
 * DataContext. Once constructed, it asks that model for the last job status. When loaded, it sets
 * the initial focus and widens the validation message grid to fill the space left beside the stack
 * panel.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for BusinessUnitDeleteView.xaml
    /// </summary>
    public partial class BusinessUnitDeleteView : BaseDialogView, IBusinessUnitDeleteView
    {
        #region Construction and Finalization

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel"></param>
        public BusinessUnitDeleteView(IBusinessUnitDeleteViewModel viewModel)
        {
            SizeToContentMode = SizeToContent.WidthAndHeight;
            // The view model becomes the DataContext before InitializeComponent, so bindings
            // created by the XAML find it as soon as they exist.
            ViewModel = viewModel;
            InitializeComponent();
            // Called after InitializeComponent, so any property changes the call raises reach
            // controls that have already been built.
            ViewModel.RetrieveLastJobStatus();
        }

        #endregion

        #region Public methods
        /// <summary>
        /// View's model
        /// </summary>
        public IBusinessUnitDeleteViewModel ViewModel
        {
            get
            {
                // Returns null when the DataContext is unset or is not an
                // IBusinessUnitDeleteViewModel.
                return DataContext as IBusinessUnitDeleteViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion

        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetInitialFocus();

            ApplicationWaitService service = new ApplicationWaitService();

            // ActualWidth values come from layout. A 500-wide view with a 180-wide stack panel
            // gives 320. If the stack panel is wider than the view, Max clamps the result to 0,
            // because WPF rejects a negative Width.
            this.ValidationMessageGrid.Width = System.Math.Max(0, this.ActualWidth - StackPanel.ActualWidth);
        }
    }
}
