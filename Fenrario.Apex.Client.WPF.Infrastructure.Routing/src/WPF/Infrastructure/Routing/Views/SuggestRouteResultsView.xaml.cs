using System.ComponentModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    /// Interaction logic for SuggestRouteResultsView.xaml.
    /// </summary>
    public partial class SuggestRouteResultsView : BaseView
    {
        #region Private and Internal Fields

        /// <summary>
        /// The UnityContainer.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Accepted results grid.
        /// </summary>
        private EntityGridControl<Stop> _acceptedResultsGrid;

        /// <summary>
        /// The Suggest Route Results View Settings.
        /// </summary>
        private SuggestRouteResultsViewSettings _settings;

        #endregion Private and Internal Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SuggestRouteResultsView"/> class.
        /// </summary>
        public SuggestRouteResultsView()
        {
            // In the designer no service locator is used, leaving _container and _settings null.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = CommonServiceLocator.ServiceLocator.Current.GetInstance<IUnityContainer>();
                
                // The layout is kept in the shared routing settings object, so what SaveLayout
                // writes lands in that shared instance.
                var settings = _container.Resolve<RoutingPersistableSettings>();
                _settings = settings.SuggestRouteResultsViewSettings;
            }

            this.InitializeComponent();

            // The grid is built from this handler, not the constructor, because it needs the view
            // model as its DataContext.
            this.DataContextChanged += this.SuggestRouteResultsView_DataContextChanged;
        }

        #endregion Public Constructors

        #region Private and Internal Methods

        /// <summary>
        /// Creates the accepted results grid and places it in the view.
        /// </summary>
        private void InitializeControl()
        {
            var suggestRouteResults = FindName("SuggestRouteResults") as System.Windows.Controls.ContentControl;

            // Accepted results grid.
            _acceptedResultsGrid = _container.Resolve<EntityGridControl<Stop>>();

            var suggestRouteResultsEntityInformation = _container.Resolve<SuggestRouteResultsPropertyDescriptorList>();

            // The grid gets the view's DataContext so the "InsertionResults" binding resolves
            // against the SuggestRouteViewModel.
            _acceptedResultsGrid.DataContext = DataContext;
            // Assigned before PopulateGridColumns so the columns come from the suggest-route
            // result descriptors.
            _acceptedResultsGrid.EntityPropertyDescriptorList = suggestRouteResultsEntityInformation;
            _acceptedResultsGrid.PopulateGridColumns();
            _acceptedResultsGrid.SetItemsSourceBinding("InsertionResults");
            _acceptedResultsGrid.SetDataBindings();
            _acceptedResultsGrid.ShowDefaultContextMenuItems = false;
            _acceptedResultsGrid.TableView.ShowTotalSummary = false;
            _acceptedResultsGrid.AllowDragDrop = false;
            
            suggestRouteResults.Content = _acceptedResultsGrid;

            // Runs after the columns exist, since both branches look columns up by name.
            RestoreLayout();
        }

        /// <summary>
        /// Gets the the column identifier used to sort the grid.
        /// </summary>
        /// <returns>The column identifier.</returns>
        private string GetSortColumnIdentifier()
        {
            var suggestRouteResultsEntityInformation = _container.Resolve<SuggestRouteResultsPropertyDescriptorList>();

            // The descriptor with ListColumnSortIndex 0 is the default sort column; if there is
            // none, an empty identifier is returned and no sort is applied.
            var sortPropertyDescriptor = suggestRouteResultsEntityInformation.FirstOrDefault(d => d.ListColumnSortIndex == 0);

            if (sortPropertyDescriptor == null)
            {
                return string.Empty;
            }

            return sortPropertyDescriptor.Identifier;
        }

        /// <summary>
        /// Restore the grid layout.
        /// </summary>
        private void RestoreLayout()
        {
            // A saved layout takes precedence; the default sort is used only when nothing has been
            // saved yet.
            if (_settings.AcceptedResultsGridLayout != null)
            {
                _acceptedResultsGrid.RestoreLayoutFromXML(_settings.AcceptedResultsGridLayout, true);
            }
            else
            {
                var sortIdentifier = GetSortColumnIdentifier();
                if (!string.IsNullOrEmpty(sortIdentifier))
                {
                    _acceptedResultsGrid.Columns.GetColumnByName(sortIdentifier).SortIndex = 0;
                }
            }
        }

        /// <summary>
        /// Save the grid layout.
        /// </summary>
        private void SaveLayout()
        {
            // Only updates the in-memory settings object.
            _settings.AcceptedResultsGridLayout = _acceptedResultsGrid.GetLayoutXML();
        }

        #endregion Private and Internal Methods

        #region Event Handling

        /// <summary>
        /// Handles data context changed. Initializes the view if data context is set to an apropriate view model.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void SuggestRouteResultsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Each assignment of a SuggestRouteViewModel builds a new grid that replaces the
            // previous content.
            if (DataContext is SuggestRouteViewModel)
            {
                this.InitializeControl();
            }
        }

        /// <summary>
        /// Gets called when the UserControl got unloaded.
        /// Save user settings on unload.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Captured on unload so the next instance of the view restores it in RestoreLayout.
            this.SaveLayout();
        }

        #endregion Event Handling
    }
}
