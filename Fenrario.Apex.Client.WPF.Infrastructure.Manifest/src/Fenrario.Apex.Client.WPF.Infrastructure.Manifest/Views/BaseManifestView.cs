/*
 * Hosts a docking workspace for one entity type and keeps its explorer panels, floating windows
 * and map context menus in step with a shared view model and data store. The constructor wires
 * local events and dock manager events, and the Loaded handler registers the view in the manifest
 * view cache before derived classes restore settings. Layouts go to and from XML through the dock
 * manager. Each restored panel is matched back to content by its name and resolution string, and
 * panels left without content are removed. Node openings are routed to explorer views in turn, and
 * a new floating window is opened when none can take the node. Close unsubscribes, saves settings,
 * closes explorers and disposes the view model and dock manager, in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Docking.Platform;
using DevExpress.Xpf.Docking.VisualElements;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Controls.DevExpressDocking;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Generic over the entity type shown in its explorer views and acted on by its map menu items;
    /// the view model is held as the DataContext, so the ViewModel getter returns null if
    /// DataContext is later set to something else.
    /// </summary>
    public class BaseManifestView<T> : BaseManifestView, IEnterpriseWorkspaceView where T : DomainEntity
    {
        /// <summary>
        /// Names of panel kinds; the ExplorerPanel name doubles as the prefix written into panel
        /// names when a layout is serialized and searched for when it is restored.
        /// </summary>
        protected enum BaseManifestPanels
        {
            ExplorerPanel
        }

        #region PRIVATE VARIABLES

        /// <summary>
        /// Explorer that most recently received a node through the turn-taking in
        /// SetCurrentExplorer; it stays null until the first node is routed to an existing
        /// explorer.
        /// </summary>
        private ExplorerView<T> _currentExplorerView;
        /// <summary>
        /// Guards LoadedHandler, because WPF can raise Loaded again each time the element re-enters
        /// the visual tree.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Resolved through the interface and cast to the concrete cache; the cast gives null if
        /// another implementation is registered.
        /// </summary>
        private ManifestViewCache _manifestViewCache;

        #endregion


        #region CONSTRUCTORS

        /// <summary>
        /// Event subscriptions go on the view model's local aggregator before the dock manager
        /// handlers are attached. Those handlers are attached only after InitializeComponent, and
        /// Loaded is hooked last.
        /// </summary>
        public BaseManifestView(IUnityContainer container, ICustomLogger logger, BaseManifestViewModel baseManifestViewModel, ManifestPersistableSettings manifestPersistableSettings)
        {
            Container = container;
            // The cache is resolved here rather than injected, and every later cache call (Close,
            // OnActivate, LoadedHandler) uses this field.
            _manifestViewCache = container.Resolve<IManifestViewCache>() as ManifestViewCache;
            //these must be resolved individually as there is a known unity registration issue in Tests that causes these not to be injected
            UserMessageService = container.Resolve<IUserMessageService>();
            Logger = logger;
            // Names the logger after the runtime type, so derived views log under their own name.
            Logger.SetLoggerName(GetType());
            ViewModel = baseManifestViewModel;
            ViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Subscribe(ExplorerEntityContextMenuOpeningEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<MapEntityContextMenuOpeningEvent>().Subscribe(MapEntityContextMenuOpeningEventHandler);
            ManifestViewSettings = manifestPersistableSettings.ManifestViewSettings;

            InitializeComponent();
            // Closing, docking, menu and dock-hint events are all routed through handlers further
            // down that tailor the dock manager's default behaviour.
            DockLayoutManager.DockItemClosing += DockItemClosingHandler;
            DockLayoutManager.DockItemStartDocking += DockItemStartDockingHandler;
            DockLayoutManager.ShowingMenu += ShowingMenuHandler;
            DockLayoutManager.ShowingDockHints += ShowDockHintsHandler;
            InitializeCommands();
            Loaded += LoadedHandler;
        }

        #endregion

        #region PUBLIC PROPERTIES

        public BaseManifestViewModel ViewModel
        {
            get { return DataContext as BaseManifestViewModel; }
            set { DataContext = value; }
        }

        public ICommand ResetViewLayout { get; private set; }
        public ICommand SaveEnterpriseLayoutCommand { get; private set; }

        public ICommand RestoreEnterpriseLayoutCommand { get; private set; }

        public ICommand DeleteEnterpriseLayoutCommand { get; private set; }

        #endregion

        #region BASE OVERRIDES

        /// <summary>
        /// The order matters: settings are saved while the panels still exist, explorers are closed
        /// before the view model they share is disposed, and the dock manager is disposed just
        /// before the base close.
        /// </summary>
        public override void Close()
        {
            ViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Unsubscribe(ExplorerEntityContextMenuOpeningEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<MapEntityContextMenuOpeningEvent>().Unsubscribe(MapEntityContextMenuOpeningEventHandler);
            // Removing the view from the cache first means a closed view can no longer be counted
            // or looked up through the cache.
            _manifestViewCache.RemoveManifestViewFromCache(this);
            SaveSettings();
            foreach (var explorerView in GetExplorerViews())
            {
                explorerView.Close();
            }
            ViewModel.Dispose();
            DockLayoutManager.Dispose();
            base.Close();
        }

        #endregion

        #region VIRTUALS

        protected virtual void RestoreSettings()
        {
        }

        protected virtual void SaveSettings()
        {
        }

        /// <summary>
        /// Publishes the items on the local aggregator, where whatever subscribes to
        /// RequestFitOnMapEvent (such as a map view) handles the zooming.
        /// </summary>
        protected virtual void FitOnMapExecute(IEnumerable<DomainEntity> items)
        {
            ViewModel.DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Publish(items);
        }

        /// <summary>
        /// Refuses only when routes are involved and the set is large. For example, 201 items that
        /// include one Route gives false, while 200 items with routes, or 500 stops without any
        /// route, gives true.
        /// </summary>
        protected virtual bool FitOnMapCanExecute(IEnumerable<DomainEntity> items)
        {
            if (items.OfType<Route>().Any() && items.Count() > 200)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region WORKSPACE VIEW METHODS

        public bool InitiallyFloating { get; set; }

        public void DuplicateView()
        {
        }

        public bool AllowDuplication
        {
            get { return false; }
        }

        /// <summary>
        /// Matches any open view of the same runtime type and ignores the parameter, so at most one
        /// instance per type is treated as already open.
        /// </summary>
        public virtual bool CompareViews(Type viewType, object parameter)
        {
            if (viewType == GetType())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps the cache's last-accessed time current each time the workspace activates this
        /// view.
        /// </summary>
        public void OnActivate()
        {
            _manifestViewCache.UpdateLastAccessedTimeForView(this);
        }

        #endregion

        #region INTERFACE IMPLEMENTATION

        /// <summary>
        /// Always null; this view keeps its layout through ManifestViewSettings and the layout XML
        /// methods rather than through workspace configuration data.
        /// </summary>
        public string ConfigurationData
        {
            get { return null; }
        }

        public WorkspaceViewPerspective Perspective { get; set; }

        public bool ExcludeFromPerspectives { get; set; }

        /// <summary>
        /// The parameter is ignored here; initializing only refreshes the shared data tree, and
        /// derived views can add more.
        /// </summary>
        public virtual void Initialize(object parameter)
        {
            ViewModel.DataStore.RefreshTree();
        }

        public event EventHandler RequestBringToFront;

        /// <summary>
        /// Raises RequestBringToFront with this view as sender; the parameter is not used and
        /// nothing happens when no one subscribes.
        /// </summary>
        public virtual void BringToFront(object parameter)
        {
            if (RequestBringToFront != null)
                RequestBringToFront(this, new EventArgs());
        }

        public Size InitialFloatSize { get; set; }
        
        public bool AllowRestoreDefaultLayout
        {
            get { return true; }
        }
        
        /// <summary>
        /// Calls the reset directly, so unlike the ResetViewLayout command it shows no confirmation
        /// question.
        /// </summary>
        public void RestoreDefaultLayout()
        {
            ResetViewLayoutExecute();
        }
        
        /// <summary>
        /// Needs the feature (either purchased or shown through ShowPurchasableFeatures) and also
        /// the create permission; AllowDeleteEnterpriseLayout uses the same test.
        /// </summary>
        public bool AllowSaveEnterpriseLayout
        {
            get { return (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.EnterpriseLayouts) || PurchasableFeatureSettings.ShowPurchasableFeatures) && UserPermissions.Current.HasPermission(Permission.EnterpriseLayoutsCreate); }
        }
        
        /// <summary>
        /// Restoring only needs the feature test, so users without the create permission can still
        /// restore.
        /// </summary>
        public bool AllowRestoreEnterpriseLayout
        {
            get { return UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.EnterpriseLayouts) || PurchasableFeatureSettings.ShowPurchasableFeatures; }
        }
        
        public bool AllowDeleteEnterpriseLayout
        {
            get { return (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.EnterpriseLayouts) || PurchasableFeatureSettings.ShowPurchasableFeatures) && UserPermissions.Current.HasPermission(Permission.EnterpriseLayoutsCreate); }
        }
        
        public bool HasEnterpriseLayout
        {
            get { return ViewModel.HasEnterpriseLayout; }
        }
        
        public bool CanRestoreEnterpriseLayout
        {
            get { return ViewModel.CanRestoreEnterpriseLayout; }
        }
        
        public bool CanDeleteEnterpriseLayout
        {
            get { return ViewModel.CanDeleteEnterpriseLayout; }
        }

        /// <summary>
        /// These three interface methods call the Execute methods directly and do not go through
        /// the ICommand properties, which InitializeCommands leaves null unless the feature is
        /// purchased.
        /// </summary>
        public void SaveEnterpriseLayout()
        {
            SaveEnterpriseLayoutCommandExecute(); 
        }
        
        public void RestoreEnterpriseLayout()
        {
            RestoreEnterpriseLayoutCommandExecute();
        }
        
        public void DeleteEnterpriseLayout()
        {
            DeleteEnterpriseLayoutCommandExecute();
        }

        public bool IsDebug { get; private set; }

        #endregion

        #region PROTECTED PROPERTIES

        protected ManifestViewSettings ManifestViewSettings { get; set; }
        protected IUnityContainer Container { get; set; }
        protected ICustomLogger Logger { get; set; }
        protected IUserMessageService UserMessageService { get; private set; }
        protected DomainEntity FilterEntity { get; set; }
        protected bool FilteredEntitySelected { get; set; }

        #endregion

        #region PROTECTED METHODS

        /// <summary>
        /// Collects the panels depth first from the docked PanelGroup and then from each float
        /// group in order. The order matters because panel naming and the explorer turn order
        /// follow it.
        /// </summary>
        protected IEnumerable<LayoutPanelEx> GetAllPanels()
        {
            var layoutPanels = GetPanelsInGroup(PanelGroup);
            if (DockLayoutManager.FloatGroups != null)
            {
                foreach (var fGroup in DockLayoutManager.FloatGroups)
                {
                    layoutPanels.AddRange(GetPanelsInGroup(fGroup));
                }
            }
            return layoutPanels;
        }

        /// <summary>
        /// Only floating panels are checked. Each floating panel without a FloatLocation is logged,
        /// and the result is true if at least one such panel exists.
        /// </summary>
        private bool ShouldResetLayout(IEnumerable<LayoutPanelEx> layoutPanels)
        {
            //Find Floating Panels to check if they have Null positions.
            var floatingPanels = layoutPanels.Where(p => p.IsFloating).ToList();
            if (floatingPanels.Any())
            {
                var nullFloats = floatingPanels.Where(p => !(p.FloatLocation.HasValue));
                foreach (var nullFloat in nullFloats)
                {
                    Logger.LogWarning(string.Format("Invalid float location for layout panel {0}", nullFloat.Name));
                }
                return nullFloats.Any();
            }
            return false;
        }

        protected virtual void UpdateMapPanelNames()
        {
        }

        /// <summary>
        /// Gives in-place explorer panels sequential names (ExplorerPanel0, ExplorerPanel1 and so
        /// on) in GetAllPanels order. Other panels keep their names. GetContentForPanel later
        /// recognises explorer panels by this prefix.
        /// </summary>
        private void UpdateExplorePanelNames()
        {
            var layoutPanels = GetAllPanels();
            var i = 0;
            foreach (var panel in layoutPanels)
            {
                var explorerView = panel.Content as ExplorerView<T>;
                if (explorerView != null)
                {
                    if (explorerView.OpenInPlace)
                    {
                        panel.Name = BaseManifestPanels.ExplorerPanel + i.ToString();
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the given items from the map plot through the map view model.
        /// </summary>
        private void RemoveMapItemsExecute(IEnumerable<DomainEntity> items)
        {
            ViewModel.MapViewModel.UnplotItems(items);
        }

        private void ShowMapItemInListViewExecute(DomainEntity mappableItem)
        {
            ShowItemInList(mappableItem);
        }

        protected virtual void ShowItemInList(DomainEntity item)
        {
        }

        /// <summary>
        /// Looks up the data tree node for the clicked map item and routes it like a node opened in
        /// the tree, showing a wait indicator during the lookup and the explorer switch.
        /// </summary>
        private void ShowMapItemInNextExplorerExecute(DomainEntity mappableItem)
        {
            using (new ApplicationWaitService())
            {
                var node = ViewModel.DataStore.FindNodeForItem(mappableItem);
                OpenInNextExplorer(node);
            }
        }

        /// <summary>
        /// Only the first element is opened; OpenInNewWindowCanExecute allows the command only for
        /// a selection of exactly one.
        /// </summary>
        private void OpenInNewWindowExecute(object items)
        {
            var ilistItems = items as IList;
            if (ilistItems != null && ilistItems.Count > 0)
            {
                var node = ViewModel.DataStore.FindNodeForItem(ilistItems[0] as DomainEntity);
                AddFloatingExplorerView(node);
            }
        }

        private bool OpenInNewWindowCanExecute(object items)
        {
            var ilistItems = items as IList;
            return ilistItems != null && ilistItems.Count == 1;
        }

        /// <summary>
        /// Asks for confirmation first, and only a Yes answer performs the reset under a wait
        /// indicator.
        /// </summary>
        private void ResetViewLayoutCommandExecute()
        {
            var messageResult = UserMessageService.AskQuestion(ProjectResources.ResetLayoutMessage, ProjectResources.ResetLayoutCaption);
            if (messageResult == MessageBoxResult.Yes)
            {
                using (new ApplicationWaitService())
                {
                    ResetViewLayoutExecute();
                }
            }
        }

        /// <summary>
        /// Explorer views are closed before their panels are emptied. Any remaining panel content
        /// is then cleared so that RemovePanelsWithEmptyContent drops every panel from PanelGroup.
        /// Overrides can rebuild default panels, and this base version always returns true.
        /// </summary>
        protected virtual bool ResetViewLayoutExecute()
        {
            foreach (var explorerView in GetExplorerViews())
            {
                explorerView.Close();
            }
            //Set all the panel contents to null in case we missed one
            foreach (var panel in GetAllPanels())
            {
                panel.Content = null;
            }
            RemovePanelsWithEmptyContent(PanelGroup);

            return true;
        }

        /// <summary>
        /// No menu items are added here; derived views add their own explorer context menu entries.
        /// </summary>
        protected virtual void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
        }

        /// <summary>
        /// The type checks use only the first selected item. For example, with a single Stop
        /// selected in a view whose T is Stop, on a data store that is not a
        /// RouteTemplateDataStore, the menu gets Fit and Remove from map (over every selected T),
        /// then Show in list and Show details.
        /// </summary>
        protected virtual void MapEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload)
        {
            if (payload.Items.Count > 0)
            {
                var item = payload.Items[0];
                if (item is T)
                {
                    var fitCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(FitOnMapExecute, Logger, true);
                    // The command argument is only the selected items of type T, so mixed
                    // selections fit just those.
                    var fitMenuItem = new ContextMenuItem("FitItem", Views.Resources.BaseManifestView.FitCaption, null, fitCommand, false, payload.Items.OfType<T>());
                    payload.MenuItems.Add(fitMenuItem);
                    var removeFromMapMenuItem = CreateRemoveFromMapMenuItem(payload.Items);
                    payload.MenuItems.Add(removeFromMapMenuItem);
                }

                var isRouteTemplateDataStore = ViewModel.DataStore is RouteTemplateDataStore;
                // Show in list and Show details are offered only for a single selection that is
                // neither a Depot nor a Cell. Service locations qualify only when the data store
                // holds route templates.
                if (payload.Items.Count == 1 && !(item is Depot) && !(item is Cell))
                {
                    if (!(item is ServiceLocation) || isRouteTemplateDataStore)
                    {
                        var showInListCommand = new DelegateCommandEx<DomainEntity>(ShowMapItemInListViewExecute, Logger, false);
                        var showInListMenuItem = new ContextMenuItem("ShowInList", Views.Resources.BaseManifestView.ShowInListCaption, null, showInListCommand, false, item);
                        payload.MenuItems.Add(showInListMenuItem);

                        if (item is Route || item is RouteTemplate || item is Stop || item is StopTemplate)
                        {
                            var showDetailsCommand = new DelegateCommandEx<DomainEntity>(ShowMapItemInNextExplorerExecute, Logger, false);
                            var showDetailsMenuItem = new ContextMenuItem("ShowDetails", Views.Resources.BaseManifestView.ShowDetailsCaption, null, showDetailsCommand, false, item);
                            payload.MenuItems.Add(showDetailsMenuItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Virtual so that derived views can change how items are removed from the map. The base
        /// item targets only the selected items of type T.
        /// </summary>
        protected virtual ContextMenuItem CreateRemoveFromMapMenuItem(IList targetItems)
        {
            var removeFromMapCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(RemoveMapItemsExecute, Logger, true);
            var removeFromMapMenuItem = new ContextMenuItem("RemoveFromMap", Views.Resources.BaseManifestView.RemoveFromMapCaption, Views.Resources.BaseManifestView.RemoveFromMapTooltip, removeFromMapCommand, false, targetItems.OfType<T>());
            return removeFromMapMenuItem;
        }
        
        /// <summary>
        /// Only explorers shown in place in a panel are returned, in panel order; other content and
        /// explorers that are not in place are skipped.
        /// </summary>
        protected List<ExplorerView<T>> GetExplorerViews()
        {
            return GetAllPanels().Select(p => p.Content).OfType<ExplorerView<T>>().Where(v => v.OpenInPlace).ToList();
        }

        /// <summary>
        /// Unlike the map menu items, this command passes a can-execute check, so the menu item is
        /// disabled unless exactly one item is selected.
        /// </summary>
        protected ContextMenuItem CreateOpenInNewWindowMenuItem(IList targetItems)
        {
            var openInNewWindowCommand = new DelegateCommandEx<IList>(OpenInNewWindowExecute, OpenInNewWindowCanExecute, Logger);
            var openInNewWindowMenuItem = new ContextMenuItem("OpenInNewWindow", Views.Resources.BaseManifestView.OpenInNewWindowCaption, null, openInNewWindowCommand, true, targetItems);
            return openInNewWindowMenuItem;
        }

        protected ContextMenuItem CreateFitOnMapMenuItem(IList targetItems)
        {
            var fitOnMapCommand = new DelegateCommandEx<IEnumerable<DomainEntity>>(FitOnMapExecute, FitOnMapCanExecute, Logger);
            var fitOnMapMenuItem = new ContextMenuItem("FitOnMap", Views.Resources.BaseManifestView.FitOnMapCaption, null, fitOnMapCommand, false, targetItems);
            return fitOnMapMenuItem;
        }

        /// <summary>
        /// The stop toolbar of an existing explorer is captured before the new explorer is created,
        /// so the new window can copy its button visibility. Nothing is added when creation returns
        /// null or the dock manager has no FloatGroups collection.
        /// </summary>
        protected void AddFloatingExplorerView(IDataTreeNode node, string detailViewResolutionString = null)
        {
            var sourceStopToolbar = GetFirstExplorerStopToolbar();

            var explorerView = CreateExplorerView(detailViewResolutionString);
            if (explorerView != null && DockLayoutManager.FloatGroups != null)
            {
                if (detailViewResolutionString != null)
                {
                    explorerView.DetailViewResolutionString = detailViewResolutionString;
                }
                explorerView.ViewModel.DisplayedNode = node;
                // AllowHide is false so that ShowDockHintsHandler suppresses auto-hide hints while
                // this panel is dragged. The resolution string is stored on the panel so
                // RestoreLayout can recreate the same detail view.
                var panel = new LayoutPanelEx
                {
                    AllowHide = false,
                    ResolutionString = detailViewResolutionString
                };
                AddContentToPanel(panel, explorerView);

                // Each new window gets its own 600 by 500 float group rather than joining an
                // existing one.
                var newFloatGroup = new FloatGroup { FloatSize = new Size(600, 500) };
                newFloatGroup.Add(panel);
                DockLayoutManager.FloatGroups.Add(newFloatGroup);
                SetRestoredPanelToolbarKeys();

                if (sourceStopToolbar != null)
                {
                    var destinationStopToolbar = GetStopToolbarForExplorerView(explorerView);
                    destinationStopToolbar?.UpdateButtonVisibilityFromToolbar(sourceStopToolbar);
                }
            }
        }

        /// <summary>
        /// Resolves a named Unity registration when a resolution string is given, or the default
        /// one when it is null. The new explorer shares this view's data store and canned view
        /// arguments.
        /// </summary>
        protected virtual ExplorerView<T> CreateExplorerView(string detailViewResolutionString = null)
        {
            var explorerView = Container.Resolve<ExplorerView<T>>(detailViewResolutionString);
            explorerView.ViewModel.DataStore = ViewModel.DataStore;
            explorerView.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            explorerView.AllowDragToOpen = true;

            return explorerView;
        }

        /// <summary>
        /// Only explorers that are not frozen and that show the same detail view kind are
        /// candidates; a null string compares against the default kind. With no candidate, a
        /// floating window is opened. If a candidate already shows the node, it is just brought
        /// forward. Otherwise the node goes to the next candidate in turn.
        /// </summary>
        protected void OpenInNextExplorer(IDataTreeNode node, string detailViewResolutionString = null)
        {
            var resolutionStringToCompare = detailViewResolutionString ?? GetDefaultDetailViewResolutionString();
            var availableExplorerViews = GetExplorerViews()
                .Where(v => !v.ViewModel.IsFrozen)
                .Where(v => v.DetailViewResolutionString == resolutionStringToCompare)
                .ToList();

            if (availableExplorerViews.Count == 0)
            {
                AddFloatingExplorerView(node, detailViewResolutionString);
                return;
            }

            if (availableExplorerViews.Any(v => v.ViewModel.DisplayedNode == node))
            {
                var foundView = availableExplorerViews.First(v => v.ViewModel.DisplayedNode == node);
                BringViewToFront(foundView);
                return;
            }

            SetCurrentExplorer(node, availableExplorerViews);

            BringViewToFront(_currentExplorerView);
        }

        protected virtual string GetDefaultDetailViewResolutionString()
        {
            return ExplorerView<T>.DefaultDetailViewResolutionString;
        }

        /// <summary>
        /// Works as a round robin over the candidate list. With three candidates and the current
        /// explorer at index 2, the next is index 0. When the current explorer is not in the list,
        /// IndexOf gives -1, so index 0 is chosen as well. The first call, with no current
        /// explorer, also takes index 0.
        /// </summary>
        private void SetCurrentExplorer(IDataTreeNode node, IList<ExplorerView<T>> availableExplorerViews)
        {
            if (_currentExplorerView == null)
            {
                _currentExplorerView = availableExplorerViews[0];
                _currentExplorerView.ViewModel.DisplayedNode = node;
            }
            else
            {
                var index = availableExplorerViews.IndexOf(_currentExplorerView);
                if (index == availableExplorerViews.Count - 1)
                {
                    _currentExplorerView = availableExplorerViews[0];
                }
                else
                {
                    _currentExplorerView = availableExplorerViews[index + 1];
                }
                _currentExplorerView.ViewModel.DisplayedNode = node;
            }
        }

        /// <summary>
        /// Views with title bar content get a caption template built from that content's type, so
        /// the template creates a fresh instance rather than reusing the given object. Views whose
        /// DataContext is a BaseViewModel get the panel caption bound to TitleInfo.Title.
        /// </summary>
        protected void AddContentToPanel(LayoutPanelEx panel, object content)
        {
            var titleContent = content as ITitleBarContentView;
            if (titleContent != null)
            {
                if (titleContent.TitleBarContent != null)
                    panel.CaptionTemplate = new DataTemplate {VisualTree = new FrameworkElementFactory(titleContent.TitleBarContent.GetType())};
                if (titleContent.TitleBarButtonExtension != null)
                    panel.ControlBoxContent = titleContent.TitleBarButtonExtension;
            }

            var baseView = content as BaseView;
            if (baseView?.DataContext is BaseViewModel)
            {
                var viewmodel = baseView.DataContext as BaseViewModel;
                var titleBinding = new Binding
                {
                    Path = new PropertyPath("TitleInfo.Title"),
                    Source = viewmodel,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                };
                panel.SetBinding(BaseLayoutItem.CaptionProperty, titleBinding);
            }

            panel.Content = content;
        }

        /// <summary>
        /// The bounds are clamped to the screen only while the dock manager is visible; otherwise
        /// the saved location is returned unchanged. The result is the top-left corner of the
        /// bounds.
        /// </summary>
        protected virtual Point CheckFloatGroupRestoreBounds(FloatGroup fGroup)
        {
            var bounds = new Rect(fGroup.FloatLocation, fGroup.FloatSize);
            if (DockLayoutManager.IsVisible)
            {
                bounds = WindowHelper.CheckScreenBounds(DockLayoutManager, bounds);
            }
            return new Point(bounds.Left, bounds.Top);
        }

        /// <summary>
        /// Panels added to PanelGroup here can never be hidden and, by default, cannot be closed.
        /// </summary>
        protected void AddPanel(string name, bool closeable = false)
        {
            var panel = new LayoutPanelEx {AllowClose = closeable, AllowHide = false, Name = name};
            PanelGroup.Add(panel);
        }

        /// <summary>
        /// The work is queued on the UI dispatcher at Loaded priority, so the layout is applied
        /// after the method returns and after pending layout work. Callers should not expect panels
        /// to exist immediately afterwards.
        /// </summary>
        protected void RestoreLayout(string xml, object viewToBringFront = null)
        {
            ThreadHelper.RunOnUI(DispatcherPriority.Loaded, () =>
                {
                    if (xml != null)
                    {
                        // The panels created by deserializing start without content; the loop
                        // further down fills them.
                        DockLayoutManager.Deserialize(xml);
                    }
                    else
                    {
                        CreateDefaultPanels();
                    }
                    var layoutPanels = GetAllPanels();
                    // Some users have saved layouts which were corrupted by a race condition in DevExpress's DockLayoutManager.
                    // This causes some panels to end up with null FloatLocation properties, which crashes the view.  We should
                    // just reset these users to the default layout instead.  (ETS-35192)
                    if (ShouldResetLayout(layoutPanels))
                    {
                        UserMessageService.ShowErrorMessage(
                            ProjectResources.SavedLayoutPresentationErrorMessage,
                            ProjectResources.SavedLayoutPresenatationErrorCaption);
                        using (new ApplicationWaitService())
                        {
                            ResetViewLayoutExecute();
                        }
                    }
                    else
                    {
                        // Every panel gets content matched by its name and resolution string;
                        // panels whose lookup gives null are removed afterwards by
                        // RemovePanelsWithEmptyContent.
                        foreach (var panel in layoutPanels)
                        {
                            var content = GetContentForPanel(panel.Name, panel.ResolutionString);
                            AddContentToPanel(panel, content);
                            // Finds the float group holding the panel, either as a direct parent
                            // or as the parent of a tabbed group that holds the panel; otherwise
                            // the result is null and no window checks follow.
                            var fGroup = panel.Parent as TabbedGroup != null ? panel.Parent as TabbedGroup is TabbedGroup ? (panel.Parent as TabbedGroup)?.Parent as FloatGroup : null : panel.Parent as FloatGroup;
                            if (fGroup != null)
                            {
                                // A closed float group marked to restore on activation is reopened
                                // before the on-screen check, so that check also covers it.
                                if (!fGroup.IsOpen && fGroup.ShouldRestoreOnActivate)
                                {
                                    fGroup.IsOpen = true;
                                }
                                if (fGroup.IsOpen && DockLayoutManager.IsVisible)
                                {
                                    // We have seen a lot of issues with fGroups getting left to be blocked off the visible screen.  
                                    //Currently the only resolution from DEV has been the bad redraw we do on startup, so we need to check for issues and fix them proactively
                                    var screenCheckRect = new Rect(fGroup.FloatLocation, fGroup.FloatSize);
                                    if (!ScreenBoundsChecker.IsDockItemHeaderOnScreen(fGroup, screenCheckRect))
                                    {
                                        fGroup.SetAtDefaultPosition(DockLayoutManager);
                                    }
                                }
                            }
                        }
                        RemovePanelsWithEmptyContent(PanelGroup);
                        // Toolbar keys are set only after empty panels are gone, and the requested
                        // view is brought forward last, once its panel exists.
                        SetRestoredPanelToolbarKeys();
                        if (viewToBringFront != null)
                        {
                            BringViewToFront(viewToBringFront);
                        }
                    }
                });
        }

        protected virtual void SetRestoredPanelToolbarKeys()
        {
        }

        /// <summary>
        /// Panel names are refreshed first so the stored names match what GetContentForPanel looks
        /// for on restore. Closed panels are cleared so they are not written into the layout.
        /// </summary>
        protected string GetLayoutXML()
        {
            UpdateExplorePanelNames();
            UpdateMapPanelNames();
            DockLayoutManager.ClosedPanels.Clear();
            return DockLayoutManager.Serialize();
        }

        /// <summary>
        /// Any name containing the ExplorerPanel prefix gets a new default explorer. Other names
        /// give null, which leads RestoreLayout to drop that panel.
        /// </summary>
        protected virtual object GetContentForPanel(string name)
        {
            if (name.Contains(BaseManifestPanels.ExplorerPanel.ToString()))
            {
                return CreateExplorerView();
            }
            return null;
        }

        /// <summary>
        /// A null resolution string falls back to the single-argument overload, so derived views
        /// that override only that overload still take part.
        /// </summary>
        protected virtual object GetContentForPanel(string name, string resolutionString)
        {
            if (resolutionString == null)
            {
                return GetContentForPanel(name);
            }
            if (name.Contains(BaseManifestPanels.ExplorerPanel.ToString()))
            {
                return CreateExplorerView(resolutionString);
            }

            return null;
        }

        protected virtual void CreateDefaultPanels()
        {
        }

        /// <summary>
        /// Opening a node from the tree goes through the same explorer routing as the map's Show
        /// details item.
        /// </summary>
        protected virtual void NodeOpenedHandler(IDataTreeNode node)
        {
            using (new ApplicationWaitService())
            {
                OpenInNextExplorer(node);
            }
        }

        /// <summary>
        /// The panel is found by reference equality with its content. Nothing happens when no panel
        /// holds the view or the dock controller is not yet available.
        /// </summary>
        protected void BringViewToFront(object view)
        {
            var bringToFrontPanel = GetAllPanels().FirstOrDefault(p => p.Content == view);
            if (bringToFrontPanel != null && DockLayoutManager.DockController != null)
            {
                DockLayoutManager.DockController.Activate(bringToFrontPanel);
                DockLayoutManager.BringToFront(bringToFrontPanel);
            }
        }

        /// <summary>
        /// Nested groups are searched before later siblings, so panels come back in visual tree
        /// order.
        /// </summary>
        private List<LayoutPanelEx> GetPanelsInGroup(LayoutGroup group)
        {
            var layoutPanels = new List<LayoutPanelEx>();
            foreach (var item in group.Items)
            {
                if (item is LayoutGroup)
                {
                    layoutPanels.AddRange(GetPanelsInGroup(item as LayoutGroup));
                }
                else if (item is LayoutPanelEx)
                {
                    layoutPanels.Add(item as LayoutPanelEx);
                }
            }
            return layoutPanels;
        }

        /// <summary>
        /// Items are visited from last to first so that RemoveAt does not shift the indexes still
        /// to be checked. Nested groups are searched recursively, but only the panels themselves
        /// are removed.
        /// </summary>
        protected void RemovePanelsWithEmptyContent(LayoutGroup layoutGroup)
        {
            if (layoutGroup == null)
            {
                return;
            }
            for (var i = layoutGroup.Items.Count - 1; i >= 0; i--)
            {
                if (layoutGroup.Items[i] is LayoutGroup)
                {
                    RemovePanelsWithEmptyContent(layoutGroup.Items[i] as LayoutGroup);
                }
                else if (layoutGroup.Items[i] is LayoutPanelEx)
                {
                    var layoutPanelEx = layoutGroup.Items[i] as LayoutPanelEx;
                    if (layoutPanelEx != null && layoutPanelEx.Content == null)
                    {
                        layoutGroup.Items.RemoveAt(i);
                    }
                }
            }
        }

        private LayoutGroup GetLayoutGroupForPanel(LayoutPanel panel, LayoutGroup group)
        {
            LayoutGroup retval = null;
            foreach (var item in group.Items)
            {
                if (item is LayoutGroup)
                {
                    retval = GetLayoutGroupForPanel(panel, item as LayoutGroup);
                    if (retval != null)
                    {
                        break;
                    }
                }
                else if (item == panel)
                {
                    retval = group;
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns the first stop toolbar found among the in-place explorers, or null when none of
        /// them shows the route and stop detail view.
        /// </summary>
        private StopToolbar GetFirstExplorerStopToolbar()
        {
            return GetExplorerViews().Select(GetStopToolbarForExplorerView).FirstOrDefault(stopToolbar => stopToolbar != null);
        }

        /// <summary>
        /// A toolbar is found only when the explorer's detail container holds a route and stop
        /// alert grid whose content is a grid detail content view; any other arrangement gives
        /// null.
        /// </summary>
        private static StopToolbar GetStopToolbarForExplorerView(ExplorerView<T> explorerView)
        {
            var detailParent = explorerView.DetailViewContainer.Content as AlertGridExplorerDetailView<Route, Stop>;
            if (detailParent == null)
            {
                return null;
            }

            var detailContent = detailParent.Content as GridExplorerDetailContentView;
            if (detailContent == null)
            {
                return null;
            }
            return detailContent.BarManager.Bars.OfType<StopToolbar>().FirstOrDefault();
        }

        #endregion

        /// <summary>
        /// On the first load only, a view not already cached is added. It is locked when its
        /// perspective is locked, provided the cache can still accept pinned views. Settings are
        /// restored after the cache step whether or not the view was newly added.
        /// </summary>
        private void LoadedHandler(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (!_manifestViewCache.IsInCache(this))
                {
                    _manifestViewCache.AddPrespectiveManifestViewToCache(this);

                    if (Perspective.IsLocked.HasValue && Perspective.IsLocked.Value)
                    {
                        //if the perspective says its locked and we have a maximum number of preserved manifestviews, lock this new one.
                        if (_manifestViewCache.CanAllowNewPinnedManifestViews)
                        {
                            ViewModel.IsLocked = true;
                        }
                    }
                }

                _loaded = true;

                RestoreSettings();
            }
        }

        /// <summary>
        /// The handler is detached while it runs, so any DockItemClosing raised by the removal and
        /// close below does not re-enter it. Panels are removed at once and their views closed;
        /// closing a whole float group is always cancelled.
        /// </summary>
        protected virtual void DockItemClosingHandler(object sender, ItemCancelEventArgs e)
        {
            DockLayoutManager.DockItemClosing -= DockItemClosingHandler;

            if (e.Item is LayoutPanelEx)
            {
                e.Item.AllowClose = true;
                e.Item.ClosingBehavior = ClosingBehavior.ImmediatelyRemove;

                DockLayoutManager.DockController.RemovePanel(e.Item as LayoutPanelEx);

                var baseView = (e.Item as LayoutPanelEx).Content as BaseView;
                if (baseView != null)
                {
                    baseView.Close();
                }
            }
            else if (e.Item is FloatGroup)
            {
                e.Cancel = true;
            }

            DockLayoutManager.DockItemClosing += DockItemClosingHandler;
        }

        /// <summary>
        /// Docking is handled here only after the left mouse button has been released. A panel that
        /// is ready to float or to dock performs that move itself, and the dock manager's own
        /// docking is cancelled when that move returns true.
        /// </summary>
        private void DockItemStartDockingHandler(object sender, ItemCancelEventArgs e)
        {
            if (Mouse.LeftButton != MouseButtonState.Released)
                return;

            if (e.Item is LayoutPanelEx)
            {
                var layoutPanelEx = e.Item as LayoutPanelEx;

                if (layoutPanelEx.ReadyToFloat) e.Cancel = layoutPanelEx.TryFloat();
                else if (layoutPanelEx.ReadyToDock) e.Cancel = layoutPanelEx.TryDock();
            }
        }

        /// <summary>
        /// Replaces the commands of the built-in Dockable and Floating items in a panel's context
        /// menu so they call the panel's TryDock and TryFloat. Each is enabled by ReadyToDock or
        /// ReadyToFloat, and the command parameter is ignored.
        /// </summary>
        private void ShowingMenuHandler(object sender, ShowingMenuEventArgs e)
        {
            var panel = e.TargetElement as LayoutPanelEx;
            if (panel == null) return;

            if (!(e.Menu is ItemContextMenu)) return;

            foreach (var barItem in e.Menu.GetItems())
            {
                if (barItem.Name == @"MenuItemDockable")
                {
                    barItem.Command = new DelegateCommand<LayoutPanelEx>(param => panel.TryDock(), param => panel.ReadyToDock);
                }
                else if (barItem.Name == @"MenuItemFloating")
                {
                    barItem.Command = new DelegateCommand<LayoutPanelEx>(param => panel.TryFloat(), param => panel.ReadyToFloat);
                }
            }
        }

        /// <summary>
        /// When the dragged panel, or any item of a dragged tabbed group, cannot be hidden, all
        /// four auto-hide hints are disabled. The event is marked handled in every case.
        /// </summary>
        private void ShowDockHintsHandler(object sender, ShowingDockHintsEventArgs e)
        {
            var layoutPanelEx = e.DraggingSource as LayoutPanelEx;
            var tabbedGroup = e.DraggingSource as TabbedGroup;

            var floating = (layoutPanelEx != null && !layoutPanelEx.AllowHide) ||
                           (tabbedGroup != null && tabbedGroup.Items.Any(x => x.AllowHide == false));

            if (floating)
            {
                e.Disable(DockHint.AutoHideTop);
                e.Disable(DockHint.AutoHideBottom);
                e.Disable(DockHint.AutoHideLeft);
                e.Disable(DockHint.AutoHideRight);
            }
            e.Handled = true;
        }

        /// <summary>
        /// The reset command always exists. The three enterprise layout commands are created only
        /// when the feature is purchased and stay null otherwise, even if ShowPurchasableFeatures
        /// makes the Allow properties true.
        /// </summary>
        private void InitializeCommands()
        {
            ResetViewLayout = new DelegateCommandEx(ResetViewLayoutCommandExecute);
            if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.EnterpriseLayouts))
            {
                SaveEnterpriseLayoutCommand = new DelegateCommandEx(SaveEnterpriseLayoutCommandExecute);
                RestoreEnterpriseLayoutCommand = new DelegateCommandEx(RestoreEnterpriseLayoutCommandExecute);
                DeleteEnterpriseLayoutCommand = new DelegateCommandEx(DeleteEnterpriseLayoutCommandExecute);
            }
        }

        #region IEnterpriseWorkspaceView Implementation

        /// <summary>
        /// After a Yes answer, the current layout is serialized through GetLayoutXML (which renames
        /// panels and clears closed ones) and handed to the view model to store.
        /// </summary>
        protected virtual void SaveEnterpriseLayoutCommandExecute()
        {
            var messageResult = UserMessageService.AskQuestion(ProjectResources.SaveEnterpriseLayoutMessage, ProjectResources.SaveEnterpriseLayoutCaption);
            if (messageResult == MessageBoxResult.Yes)
            {
                using (new ApplicationWaitService())
                {
                    ViewModel.SaveEnterpriseLayout(GetLayoutXML());
                }
            }
        }

        /// <summary>
        /// Does nothing here; derived views supply the restore, typically by passing stored XML to
        /// RestoreLayout.
        /// </summary>
        protected virtual void RestoreEnterpriseLayoutCommandExecute()
        {
        }

        /// <summary>
        /// Deletion only happens after a Yes answer and runs under a wait indicator; the view model
        /// performs the actual removal.
        /// </summary>
        protected virtual void DeleteEnterpriseLayoutCommandExecute()
        {
            var messageResult = UserMessageService.AskQuestion(ProjectResources.DeleteEnterpriseLayoutMessage, ProjectResources.DeleteEnterpriseLayoutCaption);
            if (messageResult == MessageBoxResult.Yes)
            {
                using (new ApplicationWaitService())
                {
                    ViewModel.DeleteEnterpriseLayout();
                }
            }
        }

        #endregion
    }
}
