/*
 * A dialog view for deleting a region. The constructor sets the view model as DataContext, builds
 * the markup and asks the model for the last job status. Once the dialog is loaded, it moves focus
 * and widens the validation message area to fill the space beside the stack panel.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    public partial class RegionDeleteView : BaseDialogView, IRegionDeleteView, IResizingAwareView
    {
        #region Constructors

        public RegionDeleteView(IRegionDeleteViewModel viewModel)
        {
            SizeToContentMode = SizeToContent.WidthAndHeight;

            // The model must be set before RetrieveLastJobStatus, because that call goes through
            // the ViewModel getter, which reads the DataContext.
            ViewModel = viewModel;
            InitializeComponent();

            // This runs during construction, before the dialog is shown, so the status is
            // requested as soon as the dialog is created.
            ViewModel.RetrieveLastJobStatus();
        }

        #endregion

        #region Properties

        public IRegionDeleteViewModel ViewModel
        {
            get { return DataContext as IRegionDeleteViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when the view is fully loaded and rendered.
        /// </summary>
        /// <param name="sender">The object that called this method.</param>
        /// <param name="e">The event arguments.</param>
        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is set in Loaded because the elements exist and are rendered only by then.
            SetInitialFocus();

            // Hide waiting animation.
            var applicationWaitService = new ApplicationWaitService(null);

            // The message grid gets the width left over beside the stack panel, for example 500 -
            // 320 = 180. When the panel is wider than the dialog, Max clamps the result to 0,
            // because WPF rejects a negative Width.
            ValidationMessageGrid.Width = System.Math.Max(0, ActualWidth - StackPanel.ActualWidth);
        }

        #endregion
    }
}
