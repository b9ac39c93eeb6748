/*
 * Provides a query-oriented route manifest workspace built on RouteManifestView. The constructor
 * resolves a grouped route-set explorer and, when the user holds both dispatch permissions,
 * exception and note lists; all of them share the view model's DataStore, and a filter control is
 * added to the main bar. Initialize narrows retrieval to one route, a stop's route or a routing
 * session passed as FilterEntity. After the data tree next updates, the filtered item is located
 * and shown once, guarded by FilteredEntitySelected. Panels map by enum name to the child views,
 * and layout and scoreboard state round-trip through ManifestViewSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using RouteQueryManifestViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.RouteQueryManifestView;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// View for displaying the query planning workspace
    /// </summary>
    public class RouteQueryManifestView : RouteManifestView
    {
        /// <summary>
        /// The names of the panels in this view.
        /// </summary>
        protected enum RouteQueryManifestPanels
        {
            /// <summary>
            /// Each member's ToString value is the panel key that both CreateDefaultPanels and
            /// GetContentForPanel match on, so renaming a member changes that key.
            /// </summary>
            RouteSetsPanel,
            RouteExceptionsPanel,
            RouteNotesPanel
        }

        #region Private Fields

        /// <summary>
        /// Kept so the route context menu items built in
        /// ExplorerEntityContextMenuOpeningEventHandler can log through it.
        /// </summary>
        private readonly ICustomLogger _customLogger;
        private readonly GroupedExplorerView<RouteSet> _routeSetsView;
        /// <summary>
        /// These two stay null unless both permission checks in the constructor pass; Close,
        /// WatchRouteExceptions and WatchRouteNotes test for null before using them.
        /// </summary>
        private readonly RouteExceptionsView _routeExceptionsView;
        private readonly RouteNotesView _routeNotesView;

        #endregion Private Fields

        /// <summary>
        /// Gets the toolbar layout key for the route explorers of this view.
        /// </summary>
        protected override Guid RouteExplorerToolbarGuid { get; } = new Guid("cf2861d4-9387-4e44-b44d-64cab9c92919");

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">The container to use.</param>
        /// <param name="logger">The logger to use.</param>
        /// <param name="routeManifestViewModel">The view model for this view.</param>
        /// <param name="manifestPersistableSettings">Persistable settings for mapping.</param>
        /// <param name="routeScoreboardView">view for summary settings.</param>
        public RouteQueryManifestView(IUnityContainer container, ICustomLogger logger,
            RouteQueryManifestViewModel routeManifestViewModel,
            ManifestPersistableSettings manifestPersistableSettings,
            RouteScoreboardView routeScoreboardView)
            : base(container, logger, routeManifestViewModel, manifestPersistableSettings, routeScoreboardView)
        {
            // SetLoggerName receives the runtime type, so a subclass of this view logs under its
            // own name.
            _customLogger = logger;
            _customLogger.SetLoggerName(GetType());
            ViewModel.TitleInfo.Title = RouteQueryManifestViewResources.RouteQueryTitle;
            // This args object is created before the route sets view is resolved, because that
            // view's child explorer is given the same reference rather than its own.
            ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs { Key = EntityViewConfiguration.DefaultCannedViewConfigurationGuid };
            Loaded += RouteQueryManifestView_Loaded;

            // Each child view resolved here gets this view model's DataStore, so they all read one
            // data tree and one SelectionManager.
            _routeSetsView = Container.Resolve<GroupedExplorerView<RouteSet>>();
            _routeSetsView.ViewModel.ChildExplorerViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            _routeSetsView.ViewModel.DataStore = ViewModel.DataStore;
            _routeSetsView.ViewModel.TitleOverride = ProjectResources.RoutesTitle;
            _routeSetsView.ChildExplorerView.NodeOpened += NodeOpenedHandler;
            // The route set explorer's toolbar layout key comes from RouteType.Queried, which
            // keeps its toolbar layout apart from those of other route types.
            _routeSetsView.ChildExplorerView.ToolbarLayoutKey = RouteType.Queried.ToGuidKey();

            // Both permissions are required; if either is missing, the exception and note panels
            // have no content and the context menu's show-in-list entries do nothing.
            if (UserPermissions.HasDispatch && UserPermissions.HasAllowDispatchInBelbemexClient)
            {
               _routeExceptionsView = Container.Resolve<RouteExceptionsView>();
               _routeExceptionsView.ViewModel.DataStore = ViewModel.DataStore;
               // The subscription forwards changes of UnacknowledgedOnly to the route layers of
               // open map views.
               _routeExceptionsView.ViewModel.PropertyChanged += RouteExceptionsViewModelPropertyChanged;

                _routeNotesView = Container.Resolve<RouteNotesView>();
                _routeNotesView.ViewModel.DataStore = ViewModel.DataStore;
                _routeNotesView.ViewModel.DefaultToAllNotes = true;
            }
            // The filter control is built through FrameworkElementFactory inside a DataTemplate so
            // the BarStaticItem can host it; its DataContext is bound by path to FilterViewModel
            // rather than assigned once.
            var fc = new FrameworkElementFactory(typeof(FilterControl));
            fc.SetBinding(FrameworkElement.DataContextProperty, new Binding { Source = ViewModel, Path = new PropertyPath(@"FilterViewModel") });
            var bitem = new BarStaticItem
            {
                ShowBorder = false,
                ContentTemplate = new DataTemplate
                {
                    VisualTree = fc
                }
            };
            // The separator and the filter item are appended after any items already on MainBar.
            MainBar.ItemLinks.Add(new BarItemLinkSeparator());
            MainBar.ItemLinks.Add(bitem);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Initializes the view according to the specified parameter.
        /// </summary>
        public override void Initialize(object parameter)
        {
            // If the parameter is not a DomainEntity, FilterEntity becomes null and nothing else
            // runs. A DomainEntity of a type other than Route, Stop or DailyRoutingSession gets
            // the new title, but base.Initialize is not called for it.
            FilterEntity = parameter as DomainEntity;
            if (FilterEntity != null)
            {
                // Clearing this flag lets DataTreeUpdatedEventHandler select the entity once after
                // the next tree update.
                FilteredEntitySelected = false;
                // Produces "<RouteQueryTitle> - <entity short string>", then pushes it through
                // UpdateTitle.
                ViewModel.TitleInfo.Title = string.Format("{0} - {1}",
                    RouteQueryManifestViewResources.RouteQueryTitle,
                    FilterEntity.ToShortString());
                ViewModel.UpdateTitle(ViewModel.TitleInfo.Title);
                if (FilterEntity is Route)
                {
                    var filterRoute = FilterEntity as Route;
                    ViewModel.FilterViewModel.AllowFilterByDate = false;
                    ViewModel.FilterViewModel.AllowFilterByExpression = false;
                    // Date and expression filters are disabled so the user cannot widen the query,
                    // and retrieval is restricted to EntityKey equal to the route's key. This is
                    // set before base.Initialize runs.
                    ViewModel.DataStore.RetrievalExpressions = (new List<SimpleExpressionBase> { new EqualToExpression { PropertyName = "EntityKey", Value = filterRoute.EntityKey } });
                    base.Initialize(parameter);
                }
                else if (FilterEntity is Stop)
                {
                    var filterStop = FilterEntity as Stop;
                    ViewModel.FilterViewModel.AllowFilterByDate = false;
                    ViewModel.FilterViewModel.AllowFilterByExpression = false;
                    // A stop retrieves its owning route by key; the stop itself is picked out
                    // later, once the route's children are in the tree.
                    ViewModel.DataStore.RetrievalExpressions = (new List<SimpleExpressionBase> { new EqualToExpression { PropertyName = "EntityKey", Value = filterStop.Route.EntityKey } });
                    base.Initialize(parameter);
                }
                else if (FilterEntity is DailyRoutingSession)
                {
                    // For a session, date-range filtering is turned off and the session is handed
                    // to the filter view model, whose RoutingSessionExpression becomes the
                    // retrieval expressions.
                    ViewModel.FilterViewModel.AllowFilterByDate = false;
                    ViewModel.FilterViewModel.FilterByDateRange = false;
                    ViewModel.FilterViewModel.RoutingSession = FilterEntity as DailyRoutingSession;
                    ViewModel.DataStore.RetrievalExpressions = ViewModel.FilterViewModel.RoutingSessionExpression;
                    base.Initialize(parameter);
                }
            }
        }

        /// <summary>
        /// When the base comparison matches and the parameter is a Route, Stop or
        /// DailyRoutingSession, the view matches only if that entity equals FilterEntity. Other
        /// parameters keep the base result.
        /// </summary>
        public override bool CompareViews(Type viewType, object parameter)
        {
            var comparison = base.CompareViews(viewType, parameter);
            if (comparison && parameter is DomainEntity)
            {
                if (parameter is Route)
                {
                    return (parameter as Route) == FilterEntity;
                }
                if (parameter is Stop)
                {
                    return (parameter as Stop) == FilterEntity;
                }
                if (parameter is DailyRoutingSession)
                {
                    return (parameter as DailyRoutingSession) == FilterEntity;
                }
            }
            return comparison;
        }

        /// <summary>
        /// Brings the view to the front of the workspace.
        /// </summary>
        public override void BringToFront(object parameter)
        {
            // FilterEntity is replaced and the flag cleared before the tree is refreshed, so the
            // following tree update shows the new entity. Retrieval expressions are not changed
            // here.
            FilterEntity = parameter as DomainEntity;
            FilteredEntitySelected = false;
            ViewModel.DataStore.RefreshTree();
            base.BringToFront(parameter);
        }

        /// <summary>
        /// Closes this view.
        /// </summary>
        public override void Close()
        {
            // The route sets view is always created, so it is closed without a check; the optional
            // views are closed only if they exist.
            _routeSetsView.Close();
            if (_routeExceptionsView != null)
            {
                _routeExceptionsView.Close();
            }
            if (_routeNotesView != null)
            {
                _routeNotesView.Close();
            }
            base.Close();
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Gets the view model for this view.
        /// </summary>
        public new RouteQueryManifestViewModel ViewModel
        {
            // The as cast yields null if the base view model is not a RouteQueryManifestViewModel.
            get { return base.ViewModel as RouteQueryManifestViewModel; }
            set { base.ViewModel = value; }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Restores the settings.
        /// </summary>
        protected override void RestoreSettings()
        {
            // The enterprise layout wins when it is both allowed and present; otherwise the user's
            // saved query layout is used. The scoreboard and the routes list width come from the
            // user settings in either case.
            if (AllowRestoreEnterpriseLayout && HasEnterpriseLayout)
            {
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, _routeSetsView);
            }
            else
            {
                RestoreLayout(ManifestViewSettings.RouteQueryManifestLayout, _routeSetsView);
            }
            RestoreScoreboardLayout(ManifestViewSettings.RouteQueryScoreboardConfiguration);

            _routeSetsView.GroupsColumn.Width = ManifestViewSettings.RouteQueryManifestRoutesListWidth;

            base.RestoreSettings();
        }

        /// <summary>
        /// Saves the settings.
        /// </summary>
        protected override void SaveSettings()
        {
            // Writes only the user settings, even when the layout in use was restored from the
            // enterprise layout.
            ManifestViewSettings.RouteQueryManifestLayout = GetLayoutXML();
            ManifestViewSettings.RouteQueryManifestRoutesListWidth = _routeSetsView.GroupsColumn.Width;
            ManifestViewSettings.RouteQueryScoreboardConfiguration = ScoreboardConfiguration;
            base.SaveSettings();
        }

        /// <summary>
        /// Shows the given item in the list.
        /// </summary>
        /// <param name="item">Item to show.</param>
        protected override void ShowItemInList(DomainEntity item)
        {
            // Exceptions and notes are shown by bringing their list forward. An exception is also
            // selected through the shared SelectionManager, and the method returns without
            // searching the tree.
            if (item is ResourceException)
            {
                BringViewToFront(_routeExceptionsView);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { item });
                return;
            }
            if (item is RouteNote)
            {
                BringViewToFront(_routeNotesView);
                return;
            }
            
            // Other items are looked up in the data tree, and nothing happens if no node is found.
            // Only routes and stops are handled past this point.
            IDataTreeNode node = ViewModel.DataStore.FindNodeForItem(item);
            if (node != null)
            {
                var parentNode = node.Parent;
                if (item is Route)
                {
                    BringViewToFront(_routeSetsView);
                    // Selects the route-set group whose node is the route's parent, or null if no
                    // group matches, before the route opens in the next explorer.
                    var routeRouteset = _routeSetsView.ViewModel.Groups.FirstOrDefault(g => g.Node == parentNode);
                    _routeSetsView.ViewModel.SelectedGroup = routeRouteset;
                    OpenInNextExplorer(node);
                    ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { node.Item });
                }
                else if (item is Stop)
                {
                    // For a stop, its parent route node opens in the next explorer and the stop
                    // itself is selected.
                    OpenInNextExplorer(parentNode);
                    ViewModel.DataStore.SelectionManager.SelectItems(new List<object> { node.Item });
                }
            }
        }

        /// <summary>
        /// Creates the default panels for this view.
        /// </summary>
        protected override void CreateDefaultPanels()
        {
            // The base panels are created first, and the three panels named by the enum are then
            // added.
            base.CreateDefaultPanels();
            AddPanel(RouteQueryManifestPanels.RouteSetsPanel.ToString(), false);
            AddPanel(RouteQueryManifestPanels.RouteExceptionsPanel.ToString(), false);
            AddPanel(RouteQueryManifestPanels.RouteNotesPanel.ToString(), false);
        }

        /// <summary>
        /// Gets the content of the panel with the given name.
        /// </summary>
        /// <param name="name">Name of the panel to get the content for.</param>
        /// <returns>The content of the panel with the given name.</returns>
        protected override object GetContentForPanel(string name)
        {
            // The exception and notes entries return null when the permission checks in the
            // constructor failed.
            if (name == RouteQueryManifestPanels.RouteSetsPanel.ToString())
            {
                return _routeSetsView;
            }
            if (name == RouteQueryManifestPanels.RouteExceptionsPanel.ToString())
            {
                return _routeExceptionsView;
            }
            if (name == RouteQueryManifestPanels.RouteNotesPanel.ToString())
            {
                return _routeNotesView;
            }
            return base.GetContentForPanel(name);
        }

        /// <summary>
        /// Runs only when the base reset reports success. It then restores the default query layout
        /// to settings and reapplies it; the routes list width is not reapplied here, unlike in
        /// RestoreSettings.
        /// </summary>
        protected override bool ResetViewLayoutExecute()
        {
            if (base.ResetViewLayoutExecute())
            {
                ManifestViewSettings.ResetRouteQueryManifestLayout();
                RestoreLayout(ManifestViewSettings.RouteQueryManifestLayout);
                return true;
            }
            return false;
        }

        protected override void SetRestoredPanelToolbarKeys()
        {
            // Explorer views receive RouteExplorerToolbarGuid and open map views receive the
            // Queried route type key.
            GetExplorerViews().ForEach(ev => ev.ToolbarLayoutKey = RouteExplorerToolbarGuid);
            OpenMapViews.Cast<RouteMapView>().ForEach(omv => omv.ToolbarLayoutKey = RouteType.Queried.ToGuidKey());
        }

        protected override void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            // The base menu is built first, so the acknowledge entries searched for below can
            // already be present.
            base.ExplorerEntityContextMenuOpeningEventHandler(payload);
            if (UserPermissions.HasDispatch)
            {
                // The map entry is added only when the items are ResourceExceptions and a
                // RouteMapView is open. It uses the first such map's command, with all selected
                // items as the parameter.
                var routeExceptions = payload.Items as IEnumerable<ResourceException>;
                if (routeExceptions != null && OpenMapViews.Any())
                {
                    var v = OpenMapViews.OfType<RouteMapView>().FirstOrDefault();
                    if (v != null)
                    {
                        var cm = new ContextMenuItem
                        {
                            Identifier = "ShowExceptionsOnMap",
                            Title = RouteQueryManifestViewResources.ShowExceptionsOnMapCaption,
                            Command = v.ViewModel.ShowRouteExceptionsCommand,
                            CommandParameter = payload.Items
                        };
                        payload.MenuItems.Add(cm);
                    }
                }
                // For a single route, each show entry goes directly after its matching acknowledge
                // entry, or at the end if that entry is absent. For example, in [A,
                // AcknowledgeRouteExceptionsForRoutes, B] the exceptions entry lands at index 2.
                // The notes index is searched after that insert, so the shift is accounted for.
                if (payload.Items.Count == 1 && payload.Items[0] is Route)
                {
                    var r = payload.Items[0] as Route;
                    var showExceptions = new ContextMenuItem("ShowExceptionsInList", RouteQueryManifestViewResources.ShowExceptionsInListCaption, null, WatchRouteExceptions, null, r, _customLogger);
                    var showNotes = new ContextMenuItem("ShowNotesInList", RouteQueryManifestViewResources.ShowNotesInListCaption, null, WatchRouteNotes, null, r, _customLogger);
                    var acknowledgeExceptionsIndex = payload.MenuItems.FindIndex(m => m.Identifier == "AcknowledgeRouteExceptionsForRoutes");
                    if (acknowledgeExceptionsIndex >= 0)
                    {
                        payload.MenuItems.Insert(acknowledgeExceptionsIndex + 1, showExceptions);
                    }
                    else
                    {
                        payload.MenuItems.Add(showExceptions);
                    }
                    var acknowledgeNotesIndex = payload.MenuItems.FindIndex(m => m.Identifier == "AcknowledgeRouteNotesForRoutes");
                    if (acknowledgeNotesIndex >= 0)
                    {
                        payload.MenuItems.Insert(acknowledgeNotesIndex + 1, showNotes);
                    }
                    else
                    {
                        payload.MenuItems.Add(showNotes);
                    }
                }
            }
        }

        protected override void RestoreEnterpriseLayoutCommandExecute()
        {
            // Only a Yes answer resets the layout. It calls the base reset, not this class's
            // override, so the default query layout is not applied before the enterprise layout;
            // the base reset's result is ignored.
            var result = UserMessageService.AskQuestion(ProjectResources.RestoreEnterpriseLayoutMessage,
                ProjectResources.RestoreEnterpriseLayoutCaption, MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                base.ResetViewLayoutExecute();
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout);
            }
        }

        /// <summary>
        /// On Loaded, if a scoreboard configuration exists, it is tagged with the Queried route
        /// type and given the query title.
        /// </summary>
        private void RouteQueryManifestView_Loaded(object sender, RoutedEventArgs e)
        {
            if (ScoreboardConfiguration != null)
            {
                ScoreboardConfiguration.Identifier = RouteType.Queried.ToString();
                ScoreboardConfiguration.Title = RouteQueryManifestViewResources.RouteQueryTitle;
            }
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Every tree update points the route sets view at the new root. Selection of the filter
        /// entity happens once per Initialize or BringToFront and is skipped for sessions, whose
        /// data is the whole filtered tree.
        /// </summary>
        protected override void DataTreeUpdatedEventHandler(object o)
        {
            _routeSetsView.ViewModel.DisplayedNode = ViewModel.DataStore.DataTreeRoot;
            if (FilterEntity != null &&
                !(FilterEntity is DailyRoutingSession) && !FilteredEntitySelected)
            {
                if (FilterEntity is Stop)
                {
                    var filterStop = FilterEntity as Stop;
                    var routeNode = ViewModel.DataStore.FindNodeForItem(filterStop.Route);
                    // The route's children are retrieved first, when they have not been retrieved
                    // yet, so that ShowItemInList can find the stop's node.
                    if (routeNode != null && routeNode.HasUnretrievedChildren)
                    {
                        ViewModel.DataStore.RetrieveChildren(routeNode, true);
                    }
                }
                // Selection is posted at Background priority so it runs after pending UI work. The
                // flag is set at once so later updates before then do not queue it again.
                ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Background, () => ShowItemInList(FilterEntity));
                FilteredEntitySelected = true;
            }
        }

        /// <summary>
        /// The item is cast to Route, so any other object passes null to Populate. Nothing happens
        /// when the exceptions view was never created.
        /// </summary>
        private void WatchRouteExceptions(object item)
        {
            if (_routeExceptionsView != null)
            {
                _routeExceptionsView.ViewModel.Populate(item as Route);
                BringViewToFront(_routeExceptionsView);
            }
        }

        private void RouteExceptionsViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Mirrors the exception list's UnacknowledgedOnly setting onto the route layer of
            // every open map view.
            if (e.PropertyName == "UnacknowledgedOnly")
            {
                OpenMapViews.Cast<RouteMapView>().ForEach(ovm => ovm.RouteLayer.UnacknowledgedRouteExceptionsOnly = _routeExceptionsView.ViewModel.UnacknowledgedOnly);
            }
        }

        /// <summary>
        /// Works like WatchRouteExceptions but for the notes list, which the constructor set to
        /// default to all notes.
        /// </summary>
        private void WatchRouteNotes(object item)
        {
            if (_routeNotesView != null)
            {
                _routeNotesView.ViewModel.Populate(item as Route);
                BringViewToFront(_routeNotesView);
            }
        }

        #endregion Private Methods
    }
}
