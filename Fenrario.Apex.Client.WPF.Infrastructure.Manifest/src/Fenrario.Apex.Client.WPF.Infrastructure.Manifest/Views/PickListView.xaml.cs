/*
 * Hosts a tabbed pick list of entity grids for whichever map view model arrives through Initialize
 * or BringToFront: territory, route or route template. Initialize picks the map kind by type test,
 * stores that model, and tells the PickListViewModel which tabs to show and enable. It hands the
 * map's plotted collections to PlottedData and subscribes the view model to the map's selection,
 * unplot and deselect events. Grids are resolved from the Unity container the first time their tab
 * is needed, share this view's DataContext, and route double-clicks and context menus back to the
 * stored map model. Saved grid layouts live in the settings objects from
 * ManifestPersistableSettings; they are restored on the dispatcher after Loaded and written back
 * in Close, which also undoes the map subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Docking;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for PickListView.xaml
    /// </summary>
    public partial class PickListView : BaseView, IWorkspaceView
    {
        /// <summary>
        /// Source of every grid, descriptor list, settings object and entity-action service used
        /// here; each grid is resolved once, on its first initialization.
        /// </summary>
        private readonly IUnityContainer _container;
        
        /// <summary>
        /// Named after the runtime type in the constructor and handed to every command, so command
        /// failures are logged under this view.
        /// </summary>
        private readonly ICustomLogger _customLogger;

        /// <summary>
        /// Each grid stays null until its Initialize*Grid method runs. The tab indices used by
        /// SelectNonContractorItems, UpdateMapSelectionExecute and UpdateMapSelectionCanExecute map
        /// 0 to territory, 1 recurring order, 2 route, 3 stop, 4 daily order, 5 route template and
        /// 6 stop template.
        /// </summary>
        private EntityGridControl<Territory> _territoryGrid;
        private EntityGridControl<RecurringOrder> _recurringOrderGrid;
        private EntityGridControl<Route> _routeGrid;
        private EntityGridControl<Stop> _stopGrid;
        private EntityGridControl<DailyOrderContainer> _dailyOrderGrid;
        private EntityGridControl<RouteTemplate> _routeTemplateGrid;
        private EntityGridControl<StopTemplate> _stopTemplateGrid;

        /// <summary>
        /// Each flag is set true as the last step of the matching Initialize*Grid method. It stops
        /// that grid from being built twice and decides which layouts RestoreSettings* load and
        /// Close saves.
        /// </summary>
        private bool _territoryGridInitialized;
        private bool _recurringOrderGridInitialized;
        private bool _routeGridInitialized;
        private bool _stopGridInitialized;
        private bool _dailyOrderGridInitialized;
        private bool _routeTemplateGridInitialized;
        private bool _stopTemplateGridInitialized;

        /// <summary>
        /// Set by whichever queued RestoreSettingsFor* method runs first. After that,
        /// RestoreSettings does nothing for the rest of this view's life.
        /// </summary>
        private bool _settingsRestored;

        /// <summary>
        /// The three settings objects come from ManifestPersistableSettings in the constructor.
        /// Close writes grid layout XML into them, and the RestoreSettingsFor* methods read it
        /// back.
        /// </summary>
        private TerritoryMapViewSettings _territoryMapViewSettings;

        /// <summary>
        /// The map view model fields are set by the InitializeFor* methods and never cleared.
        /// Wherever they are tested, the order is territory, then route, then route template, so
        /// the first non-null one decides the branch.
        /// </summary>
        private TerritoryMapViewModel _territoryMapViewModel;

        private RouteMapViewModel _routeMapViewModel;
        private RouteMapViewSettings _routeMapViewSettings;

        private RouteTemplateMapViewSettings _routeTemplateMapViewSettings;
        private RouteTemplateMapViewModel _routeTemplateMapViewModel;

        /// <summary>
        /// InitializeComponent runs first so the named tab elements used later (RouteTab, the
        /// *TabContent controls) exist. The view model becomes the DataContext before any grid
        /// copies DataContext.
        /// </summary>
        public PickListView(IUnityContainer container, ICustomLogger logger, PickListViewModel viewModel)
        {
            InitializeComponent();            
            _container = container;
            var mps = _container.Resolve<ManifestPersistableSettings>();
            _territoryMapViewSettings = mps.TerritoryMapViewSettings;
            _routeMapViewSettings = mps.RouteMapViewSettings;
            _routeTemplateMapViewSettings = mps.RouteTemplateMapViewSettings;
            
            // If no map view model is set when Loaded fires, RestoreSettings queues nothing and
            // leaves _settingsRestored false, so a later call can still restore the layouts.
            Loaded += PickListView_Loaded;

            _customLogger = logger;
            _customLogger.SetLoggerName(GetType());

            ViewModel = viewModel;           

            // Whenever the view model reports updated items, every row in the grid of the current
            // tab is selected; see SelectNonContractorItems.
            ViewModel.ItemsUpdated += ViewModelItemsUpdated;

            // The CanExecute delegates read live grid state, so whether a command is enabled
            // follows the current tab and selection.
            UpdateMapSelectionCommand = new DelegateCommandEx(UpdateMapSelectionExecute, UpdateMapSelectionCanExecute, _customLogger);

            ExportAllItemsCommand = new DelegateCommandEx(ExportAllItemsExecute, ExportAllItemsCanExecute, _customLogger);
            ExportSelectedItemsCommand = new DelegateCommandEx(ExportSelectedItemsExecute, ExportSelectedItemsCanExecute, _customLogger);
        }


        private void PickListView_Loaded(object sender, RoutedEventArgs e)
        {
            RestoreSettings();
        }

        #region -- Public Properties --

        /// <summary>
        /// A typed view of DataContext. It returns null if DataContext is replaced with an object
        /// of another type.
        /// </summary>
        public PickListViewModel ViewModel
        {
            get => DataContext as PickListViewModel;
            set => DataContext = value;
        }

        public ICommand UpdateMapSelectionCommand { get; private set; }

        /// <summary>
        /// Set by the host and called with the data tree node behind a double-clicked row. When it
        /// is null, those double-clicks do nothing beyond selecting the row.
        /// </summary>
        public Action<IDataTreeNode> NodeOpened { get; set; }

        public ICommand ExportSelectedItemsCommand { get; set; }

        public ICommand ExportAllItemsCommand { get; set; }

        #endregion

        #region -- Public Methods --

        /// <summary>
        /// Each restore is queued at Background priority, so it runs after the dispatcher has
        /// finished higher-priority work such as layout and rendering. The flag is only set when a
        /// queued method runs, so two calls made before that both queue restores.
        /// </summary>
        public void RestoreSettings()
        {
            if (_settingsRestored) { return; }

            if (_territoryMapViewModel != null)
            {
                Dispatcher.BeginInvoke(new Action(RestoreSettingsForTerritoryMapView), System.Windows.Threading.DispatcherPriority.Background);
            }

            if (_routeMapViewModel != null)
            {
                Dispatcher.BeginInvoke(new Action(RestoreSettingsForRouteMapView), System.Windows.Threading.DispatcherPriority.Background);
            }

            if (_routeTemplateMapViewModel != null)
            {
                Dispatcher.BeginInvoke(new Action(RestoreSettingsForRouteTemplateMapView), System.Windows.Threading.DispatcherPriority.Background);
            }
        }


        #endregion

        #region -- Private Methods --
        
        // Territory Map View

        private void TerritoryMapViewTypeUpdated(object sender, EventArgs e)
        {
            // Raised by the territory map when its view type changes. The tab state is
            // re-evaluated, which may create grids and move the selected tab.
            UpdateEnabledTabsForTerritoryMapViewType();
        }
        // General Routines

        private void ViewModelItemsUpdated(object sender, EventArgs e)
        {
            // ThreadHelper runs the select-all through the UI dispatcher at Input priority,
            // because the grids may only be touched there.
            ThreadHelper.RunOnUI(DispatcherPriority.Input, new Action(SelectNonContractorItems));
        }

        /// <summary>
        /// Selects every row in the grid of the current tab; a grid that has not been created yet
        /// is skipped. For tab 6 the stop template grid then also gets a new list built from
        /// ServiceableStopTemplates at that moment, so later changes to the collection do not reach
        /// that list.
        /// </summary>
        private void SelectNonContractorItems()
        {
            switch (ViewModel.SelectedTabIndex)
            {
                case 0:
                    _territoryGrid?.SelectAll();
                    break;
                case 1:
                    _recurringOrderGrid?.SelectAll();
                    break;
                case 2:
                    _routeGrid?.SelectAll();
                    break;
                case 3:
                    _stopGrid?.SelectAll();
                    break;
                case 4:
                    _dailyOrderGrid?.SelectAll();
                    break;
                case 5:
                    _routeTemplateGrid?.SelectAll();
                    break;
                case 6:
                    _stopTemplateGrid?.SelectAll();
                    _stopTemplateGrid.ItemsSource = ViewModel.ServiceableStopTemplates.Cast<StopTemplate>().ToList();
                    break;
            }
        }

        #region -- Grid Event Handlers --

        /// <summary>
        /// Selects the row under the mouse, then acts according to the stored map model. On the
        /// territory map, a RecurringOrder row opens its edit action and any other row calls
        /// NodeOpened. On the route map, a Route calls NodeOpened, a DailyOrderContainer holding an
        /// UnassignedOrderGroup opens its edit action, and other containers call NodeOpened. On the
        /// route template map, RouteTemplate and StopTemplate rows call NodeOpened.
        /// </summary>
        private void GridMouseDoubleClickHandler(object sender, MouseButtonEventArgs e)
        {
            var clickedGrid = sender as BaseGridControl;
            if (clickedGrid == null) return;

            // Clicks on headers or empty space give a row handle that IsValidRowHandle rejects, so
            // nothing is selected or opened for them.
            int rowHandle = clickedGrid.View.GetRowHandleByMouseEventArgs(e);
            if (clickedGrid.TableView.Grid.IsValidRowHandle(rowHandle))
            {
                clickedGrid.SelectItem(rowHandle);
                if (_territoryMapViewModel != null)
                {
                    // A row that is not a DomainEntity becomes null here, so no node is found and
                    // only the RecurringOrder branch can still act.
                    var currentNode = _territoryMapViewModel.DataStore.FindNodeForItem(clickedGrid.GetRow(rowHandle) as DomainEntity);

                    if (clickedGrid.GetRow(rowHandle) is RecurringOrder)
                    {
                        // A fresh action service is resolved on each double-click and primed with
                        // just this one order before its edit command runs.
                        var editRecurringOrder = _container.Resolve<IAggregateRootEntityActions<RecurringOrder>>();
                        editRecurringOrder.InitializeCommands(new List<RecurringOrder> { clickedGrid.GetRow(rowHandle) as RecurringOrder }, null);
                        editRecurringOrder.EditEntitiesCommand.Execute(null);
                    }
                    else
                    {
                        if (currentNode != null && NodeOpened != null)
                        {
                            NodeOpened(currentNode);
                        }
                    }
                }
                else if (_routeMapViewModel != null)
                {
                    var currentNode = _routeMapViewModel.DataStore.FindNodeForItem(clickedGrid.GetRow(rowHandle) as DomainEntity);
                    var currentRow = clickedGrid.GetRow(rowHandle);

                    // A Route row that has no node in the data store is ignored.
                    if (currentRow is Route &&
                        currentNode != null)
                    {
                        NodeOpened?.Invoke(currentNode);
                    }

                    // DailyOrderContainer wraps a daily item. Only when the wrapped item is an
                    // UnassignedOrderGroup is its edit action opened instead of the node.
                    var doc = currentRow as DailyOrderContainer;
                    if (doc != null)
                    {
                        if (doc.Item is UnassignedOrderGroup unassignedOrderGroup)
                        {
                            var editUog = _container.Resolve<IAggregateRootEntityActions<UnassignedOrderGroup>>();
                            editUog.InitializeCommands(new List<UnassignedOrderGroup> { unassignedOrderGroup }, null);
                            editUog.EditEntitiesCommand.Execute(null);
                        }
                        else
                        {
                            if (currentNode != null && NodeOpened != null)
                            {
                                NodeOpened(currentNode);
                            }                            
                        }
                    }
                }
                else if (_routeTemplateMapViewModel != null)
                {
                    var currentNode = _routeTemplateMapViewModel.DataStore.FindNodeForItem(clickedGrid.GetRow(rowHandle) as DomainEntity);
                    var currentRow = clickedGrid.GetRow(rowHandle);

                    // Because of the OR, a StopTemplate row calls NodeOpened even when no node was
                    // found, so the callback can receive null.
                    if ((currentNode != null && currentRow is RouteTemplate) ||
                        currentRow is StopTemplate)
                    {
                        NodeOpened?.Invoke(currentNode);
                    }

                }
            }
            // The event is marked handled whether or not a row was hit, so the double-click does
            // not travel up to parent elements.
            e.Handled = true;
        }

        #endregion

        /*** more general routines ***/

        private void RestoreSettingsForTerritoryMapView()
        {
            // A grid gets its saved layout only if it exists, is initialized and has XML stored. A
            // null layout means nothing has been saved yet, so the grid keeps the columns it built
            // itself.
            if (_territoryGrid != null && _territoryGridInitialized &&
                _territoryMapViewSettings.PickListTerritoryGridLayout != null)
                _territoryGrid.RestoreLayoutFromXML(_territoryMapViewSettings.PickListTerritoryGridLayout);

            if (_routeGrid != null && _routeGridInitialized &&
                _territoryMapViewSettings.PickListRouteGridLayout != null)
                _routeGrid.RestoreLayoutFromXML(_territoryMapViewSettings.PickListRouteGridLayout);

            if (_stopGrid != null && _stopGridInitialized &&
                _territoryMapViewSettings.PickListStopGridLayout != null)
                _stopGrid.RestoreLayoutFromXML(_territoryMapViewSettings.PickListStopGridLayout);

            if (_recurringOrderGrid != null && _recurringOrderGridInitialized &&
                _territoryMapViewSettings.PickListRecurringOrderGridLayout != null)
                _recurringOrderGrid.RestoreLayoutFromXML(_territoryMapViewSettings.PickListRecurringOrderGridLayout);


            // Set even when no grid was restored, so the next RestoreSettings call does not queue
            // again.
            _settingsRestored = true;
        }
        private void RestoreSettingsForRouteMapView()
        {
            // The route grid is checked only for null. Its field and initialized flag are both
            // assigned within InitializeRouteGrid, so once that method returns this agrees with
            // the other checks.
            if (_routeGrid != null &&
                _routeMapViewSettings.PickListRouteGridLayout != null)
                _routeGrid.RestoreLayoutFromXML(_routeMapViewSettings.PickListRouteGridLayout);

            if (_dailyOrderGrid != null && _dailyOrderGridInitialized &&
                _routeMapViewSettings.PickListDailyOrderGridLayout != null)
                _dailyOrderGrid.RestoreLayoutFromXML(_routeMapViewSettings.PickListDailyOrderGridLayout);

            _settingsRestored = true;
        }
        private void RestoreSettingsForRouteTemplateMapView()
        {
            // The settings object is null-checked here, unlike the territory and route map
            // restores.
            if (_routeTemplateGrid != null && _routeTemplateGridInitialized &&
                _routeTemplateMapViewSettings?.PickListRouteTemplateGridLayout != null)
                _routeTemplateGrid.RestoreLayoutFromXML(_routeTemplateMapViewSettings.PickListRouteTemplateGridLayout);

            if (_stopTemplateGrid != null && _stopTemplateGridInitialized &&
                _routeTemplateMapViewSettings?.PickListStopTemplateGridLayout != null)
                _stopTemplateGrid.RestoreLayoutFromXML(_routeTemplateMapViewSettings.PickListStopTemplateGridLayout);


            _settingsRestored = true;
        }
        /// <summary>
        /// Adds one "Export" group with two children, one exporting all rows and one exporting the
        /// selected rows. StartsNewGroup sets the group apart from the items before it, and it goes
        /// at the end of MenuItems, after anything the data store subscribers added.
        /// </summary>
        private void AddExportMenuItems(ContextMenuOpeningPayload args)
        {
            List<IContextMenuItem> children = new List<IContextMenuItem>();
            ContextMenuItem exportAllMenuItem = new ContextMenuItem("ExportAllItems", ProjectResources.ExportItemsCaption, ProjectResources.ExportItemsTooltip, ExportAllItemsCommand);
            ContextMenuItem exportSelectedMenuItem = new ContextMenuItem("ExportSelectedItems", ProjectResources.ExportSelectedItemsCaption, ProjectResources.ExportSelectedItemsTooltip, ExportSelectedItemsCommand);
            children.Add(exportAllMenuItem);
            children.Add(exportSelectedMenuItem);
            ContextMenuItem exportMenuItem = new ContextMenuItem("Export", ProjectResources.ExportCaption, children) { StartsNewGroup = true };
            args.MenuItems.Add(exportMenuItem);
        }


        #endregion

        #region -- View State Methods --

        /// <summary>
        /// In RecurringOrders mode, the route, stop and recurring order tabs are enabled and the
        /// territory tab is disabled. Otherwise the territory tab is enabled, the route and stop
        /// tabs are disabled, and the recurring order tab follows the map settings. All four grids
        /// are created in both modes. Each flag is written only when it differs from the wanted
        /// value.
        /// </summary>
        private void UpdateEnabledTabsForTerritoryMapViewType()
        {
            if (_territoryMapViewModel.MapViewType == TerritoryMapViewType.RecurringOrders)
            {
                if (!ViewModel.RouteTabEnabled) { ViewModel.RouteTabEnabled = true; }
                if (!ViewModel.StopTabEnabled) { ViewModel.StopTabEnabled = true; }
                if (!ViewModel.RecurringOrderTabEnabled) { ViewModel.RecurringOrderTabEnabled = true; }
                if (ViewModel.TerritoryTabEnabled) { ViewModel.TerritoryTabEnabled = false; }

                if (!_territoryGridInitialized) { InitializeTerritoryGrid(); }
                if (!_routeGridInitialized) { InitializeRouteGrid(); }
                if (!_stopGridInitialized) { InitializeStopGrid(); }
                if (!_recurringOrderGridInitialized) { InitializeRecurringOrderGrid(); }

                // Moves the selection off the tabs this mode does not use. For example, a
                // SelectedTabIndex of 0 or 1 becomes 2, the route tab.
                if (ViewModel.SelectedTabIndex == 0 || ViewModel.SelectedTabIndex == 1)
                {
                    ViewModel.SelectedTabIndex = 2;
                }
            }
            else
            {
                if (!ViewModel.TerritoryTabEnabled) { ViewModel.TerritoryTabEnabled = true; }

                // The tab is enabled when either setting is on. For example,
                // ShowTerritoryUnassigneds false and ShowRecurringOrders true gives true.
                var recurringOrderEnabled = _territoryMapViewModel.MapRouteSettings.ShowTerritoryUnassigneds || _territoryMapViewModel.MapRouteSettings.ShowRecurringOrders;
                if (ViewModel.RecurringOrderTabEnabled != recurringOrderEnabled)
                        ViewModel.RecurringOrderTabEnabled = recurringOrderEnabled;

                if (ViewModel.RouteTabEnabled) { ViewModel.RouteTabEnabled = false; }
                if (ViewModel.StopTabEnabled) { ViewModel.StopTabEnabled = false; }
                if (!_territoryGridInitialized) { InitializeTerritoryGrid(); }
                if (!_recurringOrderGridInitialized) { InitializeRecurringOrderGrid(); }
                if (!_routeGridInitialized) { InitializeRouteGrid(); }
                if (!_stopGridInitialized) { InitializeStopGrid(); }
                // A selection on the route tab (2) or stop tab (3), both now disabled, moves to
                // the territory tab (0).
                if (ViewModel.SelectedTabIndex == 2 || ViewModel.SelectedTabIndex == 3)
                {
                    ViewModel.SelectedTabIndex = 0;
                }
            }
        }

        /// <summary>
        /// For the route map, the route and daily order tabs are enabled, their grids are built if
        /// missing, and the route tab (2) is always selected.
        /// </summary>
        private void UpdateEnabledTabsForRouteMapView()
        {
            if (!ViewModel.RouteTabEnabled) { ViewModel.RouteTabEnabled = true; }
            if (!ViewModel.DailyOrderTabEnabled) { ViewModel.DailyOrderTabEnabled = true; }
            
            if (!_routeGridInitialized) { InitializeRouteGrid(); }
            if (!_dailyOrderGridInitialized) { InitializeDailyOrderGrid(); }
            
            if (ViewModel.SelectedTabIndex != 2)
            {
                ViewModel.SelectedTabIndex = 2;
            }
        }

        /// <summary>
        /// For the route template map, the route template and stop template tabs are enabled, their
        /// grids are built if missing, and the route template tab (5) is always selected.
        /// </summary>
        private void UpdateEnabledTabsForRouteTemplateMapView()
        {
            if (!ViewModel.RouteTemplateTabEnabled) { ViewModel.RouteTemplateTabEnabled = true; }
            if (!ViewModel.StopTemplateTabEnabled) { ViewModel.StopTemplateTabEnabled = true; }

            if (!_routeTemplateGridInitialized) { InitializeRouteTemplateGrid(); }
            if (!_stopTemplateGridInitialized) { InitializeStopTemplateGrid(); }

            if (ViewModel.SelectedTabIndex != 5)
            {
                ViewModel.SelectedTabIndex = 5;
            }
        }

        #endregion

        #region -- View Initialization Methods --

        /// <summary>
        /// Keeps a single descriptor for each audit identifier before the columns are built. When
        /// an identifier occurs more than once, all its copies are removed and the first one is
        /// appended. For example, [A, created_by#1, B, created_by#2] becomes [A, B, created_by#1],
        /// which also moves that column to the end.
        /// </summary>
        private void InitializeTerritoryGrid()
        {
            _territoryGrid = _container.Resolve<EntityGridControl<Territory>>();

            var allTerritoryCreatedBy = _territoryGrid.EntityPropertyDescriptorList.Where(pd => pd.Identifier == "created_by").ToList();
            if (allTerritoryCreatedBy.Count > 1)
            {
                _territoryGrid.EntityPropertyDescriptorList.RemoveAll(pd => pd.Identifier == "created_by");
                _territoryGrid.EntityPropertyDescriptorList.Add(allTerritoryCreatedBy[0]);
            }

            var allTerritoryCreatedTime = _territoryGrid.EntityPropertyDescriptorList.Where(pd => pd.Identifier == "created_time").ToList();
            if (allTerritoryCreatedTime.Count > 1)
            {
                _territoryGrid.EntityPropertyDescriptorList.RemoveAll(pd => pd.Identifier == "created_time");
                _territoryGrid.EntityPropertyDescriptorList.Add(allTerritoryCreatedTime[0]);
            }

            var allTerritoryModifiedBy = _territoryGrid.EntityPropertyDescriptorList.Where(pd => pd.Identifier == "modified_by").ToList();
            if (allTerritoryModifiedBy.Count > 1)
            {
                _territoryGrid.EntityPropertyDescriptorList.RemoveAll(pd => pd.Identifier == "modified_by");
                _territoryGrid.EntityPropertyDescriptorList.Add(allTerritoryModifiedBy[0]);
            }

            var allTerritoryModifiedTime = _territoryGrid.EntityPropertyDescriptorList.Where(pd => pd.Identifier == "modified_time").ToList();
            if (allTerritoryModifiedTime.Count > 1)
            {
                _territoryGrid.EntityPropertyDescriptorList.RemoveAll(pd => pd.Identifier == "modified_time");
                _territoryGrid.EntityPropertyDescriptorList.Add(allTerritoryModifiedTime[0]);
            }

            var allTerritoryEntityKey = _territoryGrid.EntityPropertyDescriptorList.Where(pd => pd.Identifier == "entity_key").ToList();
            if (allTerritoryEntityKey.Count > 1)
            {
                _territoryGrid.EntityPropertyDescriptorList.RemoveAll(pd => pd.Identifier == "entity_key");
                _territoryGrid.EntityPropertyDescriptorList.Add(allTerritoryEntityKey[0]);
            }

            // DataContext is copied from this view before the items binding is set, so the
            // "Territories" path is read from PickListViewModel. PopulateGridColumns runs after
            // the descriptor cleanup so the columns reflect it.
            _territoryGrid.DataContext = DataContext;
            _territoryGrid.PopulateGridColumns();
            _territoryGrid.SetItemsSourceBinding("Territories");
            _territoryGrid.SetDataBindings();
            _territoryGrid.MultiSelect = true;
            _territoryGrid.ShowDefaultContextMenuItems = true;
            _territoryGrid.AllowDragDrop = true;
            _territoryGrid.TableView.ShowAutoFilterRow = false;
            _territoryGrid.ShowBorder = true;

            _territoryGrid.MouseDoubleClick += GridMouseDoubleClickHandler;

            // The grid is placed into its named XAML ContentControl. If no such element is found,
            // the grid is configured but not shown.
            if (FindName("TerritoryTabContent") is ContentControl tabControl) { tabControl.Content = _territoryGrid; }

            _territoryGridInitialized = true;
        }
        private void InitializeRecurringOrderGrid()
        {
            // This grid keeps the descriptor list it was resolved with and needs no cleanup.
            _recurringOrderGrid = _container.Resolve<EntityGridControl<RecurringOrder>>();
            _recurringOrderGrid.DataContext = DataContext;
            _recurringOrderGrid.PopulateGridColumns();
            _recurringOrderGrid.SetItemsSourceBinding("RecurringOrders");
            _recurringOrderGrid.SetDataBindings();
            _recurringOrderGrid.MultiSelect = true;
            _recurringOrderGrid.ShowDefaultContextMenuItems = true;
            _recurringOrderGrid.AllowDragDrop = true;
            _recurringOrderGrid.TableView.ShowAutoFilterRow = false;
            _recurringOrderGrid.ShowBorder = true;

            _recurringOrderGrid.MouseDoubleClick += GridMouseDoubleClickHandler;

            if (FindName("RecurringOrderTabContent") is ContentControl tabControl) { tabControl.Content = _recurringOrderGrid; }

            _recurringOrderGridInitialized = true;
        }
        /// <summary>
        /// The route grid's descriptor list comes from a named container registration: the string
        /// form of a RouteType guid key. The territory map uses the All registration and the route
        /// map uses ServicableRoute; when both models are set, the territory map wins.
        /// </summary>
        private void InitializeRouteGrid()
        {
            _routeGrid = _container.Resolve<EntityGridControl<Route>>();
            var descriptorType = string.Empty;
            if (_territoryMapViewModel != null)
            {
                descriptorType = RouteType.All.ToGuidKey().ToString();                
            }
            else if (_routeMapViewModel != null)
            {
                descriptorType = RouteType.ServicableRoute.ToGuidKey().ToString();
            }
            
            _routeGrid.EntityPropertyDescriptorList = _container.Resolve<EntityPropertyDescriptorList<Route>>(descriptorType);
            _routeGrid.DataContext = DataContext;
            _routeGrid.PopulateGridColumns();            
            _routeGrid.SetItemsSourceBinding("Routes");
            _routeGrid.SetDataBindings();
            _routeGrid.MultiSelect = true;
            _routeGrid.ShowDefaultContextMenuItems = true;
            _routeGrid.AllowDragDrop = true;
            _routeGrid.TableView.ShowAutoFilterRow = false;
            _routeGrid.ShowBorder = true;

            _routeGrid.MouseDoubleClick += GridMouseDoubleClickHandler;
            // GridOnEntityContextMenuOpening is hooked here and unhooked again in Close.
            _routeGrid.EntityContextMenuOpening += GridOnEntityContextMenuOpening;

            if (FindName("RouteTabContent") is ContentControl tabControl) { tabControl.Content = _routeGrid; }

            _routeGridInitialized = true;
        }
        private void InitializeStopGrid()
        {
            _stopGrid = _container.Resolve<EntityGridControl<Stop>>();

            // Stop descriptors always use the All registration. The list is cast to
            // StopPropertyDescriptorList to enable sorting before the grid receives it.
            var allStops = _container.Resolve<EntityPropertyDescriptorList<Stop>>(RouteType.All.ToGuidKey().ToString());
            (allStops as StopPropertyDescriptorList).EnableSorting();
            _stopGrid.EntityPropertyDescriptorList = allStops;

            // Deduplicated the same way as the territory audit columns: if this identifier occurs
            // more than once, only its first descriptor is kept, moved to the end.
            var allStopsArrivalTimeRegionTextDisplay = _stopGrid.EntityPropertyDescriptorList.Where(pd => pd.Identifier == "arrival_time_region_time_renderer").ToList();
            if (allStopsArrivalTimeRegionTextDisplay.Count > 1)
            {
                _stopGrid.EntityPropertyDescriptorList.RemoveAll(pd => pd.Identifier == "arrival_time_region_time_renderer");
                _stopGrid.EntityPropertyDescriptorList.Add(allStopsArrivalTimeRegionTextDisplay[0]);
            }

            _stopGrid.DataContext = DataContext;
            _stopGrid.PopulateGridColumns();
            _stopGrid.SetItemsSourceBinding("Stops");
            _stopGrid.SetDataBindings();
            _stopGrid.MultiSelect = true;
            _stopGrid.ShowDefaultContextMenuItems = true;
            _stopGrid.AllowDragDrop = true;
            _stopGrid.TableView.ShowAutoFilterRow = false;
            _stopGrid.ShowBorder = true;

            _stopGrid.MouseDoubleClick += GridMouseDoubleClickHandler;

            if (FindName("StopTabContent") is ContentControl tabControl) { tabControl.Content = _stopGrid; }

            _stopGridInitialized = true;
        }
        private void InitializeDailyOrderGrid()
        {
            _dailyOrderGrid = _container.Resolve<EntityGridControl<DailyOrderContainer>>();
            // Uses the default, unnamed registration. This is the only grid that also turns on
            // EnableEntityContextMenu.
            _dailyOrderGrid.EntityPropertyDescriptorList = _container.Resolve<EntityPropertyDescriptorList<DailyOrderContainer>>();            
            _dailyOrderGrid.DataContext = DataContext;
            _dailyOrderGrid.PopulateGridColumns();
            _dailyOrderGrid.SetItemsSourceBinding("DailyOrders");
            _dailyOrderGrid.SetDataBindings();
            _dailyOrderGrid.MultiSelect = true;
            _dailyOrderGrid.EnableEntityContextMenu = true;
            _dailyOrderGrid.ShowDefaultContextMenuItems = true;
            _dailyOrderGrid.AllowDragDrop = true;
            _dailyOrderGrid.TableView.ShowAutoFilterRow = false;
            _dailyOrderGrid.ShowBorder = true;

            _dailyOrderGrid.MouseDoubleClick += GridMouseDoubleClickHandler;
            _dailyOrderGrid.EntityContextMenuOpening += GridOnEntityContextMenuOpening;

            if (FindName("DailyOrderTabContent") is ContentControl tabControl) { tabControl.Content = _dailyOrderGrid; }

            _dailyOrderGridInitialized = true;
        }
        private void InitializeRouteTemplateGrid()
        {
            _routeTemplateGrid = _container.Resolve<EntityGridControl<RouteTemplate>>();
            _routeTemplateGrid.EntityPropertyDescriptorList = _container.Resolve<EntityPropertyDescriptorList<RouteTemplate>>();
            _routeTemplateGrid.DataContext = DataContext;
            _routeTemplateGrid.PopulateGridColumns();            
            _routeTemplateGrid.SetItemsSourceBinding("RouteTemplates");
            _routeTemplateGrid.SetDataBindings();
            _routeTemplateGrid.MultiSelect = true;
            _routeTemplateGrid.ShowDefaultContextMenuItems = true;
            _routeTemplateGrid.AllowDragDrop = true;
            _routeTemplateGrid.TableView.ShowAutoFilterRow = false;            
            _routeTemplateGrid.ShowBorder = true;

            _routeTemplateGrid.MouseDoubleClick += GridMouseDoubleClickHandler;
            _routeTemplateGrid.EntityContextMenuOpening += RouteTemplateGridOnEntityContextMenuOpening;

            if (FindName("RouteTemplateTabContent") is ContentControl tabControl) { tabControl.Content = _routeTemplateGrid; }

            _routeTemplateGridInitialized = true;
        }
        private void InitializeStopTemplateGrid()
        {
            _stopTemplateGrid = _container.Resolve<EntityGridControl<StopTemplate>>();

            // Resolves the concrete StopTemplatePropertyDescriptorList, removes the "image_icon"
            // descriptor and enables sorting before the grid gets the list, so PopulateGridColumns
            // already sees those changes.
            var allStops = _container.Resolve<StopTemplatePropertyDescriptorList>();
            allStops.RemovePropertyDescriptor("image_icon");
            allStops.EnableSorting();
            _stopTemplateGrid.EntityPropertyDescriptorList = allStops;

            _stopTemplateGrid.DataContext = DataContext;
            _stopTemplateGrid.PopulateGridColumns();
            // ServiceableStopTemplates is also the collection SelectNonContractorItems copies into
            // this grid and UpdateMapSelectionCanExecute counts.
            _stopTemplateGrid.SetItemsSourceBinding("ServiceableStopTemplates");
            _stopTemplateGrid.SetDataBindings();
            _stopTemplateGrid.MultiSelect = true;
            _stopTemplateGrid.ShowDefaultContextMenuItems = true;
            _stopTemplateGrid.AllowDragDrop = true;
            _stopTemplateGrid.TableView.ShowAutoFilterRow = false;
            _stopTemplateGrid.ShowBorder = true;

            _stopTemplateGrid.MouseDoubleClick += GridMouseDoubleClickHandler;
            _stopTemplateGrid.EntityContextMenuOpening += StopTemplateGridOnEntityContextMenuOpening;

            if (FindName("StopTemplateTabContent") is ContentControl tabControl) { tabControl.Content = _stopTemplateGrid; }

            _stopTemplateGridInitialized = true;
        }

        /// <summary>
        /// The payload is published on the route template data store's local event aggregator so
        /// its subscribers can fill args.MenuItems, and the export group is then appended. This
        /// grid is only built from the route template path, after _routeTemplateMapViewModel is
        /// assigned.
        /// </summary>
        private void RouteTemplateGridOnEntityContextMenuOpening(ContextMenuOpeningPayload args)
        {
            _routeTemplateMapViewModel.RouteTemplateDataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);

            AddExportMenuItems(args);
        }
        /// <summary>
        /// Works the same way as the route template grid: subscribers on the route template data
        /// store add the entity items, then the export group is appended.
        /// </summary>
        private void StopTemplateGridOnEntityContextMenuOpening(ContextMenuOpeningPayload args)
        {
            _routeTemplateMapViewModel.RouteTemplateDataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);

            AddExportMenuItems(args);
        }

        /// <summary>
        /// Shared by the route and daily order grids. The payload goes to the territory data store
        /// if a territory map is set, otherwise to the route data store. If neither map model is
        /// set, nothing is published and only the reordering and export steps run.
        /// </summary>
        private void GridOnEntityContextMenuOpening(ContextMenuOpeningPayload args)
        {
            // Put the menu for the selected Entity.
            if (_territoryMapViewModel != null)
            {
                _territoryMapViewModel.TerritoryDataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);
            }
            else if (_routeMapViewModel != null)
            {
                _routeMapViewModel.RouteDataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);
            }

            // Now move the EditLocation item to the end of the menu

            var itemLocation = args.MenuItems.Find(m => m.Identifier == "EditLocation");
            // Only the first item with that identifier moves to the end. For example,
            // [EditLocation, Delete, Properties] becomes [Delete, Properties, EditLocation], and
            // the Export group then follows it.
            if (itemLocation != null)
            {
                args.MenuItems.Remove(itemLocation);
                args.MenuItems.Add(itemLocation);
            }

            AddExportMenuItems(args);
        }

        #endregion

        #region -- UpdateMapSelection --

        /// <summary>
        /// Gathers the selected rows of the current tab's grid and passes them to
        /// UpdateSelectedItems; for an index outside 0–6 the list stays empty. Cast is deferred, so
        /// the grid's selection is read at the moment UpdateSelectedItems enumerates it. Tab 4
        /// passes the unwrapped daily items instead of their containers.
        /// </summary>
        private void UpdateMapSelectionExecute()
        {
            IEnumerable<object> selectedItems = new List<object>();
            if (ViewModel.SelectedTabIndex == 0)
            {
                selectedItems = _territoryGrid.SelectedItems.Cast<Territory>();
            }
            if (ViewModel.SelectedTabIndex == 1)
            {
                selectedItems = _recurringOrderGrid.SelectedItems.Cast<RecurringOrder>();
            }
            else if (ViewModel.SelectedTabIndex == 2)
            {
                selectedItems = _routeGrid.SelectedItems.Cast<Route>();
            }
            else if (ViewModel.SelectedTabIndex == 3)
            {
                selectedItems = _stopGrid.SelectedItems.Cast<Stop>();
            }
            else if (ViewModel.SelectedTabIndex == 4)
            {
                selectedItems = GetSelectedDailyOrderContainerItemsFromGrid();
            }
            else if (ViewModel.SelectedTabIndex == 5)
            {
                selectedItems = _routeTemplateGrid.SelectedItems.Cast<RouteTemplate>();
            }
            else if (ViewModel.SelectedTabIndex == 6)
            {
                selectedItems = _stopTemplateGrid.SelectedItems.Cast<StopTemplate>();
            }

            ViewModel.UpdateSelectedItems(selectedItems);
        }

        /// <summary>
        /// Unwraps each selected DailyOrderContainer and keeps only Stop and UnassignedOrderGroup
        /// items. Stops always come first, whatever the selection order, and containers holding any
        /// other type are dropped. For example, [UOG1, Stop1, UOG2] gives [Stop1, UOG1, UOG2].
        /// </summary>
        private List<object> GetSelectedDailyOrderContainerItemsFromGrid()
        {
            var doc = _dailyOrderGrid.SelectedItems.Cast<DailyOrderContainer>().ToList();
            var unassignedOrderGroups = doc
                                        .Where(oc => oc.Item is UnassignedOrderGroup)
                                        .Select(oc => oc.Item as UnassignedOrderGroup);
            var stops = doc
                        .Where(oc => oc.Item is Stop)
                        .Select(oc => oc.Item as Stop);
            var selectedDD = new List<object>();
            selectedDD.AddRange(stops);
            selectedDD.AddRange(unassignedOrderGroups);

            return selectedDD;
        }

        /// <summary>
        /// Enabled only when the current tab's grid exists and fewer of its rows are selected than
        /// the view model collection holds. For example, 3 of 5 routes selected gives true, all 5
        /// gives false, and a grid not yet built gives false.
        /// </summary>
        private bool UpdateMapSelectionCanExecute()
        {
            bool canExecute = false;
            if (ViewModel.SelectedTabIndex == 0 && _territoryGrid != null)
            {
                canExecute = _territoryGrid.SelectedItems.Count < ViewModel.Territories.Count;
            }
            if (ViewModel.SelectedTabIndex == 1 && _recurringOrderGrid != null)
            {
                canExecute = _recurringOrderGrid.SelectedItems.Count < ViewModel.RecurringOrders.Count;
            }
            else if (ViewModel.SelectedTabIndex == 2 && _routeGrid != null)
            {
                canExecute = _routeGrid.SelectedItems.Count < ViewModel.Routes.Count;
            }
            else if (ViewModel.SelectedTabIndex == 3 && _stopGrid != null)
            {
                canExecute = _stopGrid.SelectedItems.Count < ViewModel.Stops.Count;
            }
            else if (ViewModel.SelectedTabIndex == 4 && _dailyOrderGrid != null)
            {
                canExecute = _dailyOrderGrid.SelectedItems.Count < ViewModel.DailyOrders.Count;
            }
            else if (ViewModel.SelectedTabIndex == 5 && _routeTemplateGrid != null)
            {
                canExecute = _routeTemplateGrid.SelectedItems.Count < ViewModel.RouteTemplates.Count;
            }
            else if (ViewModel.SelectedTabIndex == 6 && _stopTemplateGrid != null)
            {
                canExecute = _stopTemplateGrid.SelectedItems.Count < ViewModel.ServiceableStopTemplates.Count;
            }
            return canExecute;
        }

        #endregion

        #region -- Special Init Methods --

        /// <summary>
        /// MapViewTypeUpdated is unsubscribed before subscribing, so initializing again with the
        /// same map adds that handler only once. The tab update builds the grids before the map's
        /// current selection is copied. Only after that are later selection changes wired to flow
        /// into the view model.
        /// </summary>
        private void InitializeForTerritoryMapView(TerritoryMapViewModel territoryMapViewModel)
        {
            _territoryMapViewModel = territoryMapViewModel;
            _territoryMapViewModel.MapViewTypeUpdated -= TerritoryMapViewTypeUpdated;
            _territoryMapViewModel.MapViewTypeUpdated += TerritoryMapViewTypeUpdated;

            ViewModel.ShowRecurringOrderTab = true;
            ViewModel.ShowTerritoryTab = true;
            ViewModel.ShowRouteTab = true;
            ViewModel.ShowStopTab = true;

            // PlottedData receives the map's own collections, so the pick list works from what the
            // map has plotted.
            ViewModel.PlottedData.Unassigneds = territoryMapViewModel.Unassigneds;
            ViewModel.PlottedData.Unrouteds = territoryMapViewModel.Unrouteds;
            ViewModel.PlottedData.Territories = territoryMapViewModel.Territories;
            ViewModel.PlottedData.Routes = territoryMapViewModel.Routes;

            UpdateEnabledTabsForTerritoryMapViewType();

            ViewModel.SetSelectedItems(territoryMapViewModel.SelectedItems);

            _territoryMapViewModel.SelectedItems.CollectionChanged += ViewModel.MapSelectedItemsChangedHandler;

            _territoryMapViewModel.UnplotAllEvent += ViewModel.MapUnplotAllHandler;
            _territoryMapViewModel.DeselectAllEvent += ViewModel.MapDeselectAllHandler;
            
        }

        /// <summary>
        /// The route map uses just the route and daily order tabs and has no view-type event.
        /// Otherwise it follows the same order as the territory setup: tabs and grids first, then
        /// the initial selection, then the subscriptions.
        /// </summary>
        private void InitializeForRouteMapView(RouteMapViewModel routeMapViewModel)
        {
            _routeMapViewModel = routeMapViewModel;

            ViewModel.ShowRouteTab = true;
            ViewModel.ShowDailyOrderTab = true;

            ViewModel.PlottedData.Routes = routeMapViewModel.Routes;

            UpdateEnabledTabsForRouteMapView();
            
            ViewModel.SetSelectedItems(routeMapViewModel.SelectedItems);

            _routeMapViewModel.SelectedItems.CollectionChanged += ViewModel.MapSelectedItemsChangedHandler;

            _routeMapViewModel.UnplotAllEvent += ViewModel.MapUnplotAllHandler;
            _routeMapViewModel.DeselectAllEvent += ViewModel.MapDeselectAllHandler;            
        }

        /// <summary>
        /// The route template map uses the route template and stop template tabs, in the same
        /// order: tabs and grids, initial selection, then subscriptions.
        /// </summary>
        private void InitializeForRouteTemplateMapView(RouteTemplateMapViewModel routeTemplateMapViewModel)
        {
            _routeTemplateMapViewModel = routeTemplateMapViewModel;

            ViewModel.ShowRouteTemplateTab = true;
            ViewModel.ShowStopTemplateTab = true;

            ViewModel.PlottedData.RouteTemplates = routeTemplateMapViewModel.RouteTemplates;

            UpdateEnabledTabsForRouteTemplateMapView();

            ViewModel.SetSelectedItems(routeTemplateMapViewModel.SelectedItems);

            _routeTemplateMapViewModel.SelectedItems.CollectionChanged += ViewModel.MapSelectedItemsChangedHandler;

            _routeTemplateMapViewModel.UnplotAllEvent += ViewModel.MapUnplotAllHandler;
            _routeTemplateMapViewModel.DeselectAllEvent += ViewModel.MapDeselectAllHandler;
        }

        #endregion

        #region Export

        /// <summary>
        /// Both export commands are always enabled. What they export depends on which tab is
        /// selected when they run.
        /// </summary>
        private bool ExportSelectedItemsCanExecute()
        {
            return true;
        }

        private bool ExportAllItemsCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Exports the grid of the selected tab, but only for the route, daily order, route
        /// template and stop template tabs and only once that grid is initialized. The territory,
        /// recurring order and stop tabs have no branch here, so nothing is exported for them. The
        /// file name is the shared resource default.
        /// </summary>
        private void ExportAllItemsExecute()
        {
            var fileName = GetDefaultExportFileName();

            if (_routeGridInitialized && RouteTab.IsSelected)
            {
                GridExportTool.ExportGrid(_routeGrid, fileName);
            }
            if (_dailyOrderGridInitialized && DailyOrderTab.IsSelected)
            {
                GridExportTool.ExportGrid(_dailyOrderGrid, fileName);
            }
            if (_routeTemplateGridInitialized && RouteTemplateTab.IsSelected)
            {
                GridExportTool.ExportGrid(_routeTemplateGrid, fileName);
            }
            if (_stopTemplateGridInitialized && StopTemplateTab.IsSelected)
            {
                GridExportTool.ExportGrid(_stopTemplateGrid, fileName);
            }

        }

        /// <summary>
        /// For the same four tabs, clears the view's PrintSelectedRowsOnly flag and passes the
        /// grid's selected rows to GridExportTool as an explicit typed list.
        /// </summary>
        private void ExportSelectedItemsExecute()
        {
            String fileName = GetDefaultExportFileName();

            if (_routeGridInitialized && RouteTab.IsSelected)
            {
                _routeGrid.View.PrintSelectedRowsOnly = false;
                GridExportTool.ExportSelectItems(_routeGrid, fileName, _routeGrid.SelectedItems.Cast<Route>().ToList());
            }
            if (_dailyOrderGridInitialized && DailyOrderTab.IsSelected)
            {
                _dailyOrderGrid.View.PrintSelectedRowsOnly = false;
                GridExportTool.ExportSelectItems(_dailyOrderGrid, fileName, _dailyOrderGrid.SelectedItems.Cast<DailyOrderContainer>().ToList());
            }
            if (_routeTemplateGridInitialized && RouteTemplateTab.IsSelected)
            {
                _routeTemplateGrid.View.PrintSelectedRowsOnly = false;
                GridExportTool.ExportSelectItems(_routeTemplateGrid, fileName, _routeTemplateGrid.SelectedItems.Cast<RouteTemplate>().ToList());
            }
            if (_stopTemplateGridInitialized && StopTemplateTab.IsSelected)
            {
                _stopTemplateGrid.View.PrintSelectedRowsOnly = false;
                GridExportTool.ExportSelectItems(_stopTemplateGrid, fileName, _stopTemplateGrid.SelectedItems.Cast<StopTemplate>().ToList());
            }

        }

        /// <summary>
        /// Both export commands use this localized resource string as the default file name.
        /// </summary>
        private string GetDefaultExportFileName()
        {
            return Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.PickListExportFileName;            
        }


        #endregion

        #region -- IWorkspaceView --

        /// <summary>
        /// Fixed answers for the workspace host: no lock state, no duplication, no configuration
        /// data and no restore of a default layout.
        /// </summary>
        public bool? IsLocked => null;
        public bool InitiallyFloating { get; set; }


        public void DuplicateView()
        {
            // Do nothing.
        }
        public bool AllowDuplication => false;

        public void OnActivate()
        {
            // Do Nothing
        }

        public string ConfigurationData => null;
        public WorkspaceViewPerspective Perspective { get; set; }
        public bool ExcludeFromPerspectives { get; set; }
        public bool AllowRestoreDefaultLayout => false;
        public void RestoreDefaultLayout()
        {
        }

        /// <summary>
        /// Matches when viewType is this class or one of its base types or interfaces; the
        /// parameter is ignored. For example, CompareViews(typeof(BaseView), anything) returns
        /// true, whichever map this view serves.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            return viewType.IsAssignableFrom(GetType());
        }
        #endregion

        public event EventHandler RequestBringToFront;
        /// <summary>
        /// Binds this view to the map passed in through Initialize before asking the host to bring
        /// it to the front.
        /// </summary>
        public void BringToFront(object parameter)
        {
            Initialize(parameter);
            RequestBringToFront?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Tests the parameter as territory, then route, then route template map model; null or any
        /// other type does nothing. Earlier map fields are not cleared, so after a territory map
        /// and then a route map both are set, and the territory branches take precedence in the
        /// double-click and context menu handlers.
        /// </summary>
        public void Initialize(object parameter)
        {
            var territoryMapViewModel = parameter as TerritoryMapViewModel;
            if (territoryMapViewModel != null)
            {
                InitializeForTerritoryMapView(territoryMapViewModel);
            }
            else
            {
                var newRouteMapViewModel = parameter as RouteMapViewModel;
                if (newRouteMapViewModel != null)
                {
                    InitializeForRouteMapView(newRouteMapViewModel);
                }
                else
                {
                    var newRouteTemplateMapViewModel = parameter as RouteTemplateMapViewModel;
                    if (newRouteTemplateMapViewModel != null)
                    {
                        InitializeForRouteTemplateMapView(newRouteTemplateMapViewModel);
                    }
                }
            }
            
        }

        public Size InitialFloatSize { get; set; }

        /// <summary>
        /// Undoes the map subscriptions while ViewModel, whose handlers they name, is still
        /// available. Layouts are saved into the settings objects from the constructor and the grid
        /// context menu handlers are detached. The base close runs next, and the view model is
        /// disposed last.
        /// </summary>
        public override void Close()
        {
            if (_territoryMapViewModel != null)
            {
                _territoryMapViewModel.MapViewTypeUpdated -= TerritoryMapViewTypeUpdated;
                _territoryMapViewModel.SelectedItems.CollectionChanged -= ViewModel.MapSelectedItemsChangedHandler;
                _territoryMapViewModel.UnplotAllEvent -= ViewModel.MapUnplotAllHandler;
                _territoryMapViewModel.DeselectAllEvent -= ViewModel.MapDeselectAllHandler;
            }
            if (_routeMapViewModel != null)
            {
                _routeMapViewModel.SelectedItems.CollectionChanged -= ViewModel.MapSelectedItemsChangedHandler;
                _routeMapViewModel.UnplotAllEvent -= ViewModel.MapUnplotAllHandler;
                _routeMapViewModel.DeselectAllEvent -= ViewModel.MapDeselectAllHandler;
            }
            if (_routeTemplateMapViewModel != null)
            {
                _routeTemplateMapViewModel.SelectedItems.CollectionChanged -= ViewModel.MapSelectedItemsChangedHandler;
                _routeTemplateMapViewModel.UnplotAllEvent -= ViewModel.MapUnplotAllHandler;
                _routeTemplateMapViewModel.DeselectAllEvent -= ViewModel.MapDeselectAllHandler;
            }

            // Save the layout of the grids                
            if (_territoryGridInitialized) { _territoryMapViewSettings.PickListTerritoryGridLayout = _territoryGrid.GetLayoutXML(); }
            if (_recurringOrderGridInitialized) { _territoryMapViewSettings.PickListRecurringOrderGridLayout = _recurringOrderGrid.GetLayoutXML();}
            // The route grid layout is written to every map settings object whose map model is
            // set, so the territory and route settings can both receive it.
            if (_routeGridInitialized)
            {
                var routeSettings = _routeGrid.GetLayoutXML();
                if (_territoryMapViewModel != null)
                {
                    _territoryMapViewSettings.PickListRouteGridLayout = routeSettings;
                }

                if (_routeMapViewModel != null)
                {
                    _routeMapViewSettings.PickListRouteGridLayout = routeSettings;
                }
                _routeGrid.EntityContextMenuOpening -= GridOnEntityContextMenuOpening;
            }

            if (_stopGridInitialized) { _territoryMapViewSettings.PickListStopGridLayout = _stopGrid.GetLayoutXML(); }

            if (_dailyOrderGridInitialized)
            {
                _routeMapViewSettings.PickListDailyOrderGridLayout = _dailyOrderGrid.GetLayoutXML();
                _dailyOrderGrid.EntityContextMenuOpening -= GridOnEntityContextMenuOpening;
            }

            if (_routeTemplateGridInitialized)
            {
                _routeTemplateMapViewSettings.PickListRouteTemplateGridLayout = _routeTemplateGrid.GetLayoutXML();
                _routeTemplateGrid.EntityContextMenuOpening -= RouteTemplateGridOnEntityContextMenuOpening;
            }

            if (_stopTemplateGridInitialized)
            {
                _routeTemplateMapViewSettings.PickListStopTemplateGridLayout = _stopTemplateGrid.GetLayoutXML();
                _stopTemplateGrid.EntityContextMenuOpening -= StopTemplateGridOnEntityContextMenuOpening;
            }

            base.Close();
            // Disposed after the base close, so nothing above touches a disposed view model.
            ViewModel.Dispose();
        }
    }
}
