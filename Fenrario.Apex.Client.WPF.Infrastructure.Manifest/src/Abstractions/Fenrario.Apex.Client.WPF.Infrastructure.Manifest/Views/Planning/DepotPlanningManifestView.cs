/*
 * Builds the depot planning manifest window for territories. The constructor gives a territory
 * scoreboard, a territory list and a recurring orders view the view model's DataStore, adds save
 * and revert buttons to the main bar, and subscribes to data-store and application events. Those
 * handlers close context menus, drive status progress, fit items on the depot map and report map
 * viewports. The depot map is created only when GetContentForPanel is asked for a panel whose name
 * contains the map panel name; CreateMapView keeps it in _depotMapView and hands its view model to
 * the manifest view model. Layout and map options go through ManifestViewSettings in SaveSettings
 * and come back in RestoreSettings and RestoreMapViewSettings, with unselected depots stored per
 * planning session key.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System.Windows.Threading;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using TabPage = DevExpress.Xpf.Docking.ContentItem;
using TabbedGroup = DevExpress.Xpf.Docking.TabbedGroup;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using Viewport = Fenrario.Base.Spatial.Viewport;
using ManifestViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using PlanningViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Manifest view specialised on Territory. Most behaviour overrides hooks of BaseManifestView:
    /// panel creation and content lookup, layout save and restore, and the building of context
    /// menus.
    /// </summary>
    public class DepotPlanningManifestView : BaseManifestView<Territory>
    {
        /// <summary>
        /// Resolution key that ShowItemInList passes to OpenInNextExplorer for recurring orders in
        /// the UnresolvedFailure state, opened from their parent node in the unrouted tree.
        /// </summary>
        public static readonly string UnroutedResolutionString = "Unrouted";

        /// <summary>
        /// Resolution key that ShowItemInList uses for recurring orders that are
        /// UnresolvedException or Inactive, opened from their parent node in the recurring order
        /// tree.
        /// </summary>
        public static readonly string RecurringOrdersOnTerritoryResolutionString = "RecurringOrdersOnTerritory";

        public static readonly string UnassignedResolutionString = "Unassigned";

        #region [DepotPlanningManifestPanels]

        /// <summary>
        /// Panel identifiers. Their ToString names are the panel names that CreateDefaultPanels
        /// adds and GetContentForPanel matches, and map panels get a numeric suffix from
        /// UpdateMapPanelNames.
        /// </summary>
        protected enum DepotPlanningManifestPanels
        {
            MapPanel,
            RouteScoreboardPanel,
            TerritoryScoreboardPanel,
            RecurringOrdersPanel,
            TerritoriesPanel
        }

        #endregion

        #region Fields

        /// <summary>
        /// Scoreboard injected through the constructor. It shares the manifest DataStore and calls
        /// back into AddDepotAtCoordinate and ShowCoordinateOnMap.
        /// </summary>
        private readonly TerritoryScoreboardView _territoryScoreboardView;
        private readonly RecurringOrdersView _recurringOrdersView;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Territory grid resolved from the container. HandleSelectedTerritoriesChanged forwards
        /// its selection changes to the scoreboard.
        /// </summary>
        private readonly TerritoryListView _territoriesView;
        private readonly IApplicationStatusService _statusService;
        /// <summary>
        /// Most recently created depot map. It is null until CreateMapView runs, and
        /// FitOnCurrentMap and ShowCoordinateOnMap skip their call while it is null.
        /// </summary>
        private DepotMapView _depotMapView;
        /// <summary>
        /// Guards the one-time Initialize call on the territory list in the Loaded handler. WPF can
        /// raise Loaded again each time the view re-enters the visual tree.
        /// </summary>
        private bool _territoriesViewInitialized;

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters here: the scoreboard gets the shared DataStore and its type before
        /// InitializeItemViewModels runs. Each event aggregator subscription made here is removed
        /// again in Close.
        /// </summary>
        public DepotPlanningManifestView(IUnityContainer container, ICustomLogger logger, IEventAggregator eventAggregator, IApplicationStatusService statusService, DepotPlanningManifestViewModel depotPlanningManifestViewModel, ManifestPersistableSettings manifestPersistableSettings, TerritoryScoreboardView territoryScoreboardView)
            : base(container, logger, depotPlanningManifestViewModel, manifestPersistableSettings)
        {
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            // Registers with the status service so the refresh handlers can report progress
            // against this view; Close unregisters it.
            _statusService.RegisterView(this, false);
            // SetAsStatusView is handed to the view model as a callback, so the view model can
            // make this view the status view, which happens only while the view is visible.
            ViewModel.SetActions(SetAsStatusView);
            ViewModel.TitleInfo.Title = PlanningViewResources.DepotPlanningManifestView.DepotPlanningTitle;
            // Canned view configurations are keyed by the depot planning route type's GUID key.
            // The same key is used below for toolbar layouts and in both context menu handlers.
            ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs { Key = RouteType.DepotPlanning.ToGuidKey(), Name = RouteType.DepotPlanning.ToLocalizedString() };

            _territoryScoreboardView = territoryScoreboardView;
            // With the shared DataStore, the scoreboard works on the same data tree and selection
            // manager as the rest of the manifest.
            _territoryScoreboardView.ViewModel.DataStore = ViewModel.DataStore;
            _territoryScoreboardView.ViewModel.Type = TerritoryScoreboardViewModel.ScoreboardType.DepotPlanning;
            // Scoreboard callbacks: AddDepotAtCoordinate opens a depot editor at a coordinate, and
            // ShowCoordinateOnMap toggles a centroid marker on the current depot map.
            _territoryScoreboardView.ViewModel.SetActions(AddDepotAtCoordinate, ShowCoordinateOnMap);
            _territoryScoreboardView.ViewModel.InitializeItemViewModels();

            // Suscribe to events
            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(HandleDataTreeUpdated);
            // These subscriptions go to the DataStore's own LocalEventAggregator, which is
            // separate from the injected application aggregator used for the refresh and progress
            // events.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Subscribe(PreviewRequestFitOnMapEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Subscribe(FitOnCurrentMap);
            // A fit request for a new map goes to the inherited FitOnMapExecute, while
            // RequestFitOnMapEvent above goes to FitOnCurrentMap on the existing depot map.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Subscribe(FitOnMapExecute);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Subscribe(RetrieveExistingMapInfoEventHandler);
            _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Subscribe(HandleRefreshingTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Subscribe(HandleRefreshedTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().Subscribe(UpdateRecurringOrderBatchOperationStatusProgress);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestMapViewportsEvent>().Subscribe(HandleRequestMapViewportsEvent);

            // Save changes button
            SaveChangesButton = new BarCheckItem { Command = ViewModel.SaveChanges, Glyph = ImageTool.BitmapToBitmapSource(ManifestViewResources.RouteManifestView.SaveSOD), Content = PlanningViewResources.PlanningManifestView.SaveChangesCaption, Hint = PlanningViewResources.PlanningManifestView.SaveChangesToolTip, IsVisible = true };
            // Keeps the button's checked state equal to its enabled state, so it shows as pressed
            // whenever the save command can run.
            SaveChangesButton.IsEnabledChanged += SaveChangesButtonIsEnabledChanged;

            // Revert changes button
            RevertChangesButton = new BarCheckItem { Command = ViewModel.RevertChanges, Glyph = ImageTool.BitmapToBitmapSource(ManifestViewResources.RouteManifestView.RevertSOD), Content = PlanningViewResources.PlanningManifestView.RevertChangesCaption, Hint = PlanningViewResources.PlanningManifestView.RevertChangesToolTip, IsVisible = true };
            RevertChangesButton.IsEnabledChanged += RevertChangesButtonIsEnabledChanged;

            //The Territory View
            _territoriesView = Container.Resolve<TerritoryListView>();
            // The list does not auto-select, drag and drop, total, refresh, replace, add or clone
            // here. Its context menu is rebuilt by ExplorerEntityContextMenuOpeningEventHandler.
            _territoriesView.AutoSelectFirstItem = false;
            _territoriesView.EntityGridControl.AllowDragDrop = false;
            _territoriesView.EntityGridControl.ShowDefaultContextMenuItems = true;
            _territoriesView.EntityGridControl.ShowTotalSummary = false;
            _territoriesView.EntityGridControl.EntityContextMenuOpening += ExplorerEntityContextMenuOpeningEventHandler;
            _territoriesView.ToolbarLayoutKey = RouteType.DepotPlanning.ToGuidKey();
            _territoriesView.ShowFitOnMapMenuItem = true;
            // Each selection change in the territory grid pushes the selected items into the
            // scoreboard.
            _territoriesView.SetActions(HandleSelectedTerritoriesChanged);
            // This is an explicit cast, so if the resolved list's view model were not a
            // TerritoryListViewModel, it would throw InvalidCastException.
            TerritoryListViewModel listViewModel = (TerritoryListViewModel)_territoriesView.ViewModel;
            listViewModel.ViewType = TerritoryListViewModel.TerritoryListViewType.DepotPlanning;
            listViewModel.DataStore = depotPlanningManifestViewModel.DataStore;
            listViewModel.AllowExport = true;
            listViewModel.HideAddNewButton = true;
            listViewModel.HideCloneButton = true;
            listViewModel.AllowRefresh = false;
            listViewModel.AllowReplace = false;

            //The Recurring Orders View
            _recurringOrdersView = Container.Resolve<RecurringOrdersView>();
            _recurringOrdersView.ViewModel.TitleInfo.Title = PlanningViewResources.DepotPlanningManifestView.RecurringOrdersCaption;
            _recurringOrdersView.OrdersListView.AutoSelectFirstItem = false;
            _recurringOrdersView.ViewModel.ViewType = RecurringOrdersViewModel.RecurringOrdersViewType.DepotPlanning;
            _recurringOrdersView.ViewModel.DataStore = depotPlanningManifestViewModel.DataStore;
            _recurringOrdersView.ViewModel.HideLinkMapToList = true;
            _recurringOrdersView.ToolbarLayoutKey = RouteType.DepotPlanning.ToGuidKey();
            _recurringOrdersView.ShowFitOnMapMenuItem = true;
            // Turns off the DataStore's automatic refresh on context change.
            // PlanningSessionContextChangedEventHandler, subscribed just below, calls
            // CheckToRefreshTree instead.
            ViewModel.DataStore.RefreshOnContextChanged = false;

            // Subscribe to events
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(PlanningSessionContextChangedEventHandler);

            // The three enterprise layout buttons inherited on the main bar are found by
            // BarItemName and hidden; a button that is not present is skipped.
            var manifestActionsGroup = MainBar.ItemLinks.OfType<BarButtonItemLink>().FirstOrDefault(bi => bi.BarItemName == "SaveEnterpriseLayoutCommandBarButton");
            if (manifestActionsGroup != null) manifestActionsGroup.IsVisible = false;

            var restoreEnterpriseLayout = MainBar.ItemLinks.OfType<BarButtonItemLink>().FirstOrDefault(bi => bi.BarItemName == "RestoreEnterpriseLayoutCommandBarButton");
            if (restoreEnterpriseLayout != null) restoreEnterpriseLayout.IsVisible = false;

            var deleteEnterpriseLayout = MainBar.ItemLinks.OfType<BarButtonItemLink>().FirstOrDefault(bi => bi.BarItemName == "DeleteEnterpriseLayoutCommandBarButton");
            if (deleteEnterpriseLayout != null) deleteEnterpriseLayout.IsVisible = false;

            // The separator, revert and save links are appended after the existing items, so they
            // appear at the end of the main bar in that order.
            MainBar.ItemLinks.Add(new BarItemLinkSeparator());
            MainBar.ItemLinks.Add(RevertChangesButton);
            MainBar.ItemLinks.Add(SaveChangesButton);

            // Territory list initialization waits for Loaded, when IsVisible gives a meaningful
            // answer.
            Loaded += DepotPlanningManifestViewLoaded;

            // Tracks panels that host recurring orders views. HandleDockItemClosedEvent removes
            // closed ones, and Close closes any that remain.
            RecurringOrdersPanels = new ObservableCollection<LayoutPanelEx>();
            DockLayoutManager.DockItemClosed += HandleDockItemClosedEvent;
        }

        /// <summary>
        /// Hides the base property with the concrete type. The as cast yields null if the base view
        /// model is some other type.
        /// </summary>
        public new DepotPlanningManifestViewModel ViewModel
        {
            get { return base.ViewModel as DepotPlanningManifestViewModel; }
            set { base.ViewModel = value; }
        }

        #endregion

        #region Properties
        internal ObservableCollection<IFitOnMapView> OpenMapViews { get; set; }
        internal ObservableCollection<LayoutPanelEx> RecurringOrdersPanels { get; set; }

        public ICommand OpenRecurringOrdersViewCommand { get; set; }

        public ICommand OpenAllRoutesViewCommand { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Having the same view type is not enough when the parameter is a Route, Stop or
        /// StrategicRoutingSession; then the view matches only if that entity equals FilterEntity,
        /// set in Initialize. Other domain entities and non-entity parameters keep the base result.
        /// </summary>
        public override bool CompareViews(Type viewType, object parameter)
        {
            bool isSameView = base.CompareViews(viewType, parameter);
            if (isSameView && parameter is DomainEntity)
            {
                if (parameter is Route)
                    return (parameter as Route) == FilterEntity;

                if (parameter is Stop)
                    return (parameter as Stop) == FilterEntity;

                if (parameter is StrategicRoutingSession)
                    return (parameter as StrategicRoutingSession) == FilterEntity;
            }
            return isSameView;
        }

        /// <summary>
        /// Updates the Map Content Panel names
        /// </summary>
        protected override void UpdateMapPanelNames()
        {
            // Only panels whose content is a TerritoryMapGroupView are renamed, numbered from zero
            // in panel order: two such panels become MapPanel0 and MapPanel1, because the enum
            // concatenates as its name. Other panels keep their names.
            var layoutPanels = GetAllPanels();
            int offset = 0;
            foreach (var layoutPanel in layoutPanels)
            {
                if (layoutPanel.Content is TerritoryMapGroupView)
                {
                    layoutPanel.Name = DepotPlanningManifestPanels.MapPanel + offset.ToString();
                    offset++;
                }
            }
        }

        /// <summary>
        /// Restores the settings
        /// </summary>
        protected override void RestoreSettings()
        {
            // An enterprise layout is used only when restoring enterprise layouts is allowed and
            // one exists. Otherwise the user's depot planning layout string from
            // ManifestViewSettings is restored.
            if (AllowRestoreEnterpriseLayout && HasEnterpriseLayout)
            {
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, null);
            }
            else
            {
                RestoreLayout(ManifestViewSettings.DepotPlannningManifestLayout, null);
            }

            // The scoreboard configuration is applied after the dock layout and before the base
            // restore.
            RestoreScoreboardLayouts();

            base.RestoreSettings();
        }

        /// <summary>
        /// Saves the settings
        /// </summary>
        protected override void SaveSettings()
        {
            // Captures the dock layout XML and the scoreboard configuration, then reads the map
            // options from the current depot map's view model.
            base.ManifestViewSettings.DepotPlannningManifestLayout = base.GetLayoutXML();
            base.ManifestViewSettings.DepotPlanningTerritoryScoreboardConfiguration = _territoryScoreboardView.ViewModel.ScoreboardConfiguration;
            base.ManifestViewSettings.DepotPlanningAssignRequiredOrigin = _depotMapView.ViewModel.AssignRequiredOrigin;
            // The map's path flags are folded into one mode: UseShortestPath true saves
            // ShortestPath, and false saves ServiceLocationGroup. RestoreMapViewSettings turns the
            // mode back into flags.
            base.ManifestViewSettings.DepotPlanningCalculationMode = _depotMapView.ViewModel.UseShortestPath
                ? DepotPlannerCalculationMode.ShortestPath
                : DepotPlannerCalculationMode.ServiceLocationGroup;
            base.ManifestViewSettings.DepotPlanningUnassignedLocationColor = _depotMapView.ViewModel.LocationColor;

            // Nothing is written for a session until one is active and the map reports its depots
            // as populated.
            if (PlanningSessionContext.Current?.Session != null && _depotMapView.ViewModel.DepotsPopulated)
            {
                long currentSessionKey = PlanningSessionContext.Current.Session.DomainInstance.EntityKey;

                // Stores the complement of the selection. With depots 1, 2 and 3 and only 2
                // selected, the saved list is [1, 3]. Except also removes duplicate keys.
                List<long> allCurrentSessionDepots = _depotMapView.ViewModel.TerritoryDepots.Select(d => d.EntityKey).ToList();
                List<long> selectedCurrentSessionDepots = _depotMapView.ViewModel.SelectedItems.OfType<Depot>().Select(d => d.EntityKey).ToList();
                List<long> unSelectedCurrentSesssionDepots = allCurrentSessionDepots.Except(selectedCurrentSessionDepots).ToList();

                // The dictionary is keyed by the session's entity key, so each planning session
                // keeps its own list, and saving again for the same session replaces its entry.
                if (base.ManifestViewSettings.DepotPlanningUnselectedDepots is null)
                {
                    base.ManifestViewSettings.DepotPlanningUnselectedDepots = new Dictionary<long, List<long>>
                    {
                        [currentSessionKey] = unSelectedCurrentSesssionDepots
                    };
                }
                else
                {
                    base.ManifestViewSettings.DepotPlanningUnselectedDepots[currentSessionKey] = unSelectedCurrentSesssionDepots;
                }
            }
            base.SaveSettings();
        }

        /// <summary>
        /// The depot planning layout default is reset and reapplied only when the base reset
        /// succeeds, and the base result is passed through.
        /// </summary>
        protected override bool ResetViewLayoutExecute()
        {
            if (base.ResetViewLayoutExecute())
            {
                ManifestViewSettings.ResetDepotPlanningManifestLayout();

                // Restore original layout
                RestoreLayout(ManifestViewSettings.DepotPlannningManifestLayout, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the default panels within the view
        /// </summary>
        protected override void CreateDefaultPanels()
        {
            // After the base panels, the recurring orders, territories and map panels are added in
            // that order. The map panel's name contains MapPanel, which GetContentForPanel answers
            // with a new depot map.
            base.CreateDefaultPanels();
            AddPanel(DepotPlanningManifestPanels.RecurringOrdersPanel.ToString(), false);
            AddPanel(DepotPlanningManifestPanels.TerritoriesPanel.ToString(), false);
            AddPanel(DepotPlanningManifestPanels.MapPanel.ToString(), false);
        }

        /// <summary>
        /// Resolves the content for the passed panel name
        /// </summary>
        /// <param name="name">Name of the panel</param>
        protected override object GetContentForPanel(string name)
        {
            // Contains rather than equality lets numbered names such as MapPanel0 from
            // UpdateMapPanelNames resolve to a map too. Each such lookup creates a new map and
            // replaces _depotMapView.
            if (name.Contains(DepotPlanningManifestPanels.MapPanel.ToString()))
            {
                return CreateMapView();
            }
            // The remaining panels return the single instances built in the constructor, so asking
            // again yields the same view object.
            if (name == DepotPlanningManifestPanels.TerritoryScoreboardPanel.ToString())
            {
                return _territoryScoreboardView;
            }
            if (name == DepotPlanningManifestPanels.RecurringOrdersPanel.ToString())
            {
                return _recurringOrdersView;
            }
            if (name == DepotPlanningManifestPanels.TerritoriesPanel.ToString())
            {
                return _territoriesView;
            }

            return base.GetContentForPanel(name);
        }

        /// <summary>
        /// Ignores menus for other manifests by comparing the payload key with the depot planning
        /// GUID key. It then swaps the base Fit item for one bound to the current depot map and
        /// adds extra entries for a single selected item.
        /// </summary>
        protected override void MapEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            if (payload.Key != RouteType.DepotPlanning.ToGuidKey())
                return;

            base.MapEntityContextMenuOpeningEventHandler(payload);

            // Only the first FitItem found is replaced. The new item's command runs
            // FitOnCurrentMap with the payload's domain entities.
            var domainItems = payload.MenuItems.OfType<ContextMenuItem>().Where(i => i.Identifier == "FitItem");
            if (domainItems.Any())
            {
                payload.MenuItems.Remove(domainItems.First());

                DelegateCommandEx<IEnumerable<DomainEntity>> fitContextMenuCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(FitOnCurrentMap, Logger, true);
                var fitMenuItem = new ContextMenuItem("FitItem", ManifestViewResources.BaseManifestView.FitCaption, null, fitContextMenuCommand, false, payload.Items.OfType<DomainEntity>());
                payload.MenuItems.Add(fitMenuItem);
            }

            // Extra entries apply only when exactly one item is selected. An UnassignedOrderGroup
            // offers editing of its Location, and a RecurringOrder or ServiceableStop gets a
            // Geocode submenu whose commands come from the depot map view model.
            if (payload.Items.Count == 1)
            {
                var item = payload.Items[0];
                if (item is UnassignedOrderGroup)
                {
                    var item1 = item as UnassignedOrderGroup;
                    // EditLocation opens an editor only for a Depot or a ServiceLocation; other
                    // location types do nothing.
                    var editLocation = new DelegateCommandEx<Location>(EditLocation, Logger, false);
                    var editLocationItem = new ContextMenuItem("EditLocation", ManifestViewResources.RouteManifestView.EditLocationCaption, null, editLocation, false, item1.Location);

                    payload.MenuItems.Add(editLocationItem);
                }

                if (item is RecurringOrder || item is ServiceableStop)
                {
                    List<IContextMenuItem> geocodeItems = new List<IContextMenuItem>();
                    var temporaryGeocodeItem = new ContextMenuItem("TemporaryGeocode", ManifestViewResources.RouteManifestView.TemporaryGeocodeSubMenuCaption, ManifestViewResources.RouteManifestView.TemporaryGeocodeTooltip, _depotMapView.ViewModel.StartTemporaryGeocodingCommand, false, item);
                    geocodeItems.Add(temporaryGeocodeItem);
                    var permanentGeocodeItem = new ContextMenuItem("PermanentGeocode", ManifestViewResources.RouteManifestView.PermanentGeocodeCaption, ManifestViewResources.RouteManifestView.PermanentGeocodeTooltip, _depotMapView.ViewModel.StartPermanentGeocodingCommand, false, item);
                    geocodeItems.Add(permanentGeocodeItem);

                    var geocodeContextSubMenu = new ContextMenuItem("Geocode", ManifestViewResources.RouteManifestView.GeocodeCaption, geocodeItems);
                    // The submenu starts a new group, which sets it apart from the entries above
                    // it.
                    geocodeContextSubMenu.StartsNewGroup = true;
                    payload.MenuItems.Add(geocodeContextSubMenu);
                }
            }
        }

        /// <summary>
        /// Called when the context menu is opening
        /// </summary>
        protected override void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            // After the base builds its entries, the menu is rebuilt from a fixed list.
            // Territories get Edit, Replace and Delete, then Assign IDs, Update Previous
            // Information, Create Cells and Export; recurring orders get Edit, Clone, Replace,
            // Delete and Export. Entries the base did not supply are skipped, and payloads with
            // neither type keep the base menu.
            if (payload.Key != RouteType.DepotPlanning.ToGuidKey())
                return;

            base.ExplorerEntityContextMenuOpeningEventHandler(payload);

            if (payload.Items.OfType<Territory>().Any())
            {
                var mi1 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "EditTerritories");
                var mi2 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "DeleteTerritories");
                var mi3 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "ReplaceTerritories");
                var mi4 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "AssignIDs");
                var mi5 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "UpdatePreviousInformation");
                var mi6 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "CreateCellsFromTerritories");
                var mi7 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "Export");

                // Clear has to come after the lookups, because the saved references are what get
                // added back; anything else the base added is dropped here.
                payload.MenuItems.Clear();

                // Edit
                if (mi1 != null)
                {
                    mi1.StartsNewGroup = false;
                    payload.MenuItems.Add(mi1);
                }

                if (mi3 != null)
                {
                    mi3.StartsNewGroup = false;
                    payload.MenuItems.Add(mi3);
                }

                if (mi2 != null)
                {
                    mi2.StartsNewGroup = false;
                    payload.MenuItems.Add(mi2);
                }

                // IDs
                if (mi4 != null)
                {
                    // Assign IDs opens a second group. The edit entries have their group flag
                    // cleared so that no separator falls among them.
                    mi4.StartsNewGroup = true;
                    payload.MenuItems.Add(mi4);
                }

                if (mi5 != null)
                {
                    mi5.StartsNewGroup = false;
                    payload.MenuItems.Add(mi5);
                }

                if (mi6 != null)
                {
                    mi6.StartsNewGroup = false;
                    payload.MenuItems.Add(mi6);
                }

                if (mi7 != null)
                {
                    // Export keeps whatever group flag the base gave it.
                    payload.MenuItems.Add(mi7);
                }
            }
            else if (payload.Items.OfType<RecurringOrder>().Any())
            {
                var mi1 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "EditEntities");
                var mi2 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "CloneEntities");
                var mi3 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "ReplaceEntities");
                var mi4 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "DeleteEntities");
                var mi5 = payload.MenuItems.FirstOrDefault(mi => mi.Identifier == "Export");

                payload.MenuItems.Clear();

                if (mi1 != null)
                    payload.MenuItems.Add(mi1); // Edit

                if (mi2 != null) // Clone
                {
                    payload.MenuItems.Add(mi2);
                }

                if (mi3 != null)
                {
                    payload.MenuItems.Add(mi3);
                }

                if (mi4 != null)
                {
                    payload.MenuItems.Add(mi4);
                }

                if (mi5 != null) // Export
                {
                    payload.MenuItems.Add(mi5);
                }
            }

            // Any non-empty selection gets a trailing Fit submenu built from GetFitOnMapViews,
            // which lists only the current depot map.
            if (payload.Items.Count > 0)
            {
                var fitItem = FitOnExistingMapMenuFactory.BuildContextMenu(new FitOnExistingMapMenuParameters(GetFitOnMapViews(), payload.Items.OfType<DomainEntity>()) { BringViewToFront = BringViewToFront });
                fitItem.StartsNewGroup = true;
                payload.MenuItems.Add(fitItem);
            }
        }

        /// <summary>
        /// Stores the filter entity that CompareViews compares against. If
        /// CheckToRefreshTree(false) returns false, HandleDataTreeUpdated is called directly so
        /// that the post-update handling still runs.
        /// </summary>
        public override void Initialize(object parameter)
        {
            FilterEntity = parameter as DomainEntity;
            if (!ViewModel.DataStore.CheckToRefreshTree(false))
            {
                HandleDataTreeUpdated(null);
            }
        }

        /// <summary>
        /// Teardown mirrors the constructor. The status registration, every aggregator subscription
        /// and the dock closed handler are removed, and the scoreboard, list and recurring orders
        /// views are closed before the base close.
        /// </summary>
        public override void Close()
        {
            _statusService.UnregisterView(this);

            //Unsubscribe from events
            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(HandleDataTreeUpdated);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Unsubscribe(PreviewRequestFitOnMapEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Unsubscribe(FitOnCurrentMap);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Unsubscribe(FitOnMapExecute);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RetrieveExistingMapInfoEvent>().Unsubscribe(RetrieveExistingMapInfoEventHandler);
            _territoryScoreboardView.Close();
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(PlanningSessionContextChangedEventHandler);
            _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Unsubscribe(HandleRefreshingTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Unsubscribe(HandleRefreshedTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().Unsubscribe(UpdateRecurringOrderBatchOperationStatusProgress);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestMapViewportsEvent>().Unsubscribe(HandleRequestMapViewportsEvent);

            _territoriesView.Close();
            _recurringOrdersView.Close();
            // ToList iterates over a copy, so the loop is unaffected if closing a panel removes it
            // from RecurringOrdersPanels through HandleDockItemClosedEvent, which is still
            // subscribed at this point.
            foreach (var item in RecurringOrdersPanels.ToList())
            {
                CloseRecurringOrdersPanel(item);
            }

            // Closes every depot map still hosted in a panel, not only the one held in
            // _depotMapView.
            foreach (var layoutPanel in GetAllPanels().Select(p => p.Content).OfType<DepotMapView>())
            {
                layoutPanel.Close();
            }

            DockLayoutManager.DockItemClosed -= HandleDockItemClosedEvent;

            base.Close();
        }

        /// <summary>
        /// Does nothing until a depot map has been created.
        /// </summary>
        public void FitOnCurrentMap(IEnumerable<DomainEntity> items)
        {
            _depotMapView?.FitOnMap(items);
        }

        /// <summary>
        /// Chooses where to reveal an entity. Unrouted recurring orders are selected in the
        /// recurring orders panel, and failed, exception or inactive ones open their parent tree
        /// node in the next explorer with a resolution key. Territories are selected in the
        /// territory list, and stops or routes open their parent node. Recurring orders in other
        /// states are ignored.
        /// </summary>
        protected override void ShowItemInList(DomainEntity item)
        {
            if (item is RecurringOrder && ((item as RecurringOrder).State == OrderState.Unrouted))
            {
                BringViewToFront(_recurringOrdersView);

                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
            }
            else if (item is RecurringOrder && (item as RecurringOrder).State == OrderState.UnresolvedFailure)
            {
                // The parent node, not the order's own node, is opened, and the unrouted
                // resolution key chooses the explorer content.
                var dataTreeNode = ViewModel.DataStore.FindNodeForItemFromUnroutedTree(item).Parent;
                OpenInNextExplorer(dataTreeNode, UnroutedResolutionString);

                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
            }
            else if (item is RecurringOrder)
            {
                if (((item as RecurringOrder).State == OrderState.UnresolvedException)
                    || ((item as RecurringOrder).State == OrderState.Inactive))
                {
                    var dataTreeNode = ViewModel.DataStore.FindNodeForItemFromRecurringOrderTree(item).Parent;
                    OpenInNextExplorer(dataTreeNode, RecurringOrdersOnTerritoryResolutionString);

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
                // A stop or route with no node in the data tree is left alone.
                var dataTreeNode = ViewModel.DataStore.FindNodeForItem(item);
                if (dataTreeNode != null)
                {
                    var parentNode = dataTreeNode.Parent;
                    OpenInNextExplorer(parentNode, null);
                    // Selection runs through ThreadHelper.RunOnUI at DispatcherPriority.Send, the
                    // highest dispatcher priority, after the explorer has been asked to open.
                    ThreadHelper.RunOnUI(DispatcherPriority.Send, () => ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item }));
                }
            }
        }

        /// <summary>
        /// One-week sessions use the one-week territory explorer. Other cycle lengths, or no
        /// session, fall back to the base resolution string.
        /// </summary>
        protected override string GetDefaultDetailViewResolutionString()
        {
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
        /// Asks for confirmation first. On Yes, it calls the base reset directly, skipping this
        /// class's override and its user layout reset, and then applies the enterprise layout.
        /// </summary>
        protected override void RestoreEnterpriseLayoutCommandExecute()
        {
            var result = UserMessageService.AskQuestion(Infrastructure.Manifest.Resources.ProjectResources.RestoreEnterpriseLayoutMessage,
                                                        Infrastructure.Manifest.Resources.ProjectResources.RestoreEnterpriseLayoutCaption,
                                                        MessageBoxButton.YesNo, null, null, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                base.ResetViewLayoutExecute();

                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, null);
            }
        }

        #endregion
        #region Event Handlers
        /// <summary>
        /// Resolves the context menu handler from the container and closes any open menu whenever
        /// the data tree changes; the payload is not used.
        /// </summary>
        protected virtual void HandleDataTreeUpdated(object o)
        {
            var handler = Container.Resolve<IContextMenuHandler>();
            if (handler != null)
                handler.CloseContextMenu();
        }

        /// <summary>
        /// Virtual hook with no behaviour at this level; a subclass can react here before a
        /// fit-on-map request.
        /// </summary>
        protected virtual void PreviewRequestFitOnMapEventHandler(object o)
        {
        }


        #endregion

        #region Non-visual members
        /// <summary>
        /// Created in the constructor. Their IsEnabledChanged handlers keep the checked state equal
        /// to the enabled state.
        /// </summary>
        protected DevExpress.Xpf.Bars.BarCheckItem SaveChangesButton { get; set; }
        protected DevExpress.Xpf.Bars.BarCheckItem RevertChangesButton { get; set; }
        #endregion

        #region Helper methods
        /// <summary>
        /// Refreshes the scoreboard titles before populating the scoreboard from the saved depot
        /// planning configuration.
        /// </summary>
        protected void RestoreScoreboardLayouts()
        {
            _territoryScoreboardView.ViewModel.RefreshTitles();
            _territoryScoreboardView.Populate(ManifestViewSettings.DepotPlanningTerritoryScoreboardConfiguration);
        }

        /// <summary>
        /// Generic, so the container resolves the editor for the concrete location type. The editor
        /// opens in Edit mode on a one-item collection and is shown through RegionTool.
        /// </summary>
        private void ShowEditLocationView<T>(T location) where T : Location
        {
            IEntityEditorView<T> editor = Container.Resolve<IEntityEditorView<T>>();
            editor.ViewModel.EditorMode = EntityEditorMode.Edit;
            editor.ViewModel.Populate(new ObservableCollection<T> { location });
            RegionTool.AddView(editor);
        }

        private void EditLocation(Location location)
        {
            // The type pattern picks the concrete type, so T is inferred as Depot or
            // ServiceLocation; any other location matches no case and opens nothing.
            switch (location)
            {
                // Editing Locations
                case Depot depot:
                    ShowEditLocationView(depot);
                    break;

                case ServiceLocation serviceLocation:
                    ShowEditLocationView(serviceLocation);
                    break;
            }
        }

        /// <summary>
        /// Stands in for the DataStore's own refresh on context change, which the constructor
        /// turned off.
        /// </summary>
        private void PlanningSessionContextChangedEventHandler(object o)
        {
            ViewModel.DataStore.CheckToRefreshTree(false);
        }

        /// <summary>
        /// Opens a create-single depot editor prefilled with the spatial coordinate, converted into
        /// the core model Coordinate. RegionContextOverride on the data service is cleared after
        /// the view is added.
        /// </summary>
        private void AddDepotAtCoordinate(Coordinate coordinate)
        {
            IEntityEditorView<Depot> view = Container.Resolve<IEntityEditorView<Depot>>();
            view.ViewModel.EntityDataService = Container.Resolve<IEntityDataService<Depot>>();
            view.ViewModel.EditorMode = EntityEditorMode.CreateSingle;
            view.ViewModel.Populate(new ObservableCollection<Depot>
            {
                new Depot
                {
                    Coordinate = new Fenrario.Apex.Client.Common.Core.Models.Coordinate(coordinate.Latitude, coordinate.Longitude)
                }
            });
            RegionTool.AddView(view);
            view.ViewModel.EntityDataService.RegionContextOverride = null;
        }

        private void ShowCoordinateOnMap(Coordinate coordinate, bool show)
        {
            _depotMapView?.ViewModel.ShowCentroidCoordinateOnMap(coordinate, show);
        }

        /// <summary>
        /// Each call resolves a new DepotMapView, makes it the current map, restores its saved
        /// options and points ViewModel.DepotMapViewModel at it. The manifest view model therefore
        /// acts on the newest map.
        /// </summary>
        private DepotMapView CreateMapView()
        {
            _depotMapView = Container.Resolve<DepotMapView>();
            _depotMapView.BaseMapView.ManifestKey = RouteType.DepotPlanning.ToGuidKey();
            _depotMapView.ViewModel.UpdateTitle(PlanningViewResources.DepotPlanningManifestView.MapCaption);
            // The map's commands call back into the manifest view model: add a depot, create or
            // cancel creating territories by depot, unassign recurring orders, and the matching
            // can-execute checks.
            _depotMapView.ViewModel.SetActions(AddDepotAtCoordinate, ViewModel.CreateTerritoriesByDepot, ViewModel.CancelCreateTerritoriesByDepot, ViewModel.UnassignRecurringOrdersExecute,
                ViewModel.CanCreateTerritoriesByDepot, ViewModel.CanCancelCreateTerritoriesByDepot, ViewModel.CanUnassignRecurringOrdersExecute);
            RestoreMapViewSettings();
            ViewModel.DepotMapViewModel = _depotMapView.ViewModel;
            return _depotMapView;
        }

        private DepotMapView CreateMapPanel()
        {
            var panel = new LayoutPanelEx();
            panel.Name = DepotPlanningManifestPanels.MapPanel.ToString();
            panel.AllowHide = false;

            var layoutPanel = panel;
            var mapView = CreateMapView();
            AddContentToPanel(layoutPanel, mapView); // Add control to panel

            var floatGroup = new FloatGroup { FloatSize = new Size(600, 500) }; // Add panel to floating group
            floatGroup.FloatLocation = CheckFloatGroupRestoreBounds(floatGroup);
            floatGroup.Add(layoutPanel);
            DockLayoutManager.FloatGroups.Add(floatGroup); // Add floating group to layout manager

            return mapView;
        }

        private void CloseRecurringOrdersPanel(LayoutPanelEx panel)
        {
            DockLayoutManager.DockController.Close(panel);
        }

        private void AddHeaderHelpButton(LayoutPanelEx layoutPanel)
        {
            var helpButton = VisualTreeTool.FindVisualChild<HeaderHelpButton>(layoutPanel.ControlBoxContent as DependencyObject);

            if (helpButton == null)
            {
                helpButton = new HeaderHelpButton { ToolTip = ProjectResources.ShowHelpForThisPanel };
                var controlBoxContent = layoutPanel.ControlBoxContent as UIElement;
                if (controlBoxContent != null)
                {
                    System.Windows.Controls.StackPanel s = controlBoxContent as System.Windows.Controls.StackPanel;
                    if (s == null)
                    {
                        s = new System.Windows.Controls.StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal };
                        layoutPanel.ControlBoxContent = s;
                        s.Children.Add(controlBoxContent);
                    }
                    s.Children.Add(helpButton);
                }
                else
                {
                    layoutPanel.ControlBoxContent = helpButton;
                }
            }

            helpButton.SetBinding(HeaderHelpButton.AssociatedContentViewProperty, new System.Windows.Data.Binding { Source = layoutPanel, Path = new PropertyPath("Content") });
        }

        /// <summary>
        /// On each load, it initializes the territory list once if visible, sets the scoreboard
        /// configuration identifier, recalculates the scoreboard summary, and marks the strategic
        /// routing session type as current on the status service.
        /// </summary>
        private void DepotPlanningManifestViewLoaded(object sender, RoutedEventArgs e)
        {
            if (IsVisible && !_territoriesViewInitialized)
            {
                _territoriesView.Initialize(null);
                _territoriesViewInitialized = true;
            }

            if (_territoryScoreboardView.ViewModel.ScoreboardConfiguration != null)
            {
                _territoryScoreboardView.ViewModel.ScoreboardConfiguration.Identifier = "StrategicTerritoryScoreboard";
            }

            _territoryScoreboardView.ViewModel.RecalculateSummary();

            if (_statusService?.ViewModel != null)
            {
                _statusService.ViewModel.CurrentSessionType = typeof(StrategicRoutingSession);
            }
        }

        /// <summary>
        /// Offers only the current depot map for fitting. The list holds that single entry, which
        /// is null if no map has been created yet.
        /// </summary>
        private IList<IFitOnMapView> GetFitOnMapViews()
        {
            return new List<IFitOnMapView>() { _depotMapView };
        }

        /// <summary>
        /// Answers the request by filling in the args object, giving it the views to fit on and the
        /// action that brings a view to front.
        /// </summary>
        private void RetrieveExistingMapInfoEventHandler(FitOnExistingMapMenuParameters args)
        {
            args.BringViewToFront = BringViewToFront;
            args.Views = GetFitOnMapViews();
        }

        /// <summary>
        /// Makes this view the status view if it is visible, then starts progress for the view
        /// model with the retrieving caption. HandleRefreshedTerritoryDataTreeEvent ends the
        /// progress.
        /// </summary>
        public void HandleRefreshingTerritoryDataTreeEvent(object e)
        {
            SetAsStatusView();
            _statusService.StartProgressForView(ViewModel, true, 0, 1, false, null);
            _statusService.ChangeStatusForView(ViewModel, Infrastructure.Presentation.Resources.ProjectResources.RetrievingItemsCaption);
        }

        private void HandleRefreshedTerritoryDataTreeEvent(object e)
        {
            // Ends the progress started by the refreshing handler and clears the status text.
            _statusService.EndProgressForView(ViewModel);
            _statusService.ChangeStatusForView(ViewModel, string.Empty);
        }

        /// <summary>
        /// A hidden view never takes over the status display.
        /// </summary>
        private void SetAsStatusView()
        {
            if (IsVisible)
            {
                _statusService.SelectView(this);
            }
        }

        /// <summary>
        /// Progress is passed on only while the view is visible and only for payloads of the
        /// expected args type; anything else is ignored.
        /// </summary>
        private void UpdateRecurringOrderBatchOperationStatusProgress(object e)
        {
            if (!IsVisible || !(e is RecurringOrderBatchUpdateProgressUpdatedEventArgs args))
            {
                return;
            }

            _statusService.UpdateProgressForView(this, args.Progress);
        }

        /// <summary>
        /// Stops tracking a recurring orders panel once it is closed. Other dock items, and panels
        /// that are not LayoutPanelEx, are ignored.
        /// </summary>
        private void HandleDockItemClosedEvent(object sender, DockItemClosedEventArgs e)
        {
            var layoutPanel = e.Item as LayoutPanelEx;
            if (layoutPanel == null)
            {
                return;
            }

            if (layoutPanel.Content is RecurringOrdersView)
            {
                RecurringOrdersPanels.Remove(layoutPanel);
            }
        }

        /// <summary>
        /// Copies IsEnabled into IsChecked: true when the new value is true, and false when it is
        /// false or null.
        /// </summary>
        private void RevertChangesButtonIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null && (bool)e.NewValue)
                RevertChangesButton.IsChecked = true;
            else
                RevertChangesButton.IsChecked = false;
        }

        private void SaveChangesButtonIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null && (bool)e.NewValue)
                SaveChangesButton.IsChecked = true;
            else
                SaveChangesButton.IsChecked = false;
        }

        /// <summary>
        /// Answers with a one-item list holding the current depot map's viewport.
        /// </summary>
        private void HandleRequestMapViewportsEvent(RequestMapViewportsEventPayload payload)
        {
            var viewports = new List<Viewport>() { _depotMapView.CurrentViewport };
            payload.Viewports = viewports;
        }

        /// <summary>
        /// Passes the territory grid's current selection to the scoreboard so its summary follows
        /// the list.
        /// </summary>
        private void HandleSelectedTerritoriesChanged()
        {
            _territoryScoreboardView.ViewModel.SetSelectedItems(_territoriesView.ViewModel.SelectedItems);
        }

        /// <summary>
        /// Applies the saved options to the current map. Mode ShortestPath or All sets
        /// UseShortestPath, and only ServiceLocationGroup sets UseXYPath, so All leaves UseXYPath
        /// false. A null colour keeps the map's current colour, and unselected depots apply only
        /// when the active session has a saved entry.
        /// </summary>
        private void RestoreMapViewSettings()
        {
            _depotMapView.ViewModel.AssignRequiredOrigin = ManifestViewSettings.DepotPlanningAssignRequiredOrigin;
            _depotMapView.ViewModel.UseShortestPath = (ManifestViewSettings.DepotPlanningCalculationMode == DepotPlannerCalculationMode.ShortestPath) || (ManifestViewSettings.DepotPlanningCalculationMode == DepotPlannerCalculationMode.All);
            _depotMapView.ViewModel.UseXYPath = ManifestViewSettings.DepotPlanningCalculationMode == DepotPlannerCalculationMode.ServiceLocationGroup;
            if (ManifestViewSettings.DepotPlanningUnassignedLocationColor != null)
            {
                _depotMapView.ViewModel.LocationColor = ManifestViewSettings.DepotPlanningUnassignedLocationColor;
            }
            if (ManifestViewSettings.DepotPlanningUnselectedDepots != null)
            {
                if ((PlanningSessionContext.Current?.Session != null) && ManifestViewSettings.DepotPlanningUnselectedDepots.ContainsKey(PlanningSessionContext.Current.Session.DomainInstance.EntityKey))
                {
                    long currentSessionKey = PlanningSessionContext.Current.Session.DomainInstance.EntityKey;
                    List<long> unselectedDepots = ManifestViewSettings.DepotPlanningUnselectedDepots[currentSessionKey];
                    _depotMapView.ViewModel.DepotsToStartUnselected = unselectedDepots;
                }
            }
        }
        #endregion
    }
}
