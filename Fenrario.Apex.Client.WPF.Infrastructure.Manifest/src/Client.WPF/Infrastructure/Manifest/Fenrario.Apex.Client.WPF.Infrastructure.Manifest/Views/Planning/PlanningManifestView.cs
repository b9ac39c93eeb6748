/*
 * Hosts the strategic planning manifest, a dockable workspace whose panels hold route and
 * territory scoreboards, a territories explorer, an unassigned recurring-orders list and territory
 * map groups, all bound to the single data store of the view model. The constructor gives each
 * child view that data store, subscribes handlers on both the data store's local event aggregator
 * and the application-wide one, and builds the toolbar; Close unsubscribes every one of those
 * handlers and closes the child views and floating panels. When a layout is restored,
 * GetContentForPanel supplies content by panel name. OpenMapViews, RecurringOrdersPanels and
 * _allRoutesPanel track panels opened at run time and are pruned when the dock manager reports a
 * panel closed. While a planning session switch is in progress, _switchingSession makes the
 * open-panel commands refuse to run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using ManifestViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.BaseManifestView;
using RouteManifestViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.RouteManifestView;
using PlanningManifestViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources.PlanningManifestView;
using ManifestProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;
using PresentationProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;
using Viewport = Fenrario.Base.Spatial.Viewport;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Manifest view for strategic planning sessions
    /// </summary>
    public class PlanningManifestView : BaseManifestView<Territory>
    {
        /// <summary>
        /// Resolution strings that ShowItemInList passes to OpenInNextExplorer, so that the next
        /// explorer opens the found parent node with the unrouted or territory recurring-orders
        /// detail view instead of the default one.
        /// </summary>
        public static readonly string UnroutedResolutionString = "Unrouted";
        public static readonly string RecurringOrdersOnTerritoryResolutionString = "RecurringOrdersOnTerritory";
        public static readonly string UnassignedResolutionString = "Unassigned";

        /// <summary>
        /// Single scoreboard instances created by the container. They are configured in the
        /// constructor, returned as panel content by GetContentForPanel, persisted by SaveSettings,
        /// repopulated by RestoreScoreboardLayouts and closed in Close.
        /// </summary>
        private readonly RouteScoreboardView _routeScoreboardView;
        private readonly TerritoryScoreboardView _territoryScoreboardView;
        /// <summary>
        /// Guards the check-then-create sequence in OpenAllRoutesPanel, so the all-routes panel is
        /// created at most once while _allRoutesPanel is still null.
        /// </summary>
        private readonly object _allRoutesPanelLock = new object();
        /// <summary>
        /// Docked unassigned-orders list that is returned for the UnassignedsPanel name. It is
        /// distinct from the floating recurring-orders panels tracked in RecurringOrdersPanels, and
        /// it is closed directly in Close rather than through the dock controller.
        /// </summary>
        private readonly RecurringOrdersView _unassignedsView;
        /// <summary>
        /// Null whenever the floating all-routes panel is not open. OpenAllRoutesPanel sets it as
        /// its last step and CloseAllRoutesPanel clears it, so the open command brings the existing
        /// panel to the front instead of creating a second one.
        /// </summary>
        private LayoutPanelEx _allRoutesPanel;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Territories explorer used as panel content, as the territories view that RestoreLayout
        /// receives, and as the view whose DisplayedNode the data-tree handlers set and refresh.
        /// </summary>
        private readonly ExplorerView<TerritorySet> _territoriesView;
        private readonly IApplicationStatusService _statusService;

        /// <summary>
        /// Flag used to lock panel access when session changes
        /// </summary>
        private bool _switchingSession;
        /// <summary>
        /// Owns the route subset panels opened from ShowRoutesInSubsetViewHandler. Its
        /// OpenPanelCount enforces the cap of ten, and Close calls CloseAllPanels on it.
        /// </summary>
        private readonly RouteSubsetPanelManager _subsetPanelManager;
        /// <summary>
        /// Map group that was under the mouse when a map context menu last opened. FitOnCurrentMap
        /// and the geocode menu items act on it, and it stays null until the first such menu opens
        /// or whenever the pointer was over no tracked map.
        /// </summary>
        private TerritoryMapGroupView _currentTerritoryMapGroupView;

        /// <summary>
        /// The base constructor receives the view model before this body runs, so
        /// ViewModel.DataStore is available here and can be shared with every child view created
        /// below.
        /// </summary>
        public PlanningManifestView(IUnityContainer container, ICustomLogger logger, IEventAggregator eventAggregator,
            IApplicationStatusService statusService,
            PlanningManifestViewModel planningManifestViewModel, ManifestPersistableSettings manifestPersistableSettings,
            RouteScoreboardView routeScoreboardView, TerritoryScoreboardView territoryScoreboardView)
            : base(container, logger, planningManifestViewModel, manifestPersistableSettings)
        {
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            // Registering the view with the status service lets SelectView and the per-view
            // progress and status calls in the tree-refresh handlers refer to it later.
            _statusService.RegisterView(this);

            ViewModel.TitleInfo.Title = PlanningManifestViewResources.StrategicPlanningTitle;

            // Keyed by the strategic route type GUID. The same object is later given to the
            // territories explorer, so both views share one canned view configuration.
            ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs
                {
                    Key = RouteType.Strategic.ToGuidKey(),
                    Name = RouteType.Strategic.ToLocalizedString(),
                };

            _routeScoreboardView = routeScoreboardView;
            // The scoreboard type and the shared data store are assigned before the day and week
            // filters are enabled and initialized. Its saved layout is applied later, in
            // RestoreScoreboardLayouts.
            _routeScoreboardView.ViewModel.ScoreboardType = RouteScoreboardType.Strategic; 
            _routeScoreboardView.ViewModel.DataStore = ViewModel.DataStore;
            _routeScoreboardView.ViewModel.EnableDayAndWeekFilters = true;
            _routeScoreboardView.ViewModel.InitializeDaysAndWeekFilters();

            _territoryScoreboardView = territoryScoreboardView;
            // Same pattern for the territory scoreboard: the data store and strategic type are set
            // first, then its item view models are built once here.
            _territoryScoreboardView.ViewModel.DataStore = ViewModel.DataStore;
            _territoryScoreboardView.ViewModel.Type = TerritoryScoreboardViewModel.ScoreboardType.Strategic;
            _territoryScoreboardView.ViewModel.InitializeItemViewModels();

            // The subscriptions on the data store's local aggregator only receive events raised
            // for this manifest's data store. The _eventAggregator subscriptions receive
            // application-wide events. Close unsubscribes each of them, so any handler added here
            // needs a matching Unsubscribe there.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Subscribe(PreviewRequestFitOnMapEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Subscribe(FitOnCurrentMap);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Subscribe(FitOnMapExecute);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Subscribe(RetrieveExistingMapInfoEventHandler);
            _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Subscribe(HandleRefreshingTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Subscribe(HandleRefreshedTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().Subscribe(UpdateRecurringOrderBatchOperationStatusProgress);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestMapViewportsEvent>().Subscribe(HandleRequestMapViewportsEvent);
            _eventAggregator.GetEvent<ShowRoutesInSubsetViewEvent>().Subscribe(ShowRoutesInSubsetViewHandler);

            // The manager receives delegates rather than values, so it reads the current data
            // store, canned configuration, toolbar GUID and subset route type at the moment it
            // opens a panel. This is also how subclasses overriding the two virtual properties
            // take effect.
            _subsetPanelManager = new RouteSubsetPanelManager(
                Container,
                (panel, view) => AddContentToPanel(panel, view),
                DockLayoutManager,
                () => ViewModel.DataStore,
                () => ViewModel.CannedViewConfigurationArgs,
                () => RouteExplorerToolbarGuid,
                () => SubsetRouteType,
                NodeOpenedHandler);

            // Recalculate and cascade run view model commands. The images and captions are the
            // route manifest's resources, reused here.
            RecalculateButton = new BarButtonItem
            {
                Command = ViewModel.Recalculate,
                Glyph = ImageTool.BitmapToBitmapSource(RouteManifestViewResources.RecalculateImage),
                Content = RouteManifestViewResources.RecalculateCaption,
                Hint = RouteManifestViewResources.RecalculateToolTip
            };
            
            CascadeButton = new BarButtonItem
                {
                    Command = ViewModel.CascadeSchedule,
                    Glyph = ImageTool.BitmapToBitmapSource(ProjectResources.PrepareForNextDay),
                    Content = RouteManifestViewResources.CascadeCaption,
                    Hint = RouteManifestViewResources.CascadeToolTip
                };

            // Save and revert are check items that are visible only when the user has the
            // save-on-demand permission. Their IsEnabledChanged handlers copy the enabled state
            // into IsChecked, so a button shows as checked exactly while its command can run.
            SaveChangesButton = new BarCheckItem
            {
                Command = ViewModel.SaveChanges,
                Glyph = ImageTool.BitmapToBitmapSource(RouteManifestViewResources.SaveSOD),
                Content = PlanningManifestViewResources.SaveChangesCaption,
                Hint = PlanningManifestViewResources.SaveChangesToolTip,
                IsVisible = UserPermissions.HasSaveOnDemand
            };
            SaveChangesButton.IsEnabledChanged += SaveChangesButtonIsEnabledChanged;

            RevertChangesButton = new BarCheckItem
            {
                Command = ViewModel.RevertChanges,
                Glyph = ImageTool.BitmapToBitmapSource(RouteManifestViewResources.RevertSOD),
                Content = PlanningManifestViewResources.RevertChangesCaption,
                Hint = PlanningManifestViewResources.RevertChangesToolTip,
                IsVisible = UserPermissions.HasSaveOnDemand
            };
            RevertChangesButton.IsEnabledChanged += RevertChangesButtonIsEnabledChanged;

            // OpenInPlace is false and NodeOpened is forwarded to NodeOpenedHandler, so nodes
            // opened in the territories explorer are handled by the manifest rather than inside
            // the explorer itself.
            _territoriesView = Container.Resolve<ExplorerView<TerritorySet>>();
            _territoriesView.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            _territoriesView.ViewModel.DataStore = ViewModel.DataStore;
            _territoriesView.ViewModel.TitleOverride = PlanningManifestViewResources.TerritoriesCaption;
            _territoriesView.OpenInPlace = false;
            _territoriesView.NodeOpened += NodeOpenedHandler;
            _territoriesView.ToolbarLayoutKey = RouteType.Strategic.ToGuidKey();

            // AutoSelectFirstItem is turned off so this list does not push a selection into the
            // shared data store's selection manager when it loads.
            _unassignedsView = Container.Resolve<RecurringOrdersView>();
            _unassignedsView.OrdersListView.AutoSelectFirstItem = false;
            _unassignedsView.ViewModel.ViewType = RecurringOrdersViewModel.RecurringOrdersViewType.Unassigneds;
            _unassignedsView.ViewModel.DataStore = planningManifestViewModel.DataStore;
            _unassignedsView.ToolbarLayoutKey = RouteType.Strategic.ToGuidKey();

            // The data store does not refresh itself when the planning context changes.
            // PlanningSessionContextChangedEventHandler forces the refresh itself, after first
            // closing territory-bound panels.
            ViewModel.DataStore.RefreshOnContextChanged = false;
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(PlanningSessionContextChangedEventHandler);
            _eventAggregator.GetEvent<TerritoryDisplayNodeUpdatedEvent>().Subscribe(TerritoryDisplayNodeUpdatedEventHandler);
            
            // Both open-panel commands get CanExecute delegates that return false while
            // _switchingSession is set, and their Execute methods check the flag again.
            OpenRecurringOrdersViewCommand = new DelegateCommandEx(OpenRecurringOrdersViewCommandExecute, OpenRecurringOrdersViewCommandCanExecute, logger);
            var baseRecurringOrdersItem = new BarButtonItem
                {
                    Command = OpenRecurringOrdersViewCommand,
                    Glyph = ImageTool.BitmapToBitmapSource(EntityTypeAttributes.GetEntityTypeAttributes(typeof(RecurringOrder)).IconImageSmall),
                    Content = PlanningManifestViewResources.OpenRecurringOrdersViewCaption,
                    Hint = PlanningManifestViewResources.OpenRecurringOrdersViewTooltip
                };

            OpenAllRoutesViewCommand = new DelegateCommandEx(OpenAllRoutesViewCommandExecute, OpenAllRoutesViewCommandCanExecute, logger);
            var baseRoutesItem = new BarButtonItem
            {
                Command = OpenAllRoutesViewCommand,
                Glyph = ImageTool.BitmapToBitmapSource(EntityTypeAttributes.GetEntityTypeAttributes(typeof(Route)).IconImageSmall),
                Content = PlanningManifestViewResources.OpenAllRoutesViewCaption,
                Hint = PlanningManifestViewResources.OpenAllRoutesViewTooltip
            };

            // Each Insert at index 2 pushes the earlier inserts to the right, so the links end up
            // in reverse order of insertion: from index 2 onward the bar reads Recalculate,
            // recurring orders, all routes, Cascade. The separator, Revert and Save are then
            // appended at the end.
            MainBar.ItemLinks.Insert(2, CascadeButton);
            MainBar.ItemLinks.Insert(2, baseRoutesItem);
            MainBar.ItemLinks.Insert(2, baseRecurringOrdersItem);
            MainBar.ItemLinks.Insert(2, RecalculateButton);
            MainBar.ItemLinks.Add(new BarItemLinkSeparator());
            MainBar.ItemLinks.Add(RevertChangesButton);
            MainBar.ItemLinks.Add(SaveChangesButton);

            // Loaded assigns the scoreboard identifiers and recalculates the summaries once the
            // visual tree exists.
            Loaded += PlanningManifestViewLoaded;
            
            // These collections are read by FitOnMapExecute, Close, the context menu handlers and
            // HandleDockItemClosedEvent. CreateMapView and OpenRecurringOrdersPanel add to them,
            // and the dock-closed handler removes from them.
            OpenMapViews = new ObservableCollection<IFitOnMapView>();
            RecurringOrdersPanels = new ObservableCollection<LayoutPanelEx>();
            // Keeps OpenMapViews and RecurringOrdersPanels in step with panels the user closes.
            // Close detaches it.
            this.DockLayoutManager.DockItemClosed += HandleDockItemClosedEvent;
        }

        /// <summary>
        /// Hides the base property with a typed cast. The getter yields null if the base view model
        /// is not a PlanningManifestViewModel, and every member here assumes it is.
        /// </summary>
        public new PlanningManifestViewModel ViewModel
        {
            get { return base.ViewModel as PlanningManifestViewModel; }
            set { base.ViewModel = value; }
        }
      
        /// <summary>
        /// Gets or sets the list of open map views
        /// </summary>
        internal ObservableCollection<IFitOnMapView> OpenMapViews { get; set; }

        /// <summary>
        /// Fit selected items on the current map
        /// </summary>
        /// <param name="items">Collection of items to be fit on the current map</param>
        public void FitOnCurrentMap(IEnumerable<DomainEntity> items)
        {
            // Does nothing until a map context menu has recorded a current map group, for example
            // when RequestFitOnMapEvent arrives before any map was right-clicked.
            if (_currentTerritoryMapGroupView != null)
            {
                _currentTerritoryMapGroupView.FitOnMap(items);
            }
        }

        /// <summary>
        /// Gets or sets the recurring orders panel
        /// </summary>
        internal ObservableCollection<LayoutPanelEx> RecurringOrdersPanels { get; set; }

        /// <summary>
        /// Gets or sets the open recurring orders command
        /// </summary>
        public ICommand OpenRecurringOrdersViewCommand { get; set; }

        /// <summary>
        /// Gets or sets the open all routes command
        /// </summary>
        public ICommand OpenAllRoutesViewCommand { get; set; }

        /// <summary>
        /// Compare is view type and if filter is the same entity in the DS
        /// </summary>
        public override bool CompareViews(Type viewType, object parameter)
        {
            // Only when the base comparison already matches and the parameter is a Route, Stop or
            // StrategicRoutingSession does equality with FilterEntity decide the result. Other
            // entity types and non-entities keep the base result. For example, the same view type
            // with a different Route returns false.
            var baseCompare = base.CompareViews(viewType, parameter);
            if (baseCompare && parameter is DomainEntity)
            {
                if (parameter is Route)
                {
                    return (parameter as Route) == FilterEntity;
                }

                if (parameter is Stop)
                {
                    return (parameter as Stop) == FilterEntity;
                }

                if (parameter is StrategicRoutingSession)
                {
                    return (parameter as StrategicRoutingSession) == FilterEntity;
                }
            }

            return baseCompare;
        }

        /// <summary>
        /// Renames the panel to keep their default names in sync
        /// </summary>
        protected override void UpdateMapPanelNames()
        {
            // Numbers map panels in the order GetAllPanels returns them and leaves other panels
            // unchanged. Three map panels become MapPanel0, MapPanel1 and MapPanel2, because the
            // enum member converts to its name when concatenated. GetContentForPanel matches map
            // names with Contains, so these numbered names still resolve to new map views.
            var panels = GetAllPanels();
            var i = 0;
            foreach (var panel in panels)
            {
                if (panel.Content is TerritoryMapGroupView)
                {
                    panel.Name = StrategicPlanningManifestPanels.MapPanel + i.ToString();
                    i++;
                }
            }
        }
  
        /// <summary>
        /// Restore the layout settings
        /// </summary>
        protected override void RestoreSettings()
        {
            // An enterprise layout is used only when restoring it is allowed and one exists.
            // Otherwise the user's saved strategic layout is used. The scoreboard configurations
            // are applied afterwards, and the base restore runs last.
            if (AllowRestoreEnterpriseLayout && HasEnterpriseLayout)
            {
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, _territoriesView);                
            }
            else
            {
                RestoreLayout(ManifestViewSettings.StrategicPlannningManifestLayout, _territoriesView);
            }

            RestoreScoreboardLayouts();
            base.RestoreSettings();
        }

        /// <summary>
        /// Save the layout settings
        /// </summary>
        protected override void SaveSettings()
        {
            // Stores the dock layout XML and both scoreboard configurations on every save.
            ManifestViewSettings.StrategicPlannningManifestLayout = GetLayoutXML();

            ManifestViewSettings.StrategicRouteScoreboardConfiguration = _routeScoreboardView.ViewModel.ScoreboardConfiguration;
            ManifestViewSettings.StrategicTerritoryScoreboardConfiguration = _territoryScoreboardView.ViewModel.ScoreboardConfiguration;

            // The day-of-week filter and business days are saved only for a session with more than
            // one time unit. With no session, or a session of one time unit, the previously saved
            // values are kept.
            if (PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.NumberOfTimeUnits > 1)
            {
                ManifestViewSettings.ScoreboardDayOfWeekFilter = _routeScoreboardView.ViewModel.SelectedDaysOfTheWeekList.ToList();
                ManifestViewSettings.LastSessionBusinessDays = PlanningSessionContext.Current.Session.BusinessWeekValue;
            }

            base.SaveSettings();
        }

        /// <summary>
        /// Reset view to default layout 
        /// </summary>
        protected override bool ResetViewLayoutExecute()
        {
            // Does nothing further when the base reset declines. Otherwise OpenMapViews is cleared
            // so it no longer holds map groups from the discarded layout, the stored strategic
            // layout is reset, and that default is restored without a territories view argument.
            if (base.ResetViewLayoutExecute())
            {
                OpenMapViews.Clear();
                ManifestViewSettings.ResetStrategicPlanningManifestLayout();
                RestoreLayout(ManifestViewSettings.StrategicPlannningManifestLayout, null);
                return true;
            }

            return false;
        }    
        
        /// <summary>
        /// Creates panels with default content. This method is executed when Docking fails to restore layout
        /// </summary>
        protected override void CreateDefaultPanels()
        {
            // Default panels after a failed restore: the route scoreboard, unassigneds,
            // territories and one map. The territory scoreboard is not among them and only appears
            // when a saved layout names it.
            base.CreateDefaultPanels();
            AddPanel(StrategicPlanningManifestPanels.RouteScoreboardPanel.ToString(), false);
            AddPanel(StrategicPlanningManifestPanels.UnassignedsPanel.ToString(), false);
            AddPanel(StrategicPlanningManifestPanels.TerritoriesPanel.ToString(), false);

            AddPanel(StrategicPlanningManifestPanels.MapPanel.ToString(), false);
        }

        /// <summary>
        /// Create content for a specific panel name. This method is executed when Docking attempts to load a View from PanelName
        /// </summary>
        protected override object GetContentForPanel(string name)
        {
            // Map names are matched with Contains so that numbered names such as MapPanel1
            // resolve. Every such call creates a new map group and adds it to OpenMapViews, while
            // the other names return the same single instance each time.
            if (name.Contains(StrategicPlanningManifestPanels.MapPanel.ToString()))
            {
                return CreateMapView();
            }

            if (name == StrategicPlanningManifestPanels.RouteScoreboardPanel.ToString())
            {
                return _routeScoreboardView;
            }

            if (name == StrategicPlanningManifestPanels.TerritoryScoreboardPanel.ToString())
            {
                return _territoryScoreboardView;
            }

            if (name == StrategicPlanningManifestPanels.UnassignedsPanel.ToString())
            {
                return _unassignedsView;
            }

            if (name == StrategicPlanningManifestPanels.TerritoriesPanel.ToString())
            {
                return _territoriesView;
            }

            return base.GetContentForPanel(name);
        }

        /// <summary>
        /// Extends the base map context menu with planning-specific entries. Which entries appear
        /// depends on the type of the first item and on whether exactly one item was clicked.
        /// </summary>
        protected override void MapEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            base.MapEntityContextMenuOpeningEventHandler(payload);

            if (payload.Items.Count > 0 && payload.Items[0] is Route)
            {
                // Records this manifest's data store as the active subset source.
                // ShowRoutesInSubsetViewHandler ignores payloads from any other store, and Close
                // clears this static value only if it still points here.
                RouteContextMenuActions.ActiveSubsetSourceDataStore = ViewModel.DataStore;
            }
            // Picks the first tracked map group that has the mouse over it. The result is null
            // when the pointer is over none, which disables FitOnCurrentMap and the geocode
            // submenu below.
            _currentTerritoryMapGroupView = (from i in OpenMapViews.OfType<TerritoryMapGroupView>() where i.IsMouseOver select i).FirstOrDefault();

            // BUG 65725: Removed Add To New Fit on Map
            var fitOnMapItems =
                payload.MenuItems.OfType<ContextMenuItem>()
                    .Where(i => i.Identifier == "FitItem");
            // Only the first FitItem from the base menu is replaced. The replacement fits the
            // menu's entities on the current map rather than a new one, and it is appended at the
            // end, so it changes position in the menu.
            if (fitOnMapItems.Any())
            {
                payload.MenuItems.Remove(fitOnMapItems.First());
                var fitOnMapCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(FitOnCurrentMap, Logger, true);
                var fitOnMapItem = new ContextMenuItem("FitItem", ManifestViewResources.FitCaption, null, fitOnMapCommand, false, payload.Items.OfType<DomainEntity>());
                payload.MenuItems.Add(fitOnMapItem);
            }

            // For route selections the remove item is always added to the map menu. Items[0] is
            // known to exist here, which CreateRemoveFromMapMenuItem requires for IList<object>
            // input.
            if (payload.Items.Count > 0 && payload.Items[0] is Route)
            {
                // BUG 73314: Split logic for addition and removal of items
                ContextMenuItem removeFromMapItem = CreateRemoveFromMapMenuItem(payload.Items);
                payload.MenuItems.Add(removeFromMapItem);
            }

            // The remaining entries apply only to a single clicked item. Inserting at positions 1
            // and 2 for a territory requires the base menu to already hold at least one item.
            if (payload.Items.Count == 1)
            {
                object item = payload.Items[0];
                if (item is UnassignedOrderGroup)
                {
                    var unassigned = item as UnassignedOrderGroup;
                    var editLocationCommand = new DelegateCommandEx<Location>(EditLocation, Logger, false);
                    var editLocationItem = new ContextMenuItem("EditLocation", RouteManifestViewResources.EditLocationCaption, null, editLocationCommand, false, unassigned.Location);
                    payload.MenuItems.Add(editLocationItem);
                }
                else if (item is Territory)
                {
                    payload.MenuItems.Insert(1, CreateUnroutedMenuItem(payload.Items));
                    payload.MenuItems.Insert(2, CreateRecurringOrdersOnTerritoryMenuItem(payload.Items));

                }

                // The geocode submenu appears for a recurring order or serviceable stop only when
                // a map group was found under the mouse. Both child items run that map's temporary
                // or permanent geocoding command with the clicked item as parameter.
                if ((item is RecurringOrder || item is ServiceableStop) && _currentTerritoryMapGroupView != null)
                {
                    var items = new List<IContextMenuItem>();
                    var tempItem = new ContextMenuItem("TemporaryGeocode",
                                                        RouteManifestViewResources.TemporaryGeocodeSubMenuCaption,
                                                        RouteManifestViewResources.TemporaryGeocodeTooltip,
                                                        _currentTerritoryMapGroupView.TerritoryMapView.ViewModel.StartTemporaryGeocodingCommand, false, item);
                    items.Add(tempItem);
                    var permItem = new ContextMenuItem("PermanentGeocode",
                                                        RouteManifestViewResources.PermanentGeocodeCaption,
                                                        RouteManifestViewResources.PermanentGeocodeTooltip,
                                                        _currentTerritoryMapGroupView.TerritoryMapView.ViewModel.StartPermanentGeocodingCommand, false, item);
                    items.Add(permItem);
                    var geocode = new ContextMenuItem("Geocode", RouteManifestViewResources.GeocodeCaption, items)
                    {
                        StartsNewGroup = true
                    };

                    payload.MenuItems.Add(geocode);
                }

            }
        }

        /// <summary>
        /// Menus raised with any key other than the strategic route GUID belong to other views and
        /// are left untouched. The subset source is recorded before the base handler builds its
        /// entries.
        /// </summary>
        protected override void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            if (payload.Key != RouteType.Strategic.ToGuidKey()) return;

            if (payload.Items.Count > 0 && payload.Items[0] is Route)
            {
                RouteContextMenuActions.ActiveSubsetSourceDataStore = ViewModel.DataStore;
            }
            base.ExplorerEntityContextMenuOpeningEventHandler(payload);

            // An empty selection gets only the base entries.
            if(payload.Items.Count <= 0) return;

            object item = payload.Items[0];

            if (item is Territory)
            {
                payload.MenuItems.Insert(1, CreateUnroutedMenuItem(payload.Items));
                payload.MenuItems.Insert(2, CreateRecurringOrdersOnTerritoryMenuItem(payload.Items));
            }

            // For a territory, the two territory items are first placed at 1 and 2; inserting
            // open-in-new-window at 0 then shifts them to 2 and 3.
            if (item is Route || item is Territory)
            {
                    payload.MenuItems.Insert(0, CreateOpenInNewWindowMenuItem(payload.Items));    
            }

            if (item is Route || item is Stop || item is Territory || item is TerritoryWeek ||
                item is RecurringOrder)
            {
                // Fit entries are added if at least one selected item is not a NonServiceableStop.
                // A selection made only of such stops gets neither the new-map nor the
                // existing-map entry.
                if(payload.Items.Cast<object>().Any(i => !(i is NonServiceableStop)))    
                {
                    // Items that are not plotted on a map cannot be fit to map BUG 73315
                    var fitOnNewMapItem = CreateFitOnMapMenuItem(payload.Items);
                    fitOnNewMapItem.StartsNewGroup = true;
                    fitOnNewMapItem.Title = ManifestViewResources.FitOnNewMapCaption;
                    payload.MenuItems.Add(fitOnNewMapItem);
                    // The existing-map submenu is built from the live OpenMapViews collection,
                    // with BringViewToFront supplied so that choosing a map can raise it.
                    FitOnExistingMapMenuParameters args = new FitOnExistingMapMenuParameters(GetFitOnMapViews(), payload.Items.OfType<DomainEntity>());
                    args.BringViewToFront = BringViewToFront;
                    payload.MenuItems.Add(FitOnExistingMapMenuFactory.BuildContextMenu(args));
                }

                if (item is Route || item is Territory)
                {
                    // Asks the maps whether each item is plotted by publishing IsItemPlottedEvent
                    // and then reading IsPlotted back from the same args object. The first plotted
                    // item adds a single remove entry for the whole selection, and the loop stops
                    // there.
                    foreach (var obj in payload.Items)
                    {
                        IsItemPlottedEventArgs isItemPlottedEventArgs = new IsItemPlottedEventArgs(obj);
                        ViewModel.DataStore.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Publish(isItemPlottedEventArgs);
                        if(isItemPlottedEventArgs.IsPlotted) 
                        {
                            // BUG 73314: Split logic for addition and removal of items
                            ContextMenuItem removeFromMapItem = CreateRemoveFromMapMenuItem(payload.Items);
                            payload.MenuItems.Add(removeFromMapItem);
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///   Create a context menu item based on the route or territory selection.
        /// </summary>
        /// <returns>The new menu item.</returns>
        /// <param name="targetItems">IList of items to open on unrouted.</param>
        protected ContextMenuItem CreateUnroutedMenuItem(IList targetItems)
        {
            // The unrouted entry can run only for a list of exactly one item, as
            // OpenUnroutedCanExecute checks.
            var openInCommand = new DelegateCommandEx<IList>(OpenUnroutedExecute, OpenUnroutedCanExecute, Logger, true);
            return new ContextMenuItem("OpenUnrouted", PlanningManifestViewResources.OpenUnroutedCaption, null, openInCommand, true, targetItems);
        }

        protected ContextMenuItem CreateRecurringOrdersOnTerritoryMenuItem(IList targetItems)
        {
            // Same single-item rule as the unrouted entry, but the panel shows all recurring
            // orders on the territory.
            var openInCommand = new DelegateCommandEx<IList>(OpenRecurringOrdersOnTerritoryExecute, OpenRecurringOrdersOnTerritoryCanExecute, Logger, true);
            return new ContextMenuItem("OpenRecurringOrdersOnTerritory", PlanningManifestViewResources.OpenRecurringOrdersOnTerritoryCaption, null, openInCommand, false, targetItems);
        }

        public override void Initialize(object parameter)
        {
            // The view is filtered by the parameter when it is an entity, and set to null
            // otherwise.
            FilterEntity = parameter as DomainEntity;
            // When no refresh is started, the handler is called directly so the territories
            // explorer still gets its displayed node. Otherwise the subscribed
            // DataTreeUpdatedEvent handler is relied upon.
            var refresh = ViewModel.DataStore.CheckToRefreshTree();
            if (!refresh) DataTreeUpdatedEventHandler(null);
        }

        public override void Close()
        {
            // Unsubscribes every handler the constructor subscribed before closing the child
            // views, then closes the subset panels, territories and unassigneds views, the
            // floating panels and the map groups, and finally calls the base Close.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Unsubscribe(PreviewRequestFitOnMapEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Unsubscribe(FitOnCurrentMap);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Unsubscribe(FitOnMapExecute);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Unsubscribe(RetrieveExistingMapInfoEventHandler);            
            _routeScoreboardView.Close();
            _territoryScoreboardView.Close();
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(PlanningSessionContextChangedEventHandler);
            _eventAggregator.GetEvent<TerritoryDisplayNodeUpdatedEvent>().Unsubscribe(TerritoryDisplayNodeUpdatedEventHandler);
            _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Unsubscribe(HandleRefreshingTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Unsubscribe(HandleRefreshedTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().Unsubscribe(UpdateRecurringOrderBatchOperationStatusProgress);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestMapViewportsEvent>().Unsubscribe(HandleRequestMapViewportsEvent);
            _eventAggregator.GetEvent<ShowRoutesInSubsetViewEvent>().Unsubscribe(ShowRoutesInSubsetViewHandler);
            _subsetPanelManager.CloseAllPanels();
            if (RouteContextMenuActions.ActiveSubsetSourceDataStore == ViewModel.DataStore)
            {
                RouteContextMenuActions.ActiveSubsetSourceDataStore = null;
            }
            _territoriesView.Close();
            _unassignedsView.Close();
            // CloseAllRoutesPanel dereferences _allRoutesPanel, so it is called only while the
            // panel is open.
            if (_allRoutesPanel != null)
            {
                CloseAllRoutesPanel();
            }

            // Iterates over a copy, so the loop stays valid if closing a panel raises
            // HandleDockItemClosedEvent, which removes that panel from RecurringOrdersPanels.
            foreach (LayoutPanelEx recurringOrdersPanel in RecurringOrdersPanels.ToList())
            {
                CloseRecurringOrdersPanel(recurringOrdersPanel);
            }
            foreach (var mapGroupView in GetAllPanels().Select(p => p.Content).OfType<TerritoryMapGroupView>())
            {
                mapGroupView.Close();
            }
            // Detached only after the panels above are closed, so their close notifications still
            // reach the handler.
            DockLayoutManager.DockItemClosed -= HandleDockItemClosedEvent;
            base.Close();
        }

        /// <summary>
        /// Fit items on a new map, unless the maximum number of maps is already open
        /// </summary>
        /// <param name="items">Collection of items to be fit on the new map</param>
        protected override void FitOnMapExecute(IEnumerable<DomainEntity> items)
        {
            // At most three tracked maps allow a new one. At the limit, an empty selection returns
            // silently. Otherwise the message names the kind of the first item: a Route subclass
            // first tested against Territory falls through to the route text, and an unlisted type
            // gets the generic text. Below the limit, a new map opens even for an empty selection.
            if (OpenMapViews.Count >= 3)
            {
                if (!items.Any())
                {
                    return;
                }

                var itemType = items.First().GetType();
                var itemDescription = PlanningManifestViewResources.MaxMapMessageGeneric;
                if (itemType.IsSameOrSubclass(typeof(Territory)))
                {
                    itemDescription = PlanningManifestViewResources.MaxMapMessageTerritory;
                }
                else if (itemType.IsSameOrSubclass(typeof(Route)))
                {
                    itemDescription = PlanningManifestViewResources.MaxMapMessageRoute;
                }
                else if (itemType.IsSameOrSubclass(typeof(Stop)))
                {
                    itemDescription = PlanningManifestViewResources.MaxMapMessageStop;
                }
                else if (itemType.IsSameOrSubclass(typeof(RecurringOrder)))
                {
                    itemDescription = PlanningManifestViewResources.MaxMapMessageRecurringOrder;
                }

                UserMessageService.ShowMessage(string.Format(PlanningManifestViewResources.MaxMapMessageFormat, itemDescription), PlanningManifestViewResources.MaxMapMessageTitle);
                return;
            }

            // Fitting waits until the new map reports InitializationComplete, and is then
            // dispatched to the UI thread. Fitting before initialization would have no ready map
            // to act on.
            var view = CreateMapPanel();
            view.TerritoryMapView.ManifestMapView.InitializationComplete += () =>
                ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Normal,
                    () => view.TerritoryMapView.ViewModel.FitOnMap(items));
        }

        protected override void ShowItemInList(DomainEntity item)
        {
            // Unassigned orders are shown in the docked unassigneds list. Unrouted orders open
            // their parent in the unrouted tree with the unrouted resolution. Unplanned or planned
            // orders open their parent in the recurring-order tree. Orders in any other state do
            // nothing.
            if (item is RecurringOrder && (item as RecurringOrder).State == OrderState.Unassigned)
            {
                BringViewToFront(_unassignedsView);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object>{item});
            }
            else if (item is RecurringOrder && (item as RecurringOrder).State == OrderState.Unrouted)
            {
                IDataTreeNode targetItem = ViewModel.DataStore.FindNodeForItemFromUnroutedTree(item).Parent;
                OpenInNextExplorer(targetItem, UnroutedResolutionString);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
            }
            else if (item is RecurringOrder)
            {
                if((item as RecurringOrder).State == OrderState.Unplanned || (item as RecurringOrder).State == OrderState.Planned)
                {
                    IDataTreeNode targetItem = ViewModel.DataStore.FindNodeForItemFromRecurringOrderTree(item).Parent;
                    OpenInNextExplorer(targetItem, RecurringOrdersOnTerritoryResolutionString);
                    ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
                }
            }
            else if (item is Territory)
            {
                BringViewToFront(_territoriesView);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
            }
            else if (item is Stop || item is Route)
            {
                // Stops and routes open their parent node in the next explorer and are then
                // selected at Send priority on the UI thread. An item not found in the tree is
                // ignored.
                IDataTreeNode node = ViewModel.DataStore.FindNodeForItem(item);

                if (node != null)
                {
                    IDataTreeNode parentNode = node.Parent;
                    OpenInNextExplorer(parentNode, null);
                    ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Send,
                        () => ViewModel.DataStore.SelectionManager.SelectItems(
                            new List<object> {item}));
                }
            }
        }
     
        protected override string GetDefaultDetailViewResolutionString()
        {
            // A session of one cycle week uses the one-week territory explorer view. With no
            // session, or more weeks, the base default applies.
            // PlanningSessionContextChangedEventHandler relies on both values.
            if (PlanningSessionContext.Current.Session != null)
            {
                if (PlanningSessionContext.Current.Session.CycleWeeks == 1)
                {
                    return TerritoryExplorerView.OneWeekSessionTerritoryExplorerView;
                }
            }

            return base.GetDefaultDetailViewResolutionString();
        }

        /// <summary>
        /// Create context menu item for Remove from map command
        /// </summary>
        /// <param name="targetItems">For remove from map command</param>
        /// <returns>Context menu item</returns>
        protected override ContextMenuItem CreateRemoveFromMapMenuItem(IList targetItems)
        {
            // The command parameter is narrowed by the first item's type: for a Territory only the
            // Territory items are kept, and for a Route only the Route items are kept, so other
            // entries in a mixed selection are dropped. Lists that are not IList<object> are
            // passed whole. The IList<object> branches read targetItems[0], so callers pass a
            // non-empty list.
            DelegateCommandEx<IEnumerable<DomainEntity>> removeFromMapCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(RemoveMapItemsExecute, Logger, true);
            ContextMenuItem removeFromMapItem;
            if (targetItems is IList<object> && targetItems[0] is Territory)
            {
                removeFromMapItem = new ContextMenuItem("RemoveFromMap", ManifestViewResources.RemoveFromMapCaption, ManifestViewResources.RemoveFromMapTooltip, removeFromMapCommand, false, targetItems.OfType<Territory>());
            }
            else if (targetItems is IList<object> && targetItems[0] is Route)
            {
                removeFromMapItem = new ContextMenuItem("RemoveFromMap", ManifestViewResources.RemoveFromMapCaption, ManifestViewResources.RemoveFromMapTooltip, removeFromMapCommand, false, targetItems.OfType<Route>());
            }
            else
            {
                removeFromMapItem = new ContextMenuItem("RemoveFromMap", ManifestViewResources.RemoveFromMapCaption, ManifestViewResources.RemoveFromMapTooltip, removeFromMapCommand, false, targetItems);
            }
            return removeFromMapItem;
        }

        protected override void RestoreEnterpriseLayoutCommandExecute()
        {
            // Acts only on a Yes answer. The base reset's result is not checked here, and
            // OpenMapViews is cleared before the enterprise layout is restored.
            var questionResult = UserMessageService.AskQuestion(ManifestProjectResources.RestoreEnterpriseLayoutMessage, ManifestProjectResources.RestoreEnterpriseLayoutCaption);
            if (questionResult == MessageBoxResult.Yes)
            {
                base.ResetViewLayoutExecute();
                OpenMapViews.Clear();
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, null);                
            }
        }

        /// <summary>
        /// Data tree reloaded event handler
        /// </summary>
        /// <param name="o"></param>
        protected virtual void DataTreeUpdatedEventHandler(object o)
        {
            // Closes any open context menu, then shows the first child of the new tree root in the
            // territories explorer. An empty root gives null.
            var contextMenuHandler = Container.Resolve<IContextMenuHandler>();
            if(contextMenuHandler != null) contextMenuHandler.CloseContextMenu();
            var root = ViewModel.DataStore.DataTreeRoot.Children;
            _territoriesView.ViewModel.DisplayedNode = root.FirstOrDefault();
        }
        
        /// <summary>
        /// Preview request fit on map event handler
        /// </summary>
        /// <param name="o"></param>
        protected virtual void PreviewRequestFitOnMapEventHandler(object o)
        {
            return;
        }

        /// <summary>
        /// Restore any previous scoreboard layout
        /// </summary>
        protected void RestoreScoreboardLayouts()
        {
            // Titles are refreshed before each saved configuration is populated.
            _routeScoreboardView.ViewModel.RefreshTitles();
            _routeScoreboardView.Populate(ManifestViewSettings.StrategicRouteScoreboardConfiguration);

            _territoryScoreboardView.ViewModel.RefreshTitles();
            _territoryScoreboardView.Populate(ManifestViewSettings.StrategicTerritoryScoreboardConfiguration);
        }

        /// <summary>
        /// Recalculate button
        /// </summary>
        protected BarButtonItem RecalculateButton { get; set; }

        /// <summary>
        /// Save on demand changes
        /// </summary>
        protected BarCheckItem SaveChangesButton { get; set; }

        /// <summary>
        /// Revert on demand changes
        /// </summary>
        protected BarCheckItem RevertChangesButton { get; set; }

        /// <summary>
        /// Cascade schedule button
        /// </summary>
        protected BarButtonItem CascadeButton { get; set; }

        #region Private Methods

        /// <summary>
        /// Generic so that the container resolves the editor registered for the concrete location
        /// type. The editor opens in edit mode on a one-item collection and is added through
        /// RegionTool.
        /// </summary>
        private void ShowEditLocationView<T>(T location) where T : Location
        {
            IEntityEditorView<T> view = this.Container.Resolve<IEntityEditorView<T>>();
            view.ViewModel.EditorMode = EntityEditorMode.Edit;
            view.ViewModel.Populate(new ObservableCollection<T>() {location});
            RegionTool.AddView(view);
        }

        /// <summary>
        /// Edits a location
        /// </summary>
        /// <param name="location"></param>
        private void EditLocation(Location location)
        {
            // Depot is tested before ServiceLocation. A location of any other type opens no
            // editor.
            var depot = location as Depot;
            if (depot != null)
            {
                ShowEditLocationView(depot);
            }
            else
            {
                var serviceLocation = location as ServiceLocation;
                if (serviceLocation != null)
                {
                    ShowEditLocationView(serviceLocation);
                }
            }
        }

        /// <summary>
        /// Refreshes the explorer view if it is the current display node
        /// </summary>
        private void TerritoryDisplayNodeUpdatedEventHandler(object o)
        {
            // Setting the node to null and then back forces the explorer to rebuild for the same
            // node. Nothing happens when no node is displayed.
            var displayedNode = _territoriesView.ViewModel.DisplayedNode;
            if (displayedNode != null)
            {
                _territoriesView.ViewModel.DisplayedNode = null;
                _territoriesView.ViewModel.DisplayedNode = displayedNode;
            }
        }

        /// <summary>
        /// The flag blocks the open-panel commands while the switch runs. Territory-bound
        /// recurring-order panels are closed first, the tree refresh is forced, and then explorers
        /// still on a default resolution are moved to the new default.
        /// </summary>
        private void PlanningSessionContextChangedEventHandler(object o)
        {
            _switchingSession = true;
                        
            GetTerritoryRecurringOrdersPanelsOpened().ForEach(CloseRecurringOrdersPanel);

            ViewModel.DataStore.CheckToRefreshTree(true);
            GetExplorerViews().ForEach(ev =>
                {
                    // Only explorers on one of the two default resolutions are changed. For
                    // example, after a switch from a one-week session to a longer one, the
                    // one-week view becomes the base default. A custom resolution such as the
                    // unrouted one is left alone.
                    if (ev.DetailViewResolutionString == TerritoryExplorerView.OneWeekSessionTerritoryExplorerView ||
                        ev.DetailViewResolutionString == base.GetDefaultDetailViewResolutionString())
                    {
                        ev.DetailViewResolutionString = GetDefaultDetailViewResolutionString();
                        ev.ClearDetailViewCache(); //clear cache to make sure correct view is presented
                        ev.ViewModel.DisplayedNode = null; //refresh because view is not cached
                    }
                });
            _switchingSession = false;
        }

        /// <summary>
        /// Determines if Open In context menu item should be enabled
        /// </summary>
        /// <param name="items">The items in the context menu</param>
        /// <returns>True if menu can execute</returns>
        private bool OpenUnroutedCanExecute(object items)
        {
            // Enables the entry only for a list of exactly one item. A null value or a non-list
            // value disables it.
            var list = items as IList;
            return (list != null && list.Count == 1);
        }

        private void OpenUnroutedExecute(object items)
        {
            // Opens or raises an unrouted-orders panel for each territory in the list.
            OpenRecurringOrdersPanelOnTerritory(items, PlanningManifestViewResources.UnroutedTitleFormat, RecurringOrdersViewModel.RecurringOrdersViewType.Unrouted);
        }

        private bool OpenRecurringOrdersOnTerritoryCanExecute(object items)
        {
            var list = items as IList;
            return (list != null && list.Count == 1);
        }

        private void OpenRecurringOrdersOnTerritoryExecute(object items)
        {
            // Uses the default All view type, scoped to each territory.
            OpenRecurringOrdersPanelOnTerritory(items, PlanningManifestViewResources.RecurringOrderTitleFormat);
        }
       
        /// <summary>
        /// Fires the remove from map event.
        /// </summary>
        /// <param name="items">The items to be removed.</param>
        private void RemoveMapItemsExecute(IEnumerable<DomainEntity> items)
        {
            // Removal is requested through the data store's local aggregator, so every map
            // listening on that store receives the same item set.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Publish(items);
        }

        private bool OpenRecurringOrdersViewCommandCanExecute(object arg)
        {
            // False while a session switch is in progress.
            return !_switchingSession;
        }

        private void OpenRecurringOrdersViewCommandExecute(object obj)
        {
            // Checked again here, because a command can be invoked directly without CanExecute
            // being consulted.
            if (_switchingSession)
            {
                return;
            }

            // The All panel without a territory is opened only once. If it already exists,
            // RecurringOrdersPanelIsOpen brings it to the front.
            if (!RecurringOrdersPanelIsOpen(RecurringOrdersViewModel.RecurringOrdersViewType.All))
            {
                OpenRecurringOrdersPanel(PlanningManifestViewResources.RecurringOrderTitle);
            }
        }

        private void CloseRecurringOrdersViewCommandExecute(LayoutPanelEx recurringOrdersPanel)
        {
            CloseRecurringOrdersPanel(recurringOrdersPanel);
        }

        /// <summary>
        /// Identify whether a panel viewing recurring orders from the specified territory, including scope, is currently open.
        /// </summary>
        /// <param name="viewType">Defines the scope of recurring orders displayed.</param>
        /// <param name="territory">The territory that was right clicked to find recurring orders for.</param>
        /// <returns>True if currently open.</returns>
        private bool RecurringOrdersPanelIsOpen(RecurringOrdersViewModel.RecurringOrdersViewType viewType, Territory territory = null)
        {
            // Matches on both territory and view type. A null territory matches panels with no
            // territory, such as the All panel. A match is brought to the front as a side effect
            // before returning true.
            RecurringOrdersView view = GetAllPanels().Select(x => x.Content).OfType<RecurringOrdersView>().FirstOrDefault(x => x.ViewModel.Territory == territory && x.ViewModel.ViewType == viewType);
            if (view != null)
            {
                BringViewToFront(view);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Open a recurring orders view in floating panel.
        /// </summary>
        /// <param name="title">The title for the floating panel.</param>
        /// <param name="viewType">Defines the scope of recurring orders to be displayed.</param>
        /// <param name="territory">The territory that was right clicked to find recurring orders for.</param>
        private void OpenRecurringOrdersPanel(string title, RecurringOrdersViewModel.RecurringOrdersViewType viewType = RecurringOrdersViewModel.RecurringOrdersViewType.All, Territory territory = null)
        {
            // Creates a new floating panel and view on every call. The float size and location
            // come from settings, because layout serialization does not keep a floating position.
            var panel = new LayoutPanelEx { AllowDock = true, AllowDockToDocumentGroup = false, AllowHide = false};

            var recurringOrdersView = Container.Resolve<RecurringOrdersView>();

            recurringOrdersView.ToolbarLayoutKey = RouteType.Strategic.ToGuidKey();
            recurringOrdersView.ViewModel.DataStore = ViewModel.DataStore;
            recurringOrdersView.ViewModel.HideLinkMapToList = true;
            recurringOrdersView.ViewModel.ListViewModel.ShowEntityActionButtons = false;
            recurringOrdersView.ViewModel.Panel = panel;
            recurringOrdersView.ViewModel.Territory = territory;
            recurringOrdersView.ViewModel.TitleInfo.Title = title;
            recurringOrdersView.ViewModel.ViewType = viewType;

            AddContentToPanel(panel, recurringOrdersView);

            // Floating panels don't save floating location via Layout Serialization XML, so the location is taken from settings instead
            var floatingGroup = new FloatGroup { FloatSize = ManifestViewSettings.StrategicPlanningRecurringOrdersViewConfiguration.FloatSize, FloatLocation = ManifestViewSettings.StrategicPlanningRecurringOrdersViewConfiguration.FloatLocation };
            floatingGroup.Add(panel);
            // The settings location is corrected after the panel is added to its float group.
            floatingGroup.FloatLocation = CheckFloatGroupRestoreBounds(floatingGroup);

            DockLayoutManager.FloatGroups.Add(floatingGroup);

            // Closing goes through the dock controller, which raises DockItemClosed, and that
            // handler removes the panel from RecurringOrdersPanels.
            panel.CloseCommand = new DelegateCommandEx<LayoutPanelEx>(CloseRecurringOrdersViewCommandExecute, true);

            if (!RecurringOrdersPanels.Any(p => p == panel))
            {
                RecurringOrdersPanels.Add(panel);
            }
        }

        /// <summary>
        /// Open a previously closed recurring orders panel.
        /// </summary>
        /// <param name="panel">The panel."</param>
        private void ShowRecurringOrdersPanel(LayoutPanelEx panel)
        {
            // Floating panels don't save floating location via Layout Serialization XML, so the location is taken from settings instead
            var floatingGroup = new FloatGroup { FloatSize = ManifestViewSettings.StrategicPlanningRecurringOrdersViewConfiguration.FloatSize, FloatLocation = ManifestViewSettings.StrategicPlanningRecurringOrdersViewConfiguration.FloatLocation };
            floatingGroup.Add(panel);
            floatingGroup.FloatLocation = CheckFloatGroupRestoreBounds(floatingGroup);

            DockLayoutManager.FloatGroups.Add(floatingGroup);
        }

        /// <summary>
        /// Open a recurring orders view in floating panel when territory is selected.
        /// </summary>
        /// <param name="items">The selected territory/territories.</param>
        /// <param name="viewType">Defines the scope of recurring orders to be displayed.</param>
        /// <param name="titleFormat">The title for the floating panel.</param>
        private LayoutPanelEx OpenRecurringOrdersPanelOnTerritory(object items, 
            string titleFormat, RecurringOrdersViewModel.RecurringOrdersViewType viewType = RecurringOrdersViewModel.RecurringOrdersViewType.All)
        {
            // Non-enumerable input does nothing. Non-territory entries are skipped. Each territory
            // without a matching panel gets one titled by formatting its string form, and a
            // territory that already has one only has it raised.
            var itemList = items as IEnumerable;

            if (itemList == null)
            {
                return null;
            }

            foreach (Territory territory in itemList.OfType<Territory>())
            {
                if (!RecurringOrdersPanelIsOpen(viewType, territory))
                {
                    OpenRecurringOrdersPanel(string.Format(titleFormat, territory), viewType, territory);
                }
            }

            return null;
        }

        /// <summary>
        /// Every call creates and tracks a new map group. UnsubscribeFitOnMapEvent is called on the
        /// map's view model, while this manifest handles RequestFitOnMapEvent itself and forwards
        /// it to the map under the mouse.
        /// </summary>
        private TerritoryMapGroupView CreateMapView()
        {
            var mapView = Container.Resolve<TerritoryMapGroupView>();
            mapView.DataStore = ViewModel.DataStore;
            mapView.ViewModel.UpdateTitle(PlanningManifestViewResources.MapCaption);
            mapView.PickListView.NodeOpened += NodeOpenedHandler;
            mapView.TerritoryMapView.ViewModel.UnsubscribeFitOnMapEvent();
            mapView.TerritoryMapView.NodeOpened += NodeOpenedHandler;
            OpenMapViews.Add(mapView);

            return mapView;
        }

        /// <summary>
        /// The new panel is named plain MapPanel, which UpdateMapPanelNames may renumber later. It
        /// floats at 600 by 500, and AllowHide is false.
        /// </summary>
        private TerritoryMapGroupView CreateMapPanel()
        {
            var mapPanel = new LayoutPanelEx();
            mapPanel.Name = StrategicPlanningManifestPanels.MapPanel.ToString();
            mapPanel.AllowHide = false;
            var mapView = CreateMapView();
            AddContentToPanel(mapPanel, mapView);

            var floatingGroup = new FloatGroup { FloatSize = new Size(600, 500) };
            floatingGroup.FloatLocation = CheckFloatGroupRestoreBounds(floatingGroup);
            floatingGroup.Add(mapPanel);
            DockLayoutManager.FloatGroups.Add(floatingGroup);
            return mapView;
        }
        /// <summary>
        /// Goes through the dock controller so that HandleDockItemClosedEvent runs for the panel.
        /// </summary>
        private void CloseRecurringOrdersPanel(LayoutPanelEx panel)
        {
            DockLayoutManager.DockController.Close(panel);
        }

        private bool OpenAllRoutesViewCommandCanExecute(object arg)
        {
            return !_switchingSession;
        }

        /// <summary>
        /// Opens the single all-routes panel if it is absent and otherwise raises it.
        /// </summary>
        private void OpenAllRoutesViewCommandExecute(object arg)
        {
            if (_switchingSession)
            {
                return;
            }

            if (_allRoutesPanel == null)
            {
                OpenAllRoutesPanel();
            }
            else
            {
                BringViewToFront(_allRoutesPanel);
            }
        }

        private void OpenAllRoutesPanel()
        {
            // The null check is repeated inside the lock, so a second caller that passed the outer
            // check returns without creating another panel.
            lock(_allRoutesPanelLock)
            {
                if (_allRoutesPanel != null) return;
            
                var panel = new LayoutPanelEx { AllowHide = false, AllowDock = false, AllowDockToDocumentGroup = false };

                var routesView = Container.Resolve<IStrategicRouteListView>();
            
                // A route opened from the list is resolved to its tree node and passed to
                // NodeOpenedHandler.
                routesView.OpenRoute += RouteOpenedHandler;
                // The data store is assigned only when the list's view model implements the
                // planning manifest list interface. Initialize then runs in either case.
                var itemsViewModel = routesView.ViewModel as IStrategicPlanningManifestListViewModel;
                if (itemsViewModel != null)
                {
                    itemsViewModel.DataStore = ViewModel.DataStore;
                }
                IEntityListViewModel<Route> baseViewModel = routesView.ViewModel;
                baseViewModel.Initialize();
                baseViewModel.TitleInfo.Title = PlanningManifestViewResources.AllRoutesTitle;

                
                AddContentToPanel(panel, routesView);

                // Floating panels it will not save floating location via Layout Serialization XML, I'm persisting to settings instead
                var floatingGroup = new FloatGroup { FloatSize = ManifestViewSettings.StrategicPlanningAllRoutesViewConfiguration.FloatSize, FloatLocation = ManifestViewSettings.StrategicPlanningAllRoutesViewConfiguration.FloatLocation };
                floatingGroup.FloatLocation = CheckFloatGroupRestoreBounds(floatingGroup);
                floatingGroup.Add(panel);

                DockLayoutManager.FloatGroups.Add(floatingGroup);

                // Add this so that AllRoutesView does not accidentally get re-opened
                panel.CloseCommand = new DelegateCommandEx<LayoutPanelEx>(CloseAllRoutesViewCommandExecute, true);

                // Assigned only after the panel is floated and given its close command, so the
                // outer null check sees the panel only once it is complete.
                _allRoutesPanel = panel;
            }
        }

        private void CloseAllRoutesViewCommandExecute(LayoutPanelEx RecurringOrdersPanel)
        {
            CloseAllRoutesPanel();
        }

        private void CloseAllRoutesPanel()
        {
            // Stores the float location, when present, and the parent float group's size, so the
            // next OpenAllRoutesPanel reopens at the same place and size. Then the panel is closed
            // and the field is cleared.
            if (_allRoutesPanel.FloatLocation != null)
            {
                ManifestViewSettings.StrategicPlanningAllRoutesViewConfiguration.FloatLocation = _allRoutesPanel.FloatLocation.Value;
            }
            ManifestViewSettings.StrategicPlanningAllRoutesViewConfiguration.FloatSize = _allRoutesPanel.Parent.FloatSize;

            DockLayoutManager.DockController.Close(_allRoutesPanel);
            _allRoutesPanel = null;
        }

        /// <summary>
        /// Routes not found in this data store's tree are ignored.
        /// </summary>
        private void RouteOpenedHandler(Route route)
        {
            IDataTreeNode routeNode = ViewModel.DataStore.FindNodeForItem(route);

            if (routeNode != null)
            {
                NodeOpenedHandler(routeNode);
            }
        }

        private void ShowRoutesInSubsetViewHandler(ShowRoutesInSubsetViewPayload payload)
        {
            // Ignores payloads without routes and payloads raised for another data store.
            if (payload == null || payload.Routes == null)
            {
                return;
            }

            if (!ReferenceEquals(payload.SourceDataStore, ViewModel.DataStore))
            {
                return;
            }

            // Keeps only routes that appear in this store's tree. For example, a payload of five
            // routes of which three are in the tree opens one panel with those three, and a
            // payload with none of them opens nothing.
            var ownedRouteKeys = new HashSet<long>();
            CollectRouteKeys(ViewModel.DataStore.DataTreeRoot, ownedRouteKeys);

            var ownedRoutes = payload.Routes
                .Where(route => route != null && ownedRouteKeys.Contains(route.EntityKey))
                .ToList();

            if (!ownedRoutes.Any())
            {
                return;
            }

            // At ten open subset panels the request is refused with a message that shows the
            // limit.
            if (_subsetPanelManager.OpenPanelCount >= 10)
            {
                UserMessageService.ShowMessage(
                    string.Format(RouteManifestViewResources.MaxSubsetViewsMessage, 10),
                    RouteManifestViewResources.MaxSubsetViewsCaption);
                return;
            }

            _subsetPanelManager.OpenPanel(ownedRoutes,
                RouteSubsetPanelManager.BuildTitle(ownedRoutes,
                    Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.ManifestMapViewTypeRouteTitle,
                    Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.RoutesTitle));
        }

        /// <summary>
        /// Walks the tree depth-first, recording route keys. It does not descend below a route
        /// node, and a null node or null child list ends that branch.
        /// </summary>
        private static void CollectRouteKeys(IDataTreeNode node, HashSet<long> routeKeys)
        {
            if (node?.Children == null) return;

            foreach (var child in node.Children)
            {
                var route = child.Item as Route;
                if (route != null)
                    routeKeys.Add(route.EntityKey);
                else
                    CollectRouteKeys(child, routeKeys);
            }
        }

        /// <summary>
        /// The Toolbar Layout GUID for the Subset Route Explorer panel.
        /// </summary>
        protected virtual Guid RouteExplorerToolbarGuid => RouteType.Strategic.ToGuidKey();

        /// <summary>
        /// The RouteType used for child views within the Subset panel (e.g. Route, Stop columns).
        /// </summary>
        protected virtual RouteType SubsetRouteType => RouteType.Strategic;

        /// <summary>
        /// Reuses a help button already in the control box. Otherwise it places one there, wrapping
        /// existing non-StackPanel content in a horizontal StackPanel. The binding to the panel's
        /// Content is applied in both cases, so calling it again on the same panel only rebinds.
        /// </summary>
        private void AddHeaderHelpButton(LayoutPanelEx layoutPanel)
        {
            HeaderHelpButton headerHelpButton = (layoutPanel.ControlBoxContent as DependencyObject).FindVisualChild<HeaderHelpButton>();
            if (headerHelpButton == null)
            {
                headerHelpButton = new HeaderHelpButton() { ToolTip = ProjectResources.ShowHelpForThisPanel };
                UIElement originalContent = layoutPanel.ControlBoxContent as UIElement;
                if (originalContent != null)
                {
                    StackPanel stackPanel = originalContent as StackPanel;
                    if (stackPanel == null)
                    {
                        stackPanel = new StackPanel() { Orientation = Orientation.Horizontal };
                        layoutPanel.ControlBoxContent = stackPanel;
                        stackPanel.Children.Add(originalContent);
                    }
                    stackPanel.Children.Add(headerHelpButton);
                }
                else
                {
                    layoutPanel.ControlBoxContent = headerHelpButton;
                }
            }
            headerHelpButton.SetBinding(HeaderHelpButton.AssociatedContentViewProperty, new System.Windows.Data.Binding() { Source = layoutPanel, Path = new PropertyPath("Content") });
        }

        #endregion Private Methods

        /// <summary>
        /// The handler stays attached, and WPF can raise Loaded again when the view re-enters the
        /// visual tree. Each run reassigns the same identifiers, recalculates both summaries and
        /// sets the status service's session type.
        /// </summary>
        private void PlanningManifestViewLoaded(object sender, RoutedEventArgs e)
        {
            // pass a special identifier to the user preference mechanism; we don't need to persist the entire profile to user prefs
            if (_routeScoreboardView.ViewModel.ScoreboardConfiguration != null)
            {
                _routeScoreboardView.ViewModel.ScoreboardConfiguration.Identifier = "StrategicRouteScoreboard";
            }

            if (_territoryScoreboardView.ViewModel.ScoreboardConfiguration != null)
            {
                _territoryScoreboardView.ViewModel.ScoreboardConfiguration.Identifier = "StrategicTerritoryScoreboard";
            }

            _routeScoreboardView.ViewModel.RecalculateSummaryOnSelectionChange();
            _territoryScoreboardView.ViewModel.RecalculateSummary();

            if (_statusService?.ViewModel != null)
            { 
                _statusService.ViewModel.CurrentSessionType = typeof(StrategicRoutingSession);
            }
        }

        /// <summary>
        /// Returns the live collection, not a copy, so callers see maps opened or closed later.
        /// </summary>
        private IList<IFitOnMapView> GetFitOnMapViews()
        {
            return OpenMapViews;
        }
        /// <summary>
        /// Fills in the caller's args with the open maps and the function that raises a view.
        /// </summary>
        private void RetrieveExistingMapInfoEventHandler(FitOnExistingMapMenuParameters args)
        {
            args.BringViewToFront = BringViewToFront;
            args.Views = GetFitOnMapViews();
        }

        /// <summary>
        /// Starts progress and a retrieving-items status for this view.
        /// HandleRefreshedTerritoryDataTreeEvent ends that progress and clears the status.
        /// </summary>
        public void HandleRefreshingTerritoryDataTreeEvent(object e)
        {
            // We need to always select this view to guarantee the proper behavior
            if (this.IsVisible)
            {
                _statusService.SelectView(this);
            }
            _statusService.StartProgressForView(ViewModel,
                true,
                0,
                1,
                false,
                null);
            _statusService.ChangeStatusForView(ViewModel, PresentationProjectResources.RetrievingItemsCaption);
        }

        private void HandleRefreshedTerritoryDataTreeEvent(object e)
        {
            _statusService.EndProgressForView(ViewModel);
            _statusService.ChangeStatusForView(ViewModel, string.Empty);
        }

        /// <summary>
        /// Progress is shown only while the view is visible and the payload has the expected type.
        /// Anything else is ignored.
        /// </summary>
        private void UpdateRecurringOrderBatchOperationStatusProgress(object e)
        {
            var args = e as RecurringOrderBatchUpdateProgressUpdatedEventArgs;
            if (this.IsVisible && args != null)
            {
                _statusService.UpdateProgressForView(this, args.Progress);
            }
        }
        
        #region Map and Recurring Orders View lifetime management

        /// <summary>
        /// Closed items that are not LayoutPanelEx are ignored.
        /// </summary>
        void HandleDockItemClosedEvent(object sender, DockItemClosedEventArgs e)
        {
            LayoutPanelEx panel = e.Item as LayoutPanelEx;
            if (panel == null)
            {
                return;
            }

            // When a Map view closes, we need to unsubscribe from odd event handlers and reset client side state for "fit on exisiting map"
            TerritoryMapGroupView map = panel.Content as TerritoryMapGroupView;
            // A closed map group is detached from NodeOpenedHandler and dropped from OpenMapViews,
            // and its final viewport is published on ViewportChangedEvent.
            if (map != null)
            {
                map.PickListView.NodeOpened -= NodeOpenedHandler;
                map.TerritoryMapView.NodeOpened -= NodeOpenedHandler;
                OpenMapViews.Remove(map);
                ViewModel.DataStore.LocalEventAggregator.GetEvent<ViewportChangedEvent>()
                    .Publish(map.CurrentViewport);
            }

            if (panel.Content is RecurringOrdersView)
            {
                RecurringOrdersPanels.Remove(panel);
            }
        }

        /// <summary>
        /// Get all recurring orders panels that are tied to a Territory.
        /// </summary>
        /// <returns>A list of LayoutPanelEx</returns>
        private List<LayoutPanelEx> GetTerritoryRecurringOrdersPanelsOpened()
        {
            // Only panels scoped to a territory are returned, so the All panel survives a session
            // switch. The list is a copy, safe to close from while iterating.
            return (from p in RecurringOrdersPanels
                    where p.Content is RecurringOrdersView && (p.Content as RecurringOrdersView).ViewModel.Territory != null
                    select p).ToList();
        }

        private void RevertChangesButtonIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The checked state follows the new enabled value. A null value counts as disabled.
            if (e.NewValue != null && (bool)e.NewValue)
            {
                RevertChangesButton.IsChecked = true;
            }
            else
            {
                RevertChangesButton.IsChecked = false;
            }
        }

        private void SaveChangesButtonIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The checked state follows the new enabled value. A null value counts as disabled.
            if (e.NewValue != null && (bool)e.NewValue)
            {
                SaveChangesButton.IsChecked = true;
            }
            else
            {
                SaveChangesButton.IsChecked = false;
            }
        }

        #endregion

        private void HandleRequestMapViewportsEvent(RequestMapViewportsEventPayload payload)
        {
            // Returns one viewport per tracked map, in OpenMapViews order. The loop casts each
            // element to TerritoryMapGroupView, which holds because CreateMapView is the only code
            // shown adding to that collection.
            List<Viewport> viewports = new List<Viewport>();

            foreach (TerritoryMapGroupView mapView in this.OpenMapViews)
            {
                viewports.Add(mapView.CurrentViewport);
            }

            payload.Viewports = viewports;
        }

        /// <summary>
        /// Names of the panels hosted by the strategic planning manifest
        /// </summary>
        protected enum StrategicPlanningManifestPanels
        {
            /// <summary>
            /// The name of each member is the panel name written into layouts and matched by
            /// GetContentForPanel, so renaming a member would stop saved layouts from resolving
            /// that panel.
            /// </summary>
            MapPanel = 0,
            RouteScoreboardPanel = 1,
            TerritoryScoreboardPanel = 2,
            UnassignedsPanel = 3,
            TerritoriesPanel = 4,
        }
    }
}
