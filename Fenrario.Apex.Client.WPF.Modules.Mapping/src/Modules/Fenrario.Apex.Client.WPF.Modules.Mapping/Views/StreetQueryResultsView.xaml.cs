/*
 * Shows street query results (network arcs) in a flat grid bound to a MapEditViewModel that
 * arrives through the DataContext. Outside the designer, the constructor reads the persisted grid
 * settings, attaches its handlers, turns off the grid's grouping and filtering features, and
 * decides once whether a double-click opens attribute editing. Each time the DataContext changes
 * to a MapEditViewModel, the saved layout is restored and the grid is bound to the view model's
 * NetworkArcs and SelectedItems. Unloading saves the layout as XML. A right-click rebuilds the
 * context menu from the view model and then shows it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{
    /// <summary>
    /// Interaction logic for StreetQueryResultsView.xaml
    /// </summary>
    public partial class StreetQueryResultsView
    {
        
        #region Fields

        /// <summary>
        /// Assigned only outside design mode, so it is null in the designer. RestoreLayout and
        /// SaveLayout are reached only through handlers attached in that same branch.
        /// </summary>
        private readonly StreetQueryResultsViewSettings _settings;
  
        // Mapping.StreetAttributesEdit is purchasable (PurchasableFeaturesEx.PostalCityAssignment); 
        // while this is not specified by PurchasableController as purchasable, we need to specifically
        // handle edit attributes functionality here when Street Attributes Edit is purchased
        private bool _showEditAttributesOnDoubleClick;

        #endregion
      
        #region Constructors

        public StreetQueryResultsView()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                var mappingPersistableSettings =
                    ServiceLocator.Current
                        .GetInstance<MappingPersistableSettings>();

                _settings = mappingPersistableSettings.StreetQueryResultsViewSettings;

                DataContextChanged += DataContextChangedHandler;
                Unloaded += UnloadedHandler;

                ResultsGrid.MouseDoubleClick += GridControl_MouseDoubleClick;
                ResultsGrid.TableView.PreviewMouseRightButtonUp += GridControl_PreviewMouseRightButtonUp;

                // Together these settings keep the grid a plain list: no grouping, no fixed-column
                // menu, no auto-filter row and no filter panel.
                ResultsGrid.TableView.AllowFixedColumnMenu = false;
                ResultsGrid.TableView.AllowGrouping = false;
                ResultsGrid.TableView.ShowGroupPanel = false;
                ResultsGrid.TableView.ShowGroupedColumns = false;
                ResultsGrid.TableView.AllowMoveColumnToDropArea = false;
                ResultsGrid.TableView.ShowAutoFilterRow = false;
                ResultsGrid.TableView.ShowFilterPanelMode = ShowFilterPanelMode.Never;

                // This is true when the user's purchased features include PostalCityAssignment, or
                // when ShowPurchasableFeatures is set. It is computed once per view instance, so a
                // permission change afterwards does not affect a view that is already open.
                _showEditAttributesOnDoubleClick = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.PostalCityAssignment) || PurchasableFeatureSettings.ShowPurchasableFeatures; 
            }
        }

        #endregion

        private void RestoreLayout()
        {
            if (_settings.ResultsGridLayout != null)
            {
                ResultsGrid.RestoreLayoutFromXML(_settings.ResultsGridLayout, true);
            }
        }

        private void SaveLayout()
        {
            _settings.ResultsGridLayout = ResultsGrid.GetLayoutXML();
        }

        #region Properties

        public MapEditViewModel ViewModel
        {
            get
            {
                return DataContext as MapEditViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        #endregion

        #region Methods

        #region Event Handlers

        private void DataContextChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ViewModel != null)
            {
                // The layout is restored on every DataContext change to a MapEditViewModel, before
                // the grid is rebound. Clearing the DataContext does not restore it.
                RestoreLayout();

                if (DataContext != null)
                {
                    ResultsGrid.ItemsSource = ViewModel.NetworkArcs;
                    // The grid's selection is set to the view model's own SelectedItems collection
                    // rather than a separate one.
                    ResultsGrid.SelectedItems = ViewModel.SelectedItems;
                }
            }
        }

        private void UnloadedHandler(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }

        public void GridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if(!_showEditAttributesOnDoubleClick) // do nothing since Mapping.StreetAttributeEdit is not purchased 
                return;

            // The handler returns early unless the event source is a BaseGridControl.
            var grid = e.Source as BaseGridControl;
            if (grid == null)
                return;

            var view = grid.TableView;

            var hitInfo = view.GetRowHandleByMouseEventArgs(e);
            // A double-click outside a data row, such as on a column header or in empty space,
            // gives a row handle that IsValidRowHandle rejects, so nothing happens. Only a
            // double-click on a data row opens attribute editing, and the event is then marked
            // handled.
            if (grid.IsValidRowHandle(hitInfo))
            {
                ViewModel.EditAttributes();
                e.Handled = true;
            }
        }

        private void GridControl_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The context menu view is taken from the service locator on each right-click, and the
            // event is not marked handled.
            var contextMenuView = ServiceLocator.Current.GetInstance<IContextMenuView>();

            // Update the context menu before showing it.
            var menuItems = ViewModel.GetNetworkArcContextMenuItems();

            // The items are assigned before Show so the menu displays the current items rather
            // than those from the previous right-click.
            contextMenuView.ViewModel.ContextMenuItems = menuItems;

            contextMenuView.Show();
        }

        #endregion

        #endregion
    }
}
