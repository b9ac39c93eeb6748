/*
 * A dialog view for moving a region. It sets its view model as DataContext before building the
 * markup, and once loaded it moves focus and sizes the validation message area into the space the
 * stack panel leaves.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionMoveView.xaml
    /// </summary>
    public partial class RegionMoveView : BaseDialogView, IRegionMoveView, IResizingAwareView
    {
        #region Constructors

        public RegionMoveView(IRegionMoveViewModel viewModel)
        {
            // Asks the dialog to size itself to its content in both directions.
            SizeToContentMode = SizeToContent.WidthAndHeight;

            // The model is assigned first so that bindings find their source while
            // InitializeComponent builds the elements.
            ViewModel = viewModel;
            InitializeComponent();
        }

        #endregion

        #region Properties

        public IRegionMoveViewModel ViewModel
        {
            get { return DataContext as IRegionMoveViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when the view is fully loaded and rendered.
        /// </summary>
        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            SetInitialFocus();
            // ActualWidth values are only meaningful after layout, which is why this runs on
            // Loaded. For example, 600 - 450 = 150; a stack panel wider than the dialog gives 0,
            // since a negative Width is invalid.
            ValidationMessageGrid.Width = System.Math.Max(0, ActualWidth - StackPanel.ActualWidth);
        }

        #endregion
    }
}
