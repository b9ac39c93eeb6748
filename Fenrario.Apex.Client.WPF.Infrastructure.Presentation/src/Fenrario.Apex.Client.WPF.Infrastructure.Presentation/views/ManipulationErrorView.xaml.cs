using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for ManipulationErrorView.xaml
    /// </summary>
    public partial class ManipulationErrorView : BaseDialogView, IManipulationErrorView
    {
        #region Constructor

        /// <summary>
        /// Create instance of ManipulationErrorView.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public ManipulationErrorView(IManipulationErrorViewModel viewModel)
        {
            IsResizingAllowed = true;
            InitializeComponent();
            // Set after InitializeComponent. Bindings resolve once DataContext changes.
            this.ViewModel = viewModel;
        }

        /// <summary>
        /// The grids are only ready for group expansion and best fit once loaded.
        /// </summary>
        private void ManipulationErrorView_Loaded(object sender, RoutedEventArgs e)
        {
            // Expand all groups in the FailedGrid if there is one or more manipulation errors.
            if (this.ViewModel.ManipulationErrors.Count > 0)
            {
                this.FailedGrid.ExpandAllGroups();
            }

            // Ensure both grids are best fit for their content.
            (this.FailedGrid.View as TableView).BestFitColumns();
            (this.SucceededGrid.View as TableView).BestFitColumns();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets and sets the view model. 
        /// </summary>
        public IManipulationErrorViewModel ViewModel
        {
            get { return this.DataContext as IManipulationErrorViewModel; }
            set { this.DataContext = value; }
        }

        #endregion

        #region Event Handlers

        private void SucceededGrid_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Only the ThisEntity unbound column is computed here. Other columns are left to the
            // grid.
            if (e.Column.FieldName == nameof(IManipulationErrorItemModel.ThisEntity))
            {
                // ListSourceRowIndex points into the data source, not the displayed order, so
                // sorting or grouping cannot pair a cell with the wrong row.
                e.Value = this.SucceededGrid.GetRowByListIndex(e.ListSourceRowIndex).ToString();
            }
        }

        #endregion
    }
}
