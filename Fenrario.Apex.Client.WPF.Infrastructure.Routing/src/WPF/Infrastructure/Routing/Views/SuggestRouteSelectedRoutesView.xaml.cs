using System.ComponentModel;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    /// Interaction logic for SuggestRouteSelectedRoutesView.xaml.
    /// </summary>
    public partial class SuggestRouteSelectedRoutesView : BaseView
    {
        #region Private and Internal Fields

        /// <summary>
        /// The UnityContainer.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// The Considered Routes Grid.
        /// </summary>
        private EntityGridControl<Route> _consideredRoutesGrid;

        #endregion Private and Internal Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SuggestRouteSelectedRoutesView"/> class.
        /// </summary>
        public SuggestRouteSelectedRoutesView()
        {
            // In the designer no service locator is used, leaving _container null.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = CommonServiceLocator.ServiceLocator.Current.GetInstance<IUnityContainer>();
            }

            this.InitializeComponent();

            this.DataContextChanged += this.SuggestRouteSelectedRoutesView_DataContextChanged;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        public SuggestRouteViewModel ViewModel
        {
            // Null whenever the DataContext is not a SuggestRouteViewModel.
            get { return this.DataContext as SuggestRouteViewModel; }
            set { this.DataContext = value; }
        }

        #endregion Public Properties

        #region Event Handling

        /// <summary>
        /// Handles data context changed. Initializes the view if data context is set to an apropriate view model.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void SuggestRouteSelectedRoutesView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Each assignment of a SuggestRouteViewModel builds a new grid that replaces the
            // previous content.
            if (DataContext is SuggestRouteViewModel)
            {
                this.InitializeControl();
            }
        }

        /// <summary>
        /// Creates the considered routes grid and places it in the view.
        /// </summary>
        private void InitializeControl()
        {
            var consideredRoutesGrid = FindName("ConsideredRoutesGrid") as System.Windows.Controls.ContentControl;

            _consideredRoutesGrid = _container.Resolve<EntityGridControl<Route>>();

            _consideredRoutesGrid.DataContext = DataContext;
            // Unlike the results view, no descriptor list is assigned before the columns are
            // populated.
            _consideredRoutesGrid.PopulateGridColumns();
            _consideredRoutesGrid.SetItemsSourceBinding("FilteredRoutes");
            _consideredRoutesGrid.SetDataBindings();
            _consideredRoutesGrid.ShowDefaultContextMenuItems = false;
            _consideredRoutesGrid.AllowDragDrop = false;
            // The grid selection is mirrored into the view model by this handler rather than by a
            // binding.
            _consideredRoutesGrid.SelectionChanged += this.ConsideredRoutesGridOnSelectionChanged;
            consideredRoutesGrid.Content = _consideredRoutesGrid;
        }

        /// <summary>
        /// Considered Routes grid selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="gridSelectionChangedEventArgs">The selection changed event args.</param>
        private void ConsideredRoutesGridOnSelectionChanged(object sender, DevExpress.Xpf.Grid.GridSelectionChangedEventArgs gridSelectionChangedEventArgs)
        {
            // Ignores selection events raised before the grid field is assigned.
            if (_consideredRoutesGrid != null)
            {
                // The list is rebuilt on every change, so it always matches the grid's current
                // selection.
                this.ViewModel.SelectedFilteredRoutes.Clear();

                foreach (Route item in _consideredRoutesGrid.SelectedItems)
                {
                    this.ViewModel.SelectedFilteredRoutes.Add(item);
                }
            }
        }

        #endregion Event Handling
    }
}
