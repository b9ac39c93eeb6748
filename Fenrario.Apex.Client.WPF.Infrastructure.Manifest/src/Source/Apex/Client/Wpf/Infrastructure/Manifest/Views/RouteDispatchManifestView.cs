/*
 * Hosts the dispatch stage of the route manifest: a docked set of panels showing released routes,
 * unassigned order groups, route exceptions, a route timeline and route notes, alongside the map
 * views and scoreboard inherited from RouteManifestView. The constructor resolves each child view
 * from the Unity container and points it at the one ViewModel.DataStore, so retrieval, selection
 * and the data tree are shared across panels. Settings are restored and saved through
 * ManifestViewSettings under dispatch-specific keys. A manifest refresh event only sets a flag,
 * which the next data tree update uses to fit the first open route map once. Context menu
 * additions send exceptions to the map, or a single route's exceptions and notes to their list
 * panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Models;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using System.Collections;
using System.Windows;
using System.Windows.Data;
using SDKExceptionEnumerable = System.Collections.Generic.IEnumerable<Fenrario.Apex.Client.Common.Core.Models.ResourceException>;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Relies on members inherited from RouteManifestView, such as OpenMapViews, RestoreLayout,
    /// BringViewToFront and ManifestViewSettings, and adds the five dispatch panels on top of the
    /// base panels.
    /// </summary>
    public class RouteDispatchManifestView : RouteManifestView
    {
        #region Types

        /// <summary>
        /// Member names become panel names through ToString in CreateDefaultPanels and are matched
        /// back in GetContentForPanel, so renaming a member changes the key both methods compare.
        /// </summary>
        protected enum DispatchPanels
        {
            DispatchRoutesPanel,
            RouteExceptionsPanel,
            UnassignedsPanel,
            RouteNotesPanel,
            RouteTimelinePanel
        }

        #endregion

        #region Fields

        /// <summary>
        /// Shows the Dispatch RouteSet node; its DisplayedNode is reassigned on every data tree
        /// update.
        /// </summary>
        private readonly ExplorerView<RouteSet> _dispatchRoutesView;
        private readonly UnassignedsView _unassignedsView;
        private readonly RouteExceptionsView _routeExceptionsView;
        private readonly RouteTimelineView _routeTimelineView;
        private readonly RouteNotesView _routeNotesView;
        private readonly ICustomLogger _customLogger;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Set by ManifestRefreshEventHandler and cleared only once a RouteMapView has been found
        /// and fitted, so the request survives updates that arrive while no route map is open.
        /// </summary>
        private bool _fitOnNextUpdate;
        /// <summary>
        /// Lets the drop command reuse the "MoveToDispatch" context-menu item's CanExecute and
        /// Execute rather than duplicating that logic.
        /// </summary>
        private readonly RouteContextMenuActions _routeContextMenuActions;
        /// <summary>
        /// Created once in the constructor and shared by every "ShowExceptionsOnMap" menu item
        /// built in ExplorerEntityContextMenuOpeningEventHandler.
        /// </summary>
        private System.Windows.Input.ICommand _showRouteExceptions;
        #endregion

        #region Properties

        /// <summary>
        /// Applied to every restored explorer view in SetRestoredPanelToolbarKeys; the dispatch
        /// routes explorer itself is given the Dispatch guid key in the constructor instead.
        /// </summary>
        protected override Guid RouteExplorerToolbarGuid { get; } = new Guid("b7f85525-d50c-4549-a97b-d824c9a346d9");

        protected override RouteType SubsetRouteType => RouteType.Dispatch;

        #endregion

        #region Constructors

        public RouteDispatchManifestView(IUnityContainer container, ICustomLogger logger,
            IEventAggregator eventAggregator, RouteDispatchManifestViewModel routeDispatchManifestViewModel,
            ManifestPersistableSettings manifestPersistableSettings, RouteScoreboardView routeScoreboardView)
            : base(container, logger, routeDispatchManifestViewModel, manifestPersistableSettings, routeScoreboardView)
        {
            _customLogger = logger;
            // GetType returns the runtime type, so a subclass logs under its own name.
            _customLogger.SetLoggerName(GetType());
            _eventAggregator = eventAggregator;
            _routeContextMenuActions = Container.Resolve<RouteContextMenuActions>();
            ViewModel.TitleInfo.Title = Views.Resources.RouteDispatchManifestView.DispatchTitle;

            // The same args object is handed to the routes explorer below, so both use the
            // Dispatch guid key and localized name.
            ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs
            {
                Key = RouteType.Dispatch.ToGuidKey(),
                Name = RouteType.Dispatch.ToLocalizedString()
            };

            // Scoreboard naming waits for Loaded, and the handler skips it while
            // ScoreboardConfiguration is null.
            Loaded += RouteDispatchManifestView_Loaded;

            // Routes dropped onto the dispatch explorer go through this command, which defers to
            // the MoveToDispatch context action.
            var dropCommand = new DelegateCommandEx<object>(MoveToDispatchExecute, MoveToDispatchCanExecute, logger);

            _dispatchRoutesView = Container.Resolve<ExplorerView<RouteSet>>();
            _dispatchRoutesView.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            _dispatchRoutesView.ViewModel.DataStore = ViewModel.DataStore;
            _dispatchRoutesView.ViewModel.TitleOverride = Views.Resources.RouteDispatchManifestView.DispatchRoutesCaption;
            _dispatchRoutesView.OpenInPlace = false;
            // The timeline view uses the same handler, so opening a node from either panel follows
            // the same inherited path.
            _dispatchRoutesView.NodeOpened += NodeOpenedHandler;
            _dispatchRoutesView.DropCommand = dropCommand;
            _dispatchRoutesView.ToolbarLayoutKey = RouteType.Dispatch.ToGuidKey();

            _unassignedsView = Container.Resolve<UnassignedsView>();
            _unassignedsView.UnassignedsListView.AutoSelectFirstItem = false;
            _unassignedsView.ViewModel.ShowStartDateFilter = true;
            // If the list view model is another type, the cast yields null and batch retrieval is
            // left as it was.
            var viewModel = _unassignedsView.ViewModel.ListViewModel as UnassignedOrderGroupMasterDetailListViewModel;
            if (viewModel != null)
            {
                viewModel.ForceBatchRetrieval = true;
            }
            _unassignedsView.ViewModel.DataStore = routeDispatchManifestViewModel.DataStore;
            // Limits the unassigneds list to groups whose session is open or that have no session.
            _unassignedsView.ViewModel.ListViewModel.LocalContextExpression =
                GetUnassignedsForSessionExpression();

            _routeExceptionsView = Container.Resolve<RouteExceptionsView>();
            _routeExceptionsView.ViewModel.DataStore = ViewModel.DataStore;
            _routeExceptionsView.ViewModel.DefaultToAllExceptions = true;
            // Forwards UnacknowledgedOnly changes to the open maps; the subscription is removed in
            // Close.
            _routeExceptionsView.ViewModel.PropertyChanged += RouteExceptionsViewModelPropertyChanged;

            _routeTimelineView = Container.Resolve<RouteTimelineView>();
            (_routeTimelineView.ViewModel as RouteTimelineViewModel).DataStore = ViewModel.DataStore;
            _routeTimelineView.NodeOpened += NodeOpenedHandler;

            _routeNotesView = Container.Resolve<RouteNotesView>();
            _routeNotesView.ViewModel.DataStore = ViewModel.DataStore;
            _routeNotesView.ViewModel.DefaultToAllNotes = true;

            // Registers the unassigneds list with the shared SelectionManager; Close makes the
            // matching Unregister call.
            ViewModel.DataStore.SelectionManager.Register(_unassignedsView.ViewModel);

            // Replaces any earlier retrieval filter, so only routes in the Released phase are
            // fetched into the shared store.
            ViewModel.DataStore.RetrievalExpressions = new List<SimpleExpressionBase>
            {
                RoutePhase.Released.GetEqualToExpression()
            };

            // Insert at position 2 expects at least two links to already be on MainBar.
            MainBar.ItemLinks.Insert(2, RecalculateButton);

            var autoRefreshButton = CreateAutoRefreshToolbarItem();
            autoRefreshButton.Alignment = BarItemAlignment.Far;
            MainBar.ItemLinks.Add(autoRefreshButton);

            // Subscribes on the data store's local aggregator, so only refreshes of this
            // manifest's store arm the map fit.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<ManifestRefreshEvent>()
                .Subscribe(ManifestRefreshEventHandler);

            _showRouteExceptions =  new DelegateCommandEx<SDKExceptionEnumerable>(
                ShowRouteExceptionsExecute, ShowRouteExceptionsCanExecute, false);

            // Subscribes on the application-wide aggregator, so map option changes raised anywhere
            // reach this view's maps.
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedHandler);
        }

        #endregion

        #region Methods

        #region Overrides and Framework Handlers

        /// <summary>
        /// An enterprise layout wins only when restoring it is allowed and one exists; otherwise
        /// the user's saved dispatch layout is used. Dispatch-specific values are applied before
        /// base.RestoreSettings runs.
        /// </summary>
        protected override void RestoreSettings()
        {
            if (AllowRestoreEnterpriseLayout && HasEnterpriseLayout)
            {
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, _dispatchRoutesView);
            }
            else
            {
                RestoreLayout(ManifestViewSettings.RouteDispatchManifestLayout, _dispatchRoutesView);
            }

            RestoreScoreboardLayout(ManifestViewSettings.RouteDispatchScoreboardConfiguration);

            ((RouteDispatchManifestViewModel) ViewModel).AutoRefreshInterval =
                ManifestViewSettings.DispatchingAutoRefreshInterval;
            ((RouteDispatchManifestViewModel) ViewModel).FitMapOnRefresh =
                ManifestViewSettings.DispatchingFitMapOnRefresh;
            // With no saved relative date, the unassigneds list starts from the beginning of last
            // week.
            _unassignedsView.ViewModel.StartDate = ManifestViewSettings.DispatchingUnassignedsRelativeStartDate ??
                                                   RelativeDateTime.BeginningLastWeek;

            base.RestoreSettings();
        }

        /// <summary>
        /// Mirrors RestoreSettings, storing the current layout XML and view-model values under the
        /// dispatch keys before the base saves its own.
        /// </summary>
        protected override void SaveSettings()
        {
            ManifestViewSettings.RouteDispatchManifestLayout = GetLayoutXML();
            ManifestViewSettings.RouteDispatchScoreboardConfiguration = ScoreboardConfiguration;
            ManifestViewSettings.DispatchingAutoRefreshInterval =
                ((RouteDispatchManifestViewModel) ViewModel).AutoRefreshInterval;
            ManifestViewSettings.DispatchingFitMapOnRefresh = ((RouteDispatchManifestViewModel) ViewModel).FitMapOnRefresh;
            // Saves RelativeStartDate, which RestoreSettings feeds back into StartDate.
            ManifestViewSettings.DispatchingUnassignedsRelativeStartDate = _unassignedsView.ViewModel.RelativeStartDate;
            base.SaveSettings();
        }

        /// <summary>
        /// Type checks run in order: unassigned groups, exceptions and notes go straight to their
        /// panels. Any other item must first have a node in the data tree, and only routes and
        /// stops act on it; other types with a node do nothing.
        /// </summary>
        protected override void ShowItemInList(DomainEntity item)
        {
            if (item is UnassignedOrderGroup)
            {
                BringViewToFront(_unassignedsView);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> {item});
            }
            else if (item is ResourceException)
            {
                BringViewToFront(_routeExceptionsView);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> {item});
            }
            else if (item is RouteNote)
            {
                BringViewToFront(_routeNotesView);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> {item});
            }
            else
            {
                var node = ViewModel.DataStore.FindNodeForItem(item);
                if (node != null)
                {
                    if (item is Route)
                    {
                        BringViewToFront(_dispatchRoutesView);
                        ViewModel.DataStore.SelectionManager.SelectItems(new List<object> {item});
                    }
                    else if (item is Stop)
                    {
                        // A stop's parent node is its route, so the route opens in the next
                        // explorer before the stop is selected; for example, stop S under route R
                        // opens R, then selects S.
                        var routeNode = node.Parent;
                        OpenInNextExplorer(routeNode);
                        ViewModel.DataStore.SelectionManager.SelectItems(new List<object> {item});
                    }
                }
            }
        }

        /// <summary>
        /// The five dispatch panels are added after the base defaults, each with the same false
        /// flag.
        /// </summary>
        protected override void CreateDefaultPanels()
        {
            base.CreateDefaultPanels();

            AddPanel(DispatchPanels.DispatchRoutesPanel.ToString(), false);
            AddPanel(DispatchPanels.UnassignedsPanel.ToString(), false);
            AddPanel(DispatchPanels.RouteExceptionsPanel.ToString(), false);
            AddPanel(DispatchPanels.RouteTimelinePanel.ToString(), false);
            AddPanel(DispatchPanels.RouteNotesPanel.ToString(), false);
        }

        /// <summary>
        /// Any name that is not a dispatch panel falls back to the base lookup.
        /// </summary>
        protected override object GetContentForPanel(string name)
        {
            if (name == DispatchPanels.DispatchRoutesPanel.ToString())
            {
                return _dispatchRoutesView;
            }
            if (name == DispatchPanels.UnassignedsPanel.ToString())
            {
                return _unassignedsView;
            }
            if (name == DispatchPanels.RouteExceptionsPanel.ToString())
            {
                return _routeExceptionsView;
            }
            if (name == DispatchPanels.RouteTimelinePanel.ToString())
            {
                return _routeTimelineView;
            }
            if (name == DispatchPanels.RouteNotesPanel.ToString())
            {
                return _routeNotesView;
            }

            return base.GetContentForPanel(name);
        }

        /// <summary>
        /// After the base handles the update, points the routes explorer at the Dispatch route set
        /// and, when a fit was requested, fits the first route map.
        /// </summary>
        protected override void DataTreeUpdatedEventHandler(object o)
        {
            base.DataTreeUpdatedEventHandler(o);

            var routeSets = ViewModel.DataStore.DataTreeRoot.Children;

            // When retrieval returns no route sets, a placeholder Dispatch RouteSet node with
            // empty routes is shown. Its Parent is the root, but it is not added to the root's
            // Children.
            if (routeSets.Count == 0)
            {
                var emptyRouteSets = new RouteSet {Type = RouteType.Dispatch, Routes = new List<Route>()};
                var dataNode = new DataTreeNode()
                {
                    Item = emptyRouteSets,
                    Parent = ViewModel.DataStore.DataTreeRoot,
                    Children = new List<IDataTreeNode>()
                };
                _dispatchRoutesView.ViewModel.DisplayedNode = dataNode;
            }
            else
            {
                // FirstOrDefault returns null when no child has the Dispatch entity key, leaving
                // the explorer with no displayed node.
                _dispatchRoutesView.ViewModel.DisplayedNode =
                    routeSets.FirstOrDefault(c => c.Item.EntityKey == (RouteType.Dispatch.ToEntityKey()));
            }
            // Fits only once per armed flag; the flag stays set if no open map is a RouteMapView.
            if (_fitOnNextUpdate && OpenMapViews.Any())
            {
                var mapView = OpenMapViews.OfType<RouteMapView>().FirstOrDefault();
                if (mapView != null)
                {
                    _fitOnNextUpdate = false;
                    mapView.ViewModel.FitMapToAllItems.Execute(null);
                }
            }
        }

        /// <summary>
        /// Continues only when the base reset returns true, then clears map views, resets the saved
        /// dispatch layout and restores that layout without targeting the routes explorer.
        /// </summary>
        protected override bool ResetViewLayoutExecute()
        {
            if (base.ResetViewLayoutExecute())
            {
                OpenMapViews.Clear();
                ManifestViewSettings.ResetDispatchManifestLayout();
                RestoreLayout(ManifestViewSettings.RouteDispatchManifestLayout, null);
                return true;
            }

            return false;
        }

        protected override void SetRestoredPanelToolbarKeys()
        {
            // Explorer views get the route explorer toolbar key, while map views get the Dispatch
            // guid key.
            GetExplorerViews().ForEach(ev => ev.ToolbarLayoutKey = RouteExplorerToolbarGuid);

            // Cast requires every open map view to be a RouteMapView; the same holds in each later
            // OpenMapViews.Cast call.
            OpenMapViews.Cast<RouteMapView>().ForEach(omv => omv.ToolbarLayoutKey = RouteType.Dispatch.ToGuidKey());
        }

        /// <summary>
        /// Detaches the selection registration and property handler before closing the child views,
        /// and calls base.Close last.
        /// </summary>
        public override void Close()
        {
            ViewModel.DataStore.SelectionManager.Unregister(_unassignedsView.ViewModel);
            _routeExceptionsView.ViewModel.PropertyChanged -= RouteExceptionsViewModelPropertyChanged;
            _dispatchRoutesView.Close();
            _unassignedsView.Close();
            _routeExceptionsView.Close();
            _routeNotesView.Close();
            ((BaseView) _routeTimelineView).Close();
            base.Close();
        }
        #endregion

        protected override void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            base.ExplorerEntityContextMenuOpeningEventHandler(payload);

            // The test is on the Items collection's own type: it matches only when that type
            // implements IEnumerable<ResourceException>, not when a general object list happens to
            // hold exceptions.
            if (payload.Items is SDKExceptionEnumerable)
            {
                var showExceptionOnMap = new ContextMenuItem
                {
                    Identifier = "ShowExceptionsOnMap",
                    Title = Views.Resources.RouteDispatchManifestView.ShowExceptionsOnMapCaption,
                    Command = _showRouteExceptions,
                    CommandParameter = payload.Items
                };
                payload.MenuItems.Add(showExceptionOnMap);
            }

            // Checked separately from the exceptions case, so only a single selected route gets
            // the two list items.
            if (payload.Items.Count == 1 && payload.Items[0] is Route)
            {
                var route = payload.Items[0] as Route;
                var showInListException = new ContextMenuItem(
                    "ShowExceptionsInList",
                    Views.Resources.RouteDispatchManifestView.ShowExceptionsInListCaption,
                    null,
                    WatchRouteExceptions,
                    null,
                    route,
                    _customLogger);
                var showInListNote = new ContextMenuItem(
                    "ShowNotesInList",
                    Views.Resources.RouteDispatchManifestView.ShowNotesInListCaption,
                    null,
                    WatchRouteNotes,
                    null,
                    route,
                    _customLogger);

                // Puts each item right after its acknowledge entry when present, else at the end;
                // for example, [A, AcknowledgeRouteExceptionsForRoutes, B] gives index 1, and the
                // item goes in at 2.
                var acknowledgeRouteExceptionsIndex = payload.MenuItems.FindIndex(m=> m.Identifier == "AcknowledgeRouteExceptionsForRoutes");

                if(acknowledgeRouteExceptionsIndex >=0)
                    payload.MenuItems.Insert(acknowledgeRouteExceptionsIndex +1, showInListException);
                else
                    payload.MenuItems.Add(showInListException);

                // Searched after the first insert, so the index reflects the list that already
                // contains the exceptions item.
                var acknowledgeRouteNotesIndex = payload.MenuItems.FindIndex(m=> m.Identifier == "AcknowledgeRouteNotesForRoutes");

                if(acknowledgeRouteNotesIndex >=0)                
                    payload.MenuItems.Insert(acknowledgeRouteNotesIndex +1, showInListNote);
                else
                    payload.MenuItems.Add(showInListNote);
            }
        }

        /// <summary>
        /// Runs only on a Yes answer. It calls the base reset directly, skipping this class's
        /// override, so the saved dispatch layout is not reset; the base result is ignored.
        /// </summary>
        protected override void RestoreEnterpriseLayoutCommandExecute()
        {
            if (UserMessageService.AskQuestion(ProjectResources.RestoreEnterpriseLayoutMessage,
                ProjectResources.RestoreEnterpriseLayoutCaption) == MessageBoxResult.Yes)
            {
                base.ResetViewLayoutExecute();
                OpenMapViews.Clear();
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, null);
            }
        }
        #region Support Methods

        private void RouteDispatchManifestView_Loaded(object sender, RoutedEventArgs e)
        {
            if (ScoreboardConfiguration != null)
            {
                // Names the scoreboard with the dispatch route type and title once the view has
                // loaded.
                ScoreboardConfiguration.Identifier = RouteType.Dispatch.ToString();
                ScoreboardConfiguration.Title = Views.Resources.RouteDispatchManifestView.DispatchTitle;
            }
        }

        /// <summary>
        /// Only arms the fit; DataTreeUpdatedEventHandler does the fitting on the next tree update.
        /// </summary>
        private void ManifestRefreshEventHandler(object o)
        {
            if (((RouteDispatchManifestViewModel) ViewModel).FitMapOnRefresh)
            {
                _fitOnNextUpdate = true;
            }
        }

        /// <summary>
        /// Rebuilds the route context menu for the dropped routes on each query and returns the
        /// MoveToDispatch item's CanExecute. A drop that is not a List&lt;Route&gt;, or a menu
        /// without that item, gives false.
        /// </summary>
        private bool MoveToDispatchCanExecute(object dropData)
        {
            var routes = dropData as List<Route>;
            if (routes != null)
            {
                var moveDispatchItem = _routeContextMenuActions.GetContextMenuItems(routes, null)
                    .FindMenuItem("MoveToDispatch");
                if (moveDispatchItem != null)
                {
                    return moveDispatchItem.CanExecute();
                }
            }

            return false;
        }

        /// <summary>
        /// Looks the menu item up the same way as the CanExecute method and does nothing when it is
        /// missing.
        /// </summary>
        private void MoveToDispatchExecute(object dropData)
        {
            var routes = dropData as List<Route>;
            if (routes != null)
            {
                var moveDispatchItem = _routeContextMenuActions.GetContextMenuItems(routes, null)
                    .FindMenuItem("MoveToDispatch");
                if (moveDispatchItem != null)
                {
                    moveDispatchItem.Execute();
                }
            }
        }

        /// <summary>
        /// Matches a record when its SessionMode equals Open, or when its Session equals null.
        /// </summary>
        private OrExpression GetUnassignedsForSessionExpression()
        {
            var orExp = new OrExpression
            {
                Expressions = new SimpleExpressionBase[]
                {
                    new EqualToExpression {PropertyName = "SessionMode", Value = SessionMode.Open},
                    new EqualToExpression {PropertyName = "Session", Value = null}
                }
            };
            return orExp;
        }

        /// <summary>
        /// A non-Route item becomes null through the as cast before Populate receives it.
        /// </summary>
        private void WatchRouteExceptions(object item)
        {
            _routeExceptionsView.ViewModel.Populate(item as Route);
            BringViewToFront(_routeExceptionsView);
        }

        private void RouteExceptionsViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the UnacknowledgedOnly property is forwarded, copied to the route layer of each
            // open map.
            if (e.PropertyName == "UnacknowledgedOnly")
            {
                OpenMapViews.Cast<RouteMapView>()
                    .ForEach(ovm =>
                        ovm.RouteLayer.UnacknowledgedRouteExceptionsOnly =
                            _routeExceptionsView.ViewModel.UnacknowledgedOnly);
            }
        }

        private void WatchRouteNotes(object item)
        {
            _routeNotesView.ViewModel.Populate(item as Route);
            BringViewToFront(_routeNotesView);
        }

        /// <summary>
        /// LastRefreshTime uses the default binding mode, while the interval and fit settings are
        /// two-way, so edits on the toolbar write back to the view model that SaveSettings
        /// persists.
        /// </summary>
        private BarItem CreateAutoRefreshToolbarItem()
        {
            var result = new AutoRefreshToolbarItem();
            result.SetBinding(AutoRefreshToolbarItem.LastRefreshTimeProperty, new Binding("LastRefreshTime") {Source = ViewModel});
            result.SetBinding(AutoRefreshToolbarItem.RefreshIntervalProperty,
                new Binding("AutoRefreshInterval") {Mode = BindingMode.TwoWay, Source = ViewModel});
            result.SetBinding(AutoRefreshToolbarItem.FitMapOnRefreshProperty,
                new Binding("FitMapOnRefresh") {Mode = BindingMode.TwoWay, Source = ViewModel});
            // A refresh request from the toolbar runs the view model's Refresh command.
            result.RequestRefresh += AutoRefreshToolbar_RequestRefreshHandler;

            return result;
        }

        private void AutoRefreshToolbar_RequestRefreshHandler()
        {
            ViewModel.Refresh.Execute(null);
        }

        /// <summary>
        /// Returns false while no map is open; otherwise defers to the first route map's
        /// ShowRouteExceptionsCommand.
        /// </summary>
        private bool ShowRouteExceptionsCanExecute(SDKExceptionEnumerable routeExceptions)
        {
            var mapView = OpenMapViews.Cast<RouteMapView>().FirstOrDefault();
            if (mapView == null)
                return false;
            return mapView.ViewModel.ShowRouteExceptionsCommand.CanExecute(routeExceptions);
        }

        /// <summary>
        /// Only the first open route map is brought forward and sent the exceptions; nothing
        /// happens with no map open.
        /// </summary>
        private void ShowRouteExceptionsExecute(SDKExceptionEnumerable routeExceptions)
        {
            var mapView = OpenMapViews.Cast<RouteMapView>().FirstOrDefault();
            if (mapView != null)
            {
                BringViewToFront(mapView);
                mapView.ViewModel.ShowRouteExceptionsCommand.Execute(routeExceptions);
            }
        }
        
        /// <summary>
        /// A null payload is ignored. Otherwise the single ShowUnassignedsInRouting flag sets all
        /// three unassigned settings on every open route map, then redraws each map.
        /// </summary>
        private void MapOptionsChangedHandler(MapOptionsChangedEventPayload payload)
        {
            if (payload != null)
            {
                OpenMapViews.Cast<RouteMapView>().ForEach(omv =>
                {
                    omv.ViewModel.MapRouteSettings.ShowUnassigneds = payload.ShowUnassignedsInRouting;
                    omv.ViewModel.MapRouteSettings.ShowUnassignedsinRouting = payload.ShowUnassignedsInRouting;
                    omv.ViewModel.ShowUnassigneds = payload.ShowUnassignedsInRouting;
                    omv.ViewModel.RefreshMap();
                });
            }
        }

        #endregion

        #endregion
    }
}
