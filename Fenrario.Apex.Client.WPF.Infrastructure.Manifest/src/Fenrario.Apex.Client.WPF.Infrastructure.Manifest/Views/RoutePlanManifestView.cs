/*
 * Builds the route planning manifest, a docking layout with an active-routes explorer, one
 * active-routes explorer per session day, a built-routes explorer and an unassigned-orders view,
 * all sharing the manifest's DataStore and selection manager. The constructor connects each child
 * explorer to that store and gives it a canned view key and a drop command. It also sets the
 * store's retrieval expressions from the current routing session. When the data tree updates,
 * DataTreeUpdatedEventHandler points each explorer at its route-set node by entity key. A session
 * change rebuilds the day views and panels and resets and refreshes the filters. Layout restore,
 * layout reset and enterprise restore each queue InitializeDayOfWeekRoutePanels, and Close
 * unsubscribes from events and closes the child views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;
using DayOfWeekFlags = Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags;
using ViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.RoutePlanManifestView;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Overrides CreateDefaultPanels and GetContentForPanel as a pair: every panel name added by
    /// this class is answered by GetContentForPanel, and any other name falls through to the base
    /// class.
    /// </summary>
    public class RoutePlanManifestView : RouteManifestView
    {
        /// <summary>
        /// Each member's ToString text is used as a panel name. CreateDefaultPanels adds panels
        /// under these names, GetContentForPanel maps the names back to content, and
        /// _dayOfWeekRoutePanelIds lists the seven day names, so renaming a member changes which
        /// panel receives which view.
        /// </summary>
        protected enum PlanPanels
        {
            ActiveRoutesPanel,
            ActiveMondayRoutesPanel,
            ActiveTuesdayRoutesPanel,
            ActiveWednesdayRoutesPanel,
            ActiveThursdayRoutesPanel,
            ActiveFridayRoutesPanel,
            ActiveSaturdayRoutesPanel,
            ActiveSundayRoutesPanel,
            BuiltRoutesPanel,
            UnassignedsPanel
        }

        /// <summary>
        /// Entity key of the session seen by the last RoutingSessionContextChangedEventHandler
        /// call. It stays null until the first call, which lets that handler leave messages alone
        /// on the initial session.
        /// </summary>
        private object _lastSessionKey;

        private readonly ExplorerView<RouteSet> _activeRoutesView;

        /// <summary>
        /// Day explorers keyed by System.DayOfWeek. InitializeDayOfWeekRouteViews rebuilds the
        /// dictionary, and it stays empty when there is no session or the session has one time unit
        /// or fewer.
        /// </summary>
        private readonly Dictionary<DayOfWeek, ExplorerView<RouteSet>> _dayOfWeekRouteViews;

        private readonly ExplorerView<RouteSet> _builtRoutesView;

        /// <summary>
        /// Names of the seven day panels. InitializeDayOfWeekRoutePanels uses them to pick the day
        /// panels out of GetAllPanels.
        /// </summary>
        private readonly List<string> _dayOfWeekRoutePanelIds = new List<string>()
        {
            RoutePlanManifestView.PlanPanels.ActiveMondayRoutesPanel.ToString(),
            RoutePlanManifestView.PlanPanels.ActiveTuesdayRoutesPanel.ToString(),
            RoutePlanManifestView.PlanPanels.ActiveWednesdayRoutesPanel.ToString(),
            RoutePlanManifestView.PlanPanels.ActiveThursdayRoutesPanel.ToString(),
            RoutePlanManifestView.PlanPanels.ActiveFridayRoutesPanel.ToString(),
            RoutePlanManifestView.PlanPanels.ActiveSaturdayRoutesPanel.ToString(),
            RoutePlanManifestView.PlanPanels.ActiveSundayRoutesPanel.ToString()
        };

        private readonly IApplicationStatusService _statusService;

        private readonly UnassignedsView _unassignedsView;

        /// <summary>
        /// Holds the floating stop query panel while it is open and null otherwise. Close and the
        /// session handler check it before CloseStopQueryPanel or a refresh dereferences it.
        /// </summary>
        private LayoutPanelEx _stopQueryPanel;

        public ICommand OpenStopQueryViewCommand { get; set; }

        private readonly IEventAggregator _eventAggregator;

        private readonly RouteContextMenuActions _routeContextMenuActions;

        public RoutePlanManifestView(IUnityContainer container,
                                     ICustomLogger logger,
                                     IEventAggregator eventAggregator,
                                     IApplicationStatusService statusService,
                                     RouteManifestViewModel routeManifestViewModel,
                                     ManifestPersistableSettings manifestPersistableSettings,
                                     RouteScoreboardView routeScoreboardView)
            : base(container, logger, routeManifestViewModel, manifestPersistableSettings, routeScoreboardView)
        {
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            _statusService.RegisterView(this);
            UpdateTitle();
            _routeContextMenuActions = Container.Resolve<RouteContextMenuActions>();
            // The manifest's own canned view uses the PlanAll route type. The child explorers
            // below use PlanActive, PlanBuilt or a per-day route type.
            ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs()
            {
                Key = RouteType.PlanAll.ToGuidKey(),
                Name = RouteType.PlanAll.ToLocalizedString()
            };
            Loaded += RoutePlanManifestView_Loaded;

            // Both drop commands pass dropped routes through the same route context menu items
            // used for right-click actions (see MoveToActiveExecute and MoveToBuiltExecute).
            var moveToPlanActiveCommand = new DelegateCommandEx<object>(MoveToActiveExecute, MoveToActiveCanExecute, logger);
            var moveToPlanBuiltCommand = new DelegateCommandEx<object>(MoveToBuiltExecute, MoveToBuiltCanExecute, logger);

            _activeRoutesView = Container.Resolve<ExplorerView<RouteSet>>();
            _activeRoutesView.ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs
                                                                        {
                                                                            Key = RouteType.PlanActive.ToGuidKey(),
                                                                            Name = RouteType.PlanActive.ToLocalizedString()
                                                                        };
            // Sharing the manifest's DataStore means every explorer reads one data tree.
            // DataTreeUpdatedEventHandler later chooses which node each explorer displays.
            _activeRoutesView.ViewModel.DataStore = ViewModel.DataStore;
            _activeRoutesView.ViewModel.TitleOverride = ViewResources.ActiveRoutesCaption;
            _activeRoutesView.OpenInPlace = false;
            _activeRoutesView.NodeOpened += NodeOpenedHandler;
            _activeRoutesView.DropCommand = moveToPlanActiveCommand;
            _activeRoutesView.ToolbarLayoutKey = RouteType.PlanActive.ToGuidKey();

            // Created before either initializer runs, because InitializeDayOfWeekRouteViews clears
            // and fills this dictionary.
            _dayOfWeekRouteViews = new Dictionary<DayOfWeek, ExplorerView<RouteSet>>();
            // Session is dereferenced here without a null check, so constructing this view
            // requires a current routing session.
            if (RoutingSessionContext.Current.Session.IsRollingSession)
            {
                InitializeRollingSessionDayAndWeekRouteViews();
            }
            else
            {
                InitializeDayOfWeekRouteViews();
            }
            // The scoreboard's day and week filters are enabled whatever the session type.
            routeScoreboardView.ViewModel.EnableDayAndWeekFilters = true;
            routeScoreboardView.ViewModel.InitializeDaysAndWeekFilters();

            _builtRoutesView = Container.Resolve<ExplorerView<RouteSet>>();
            _builtRoutesView.ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs
                                                                        {
                                                                            Key = RouteType.PlanBuilt.ToGuidKey(),
                                                                            Name = RouteType.PlanBuilt.ToLocalizedString()
                                                                        };
            _builtRoutesView.ViewModel.DataStore = ViewModel.DataStore;
            _builtRoutesView.ViewModel.TitleOverride = ViewResources.BuiltRoutesCaption;
            _builtRoutesView.OpenInPlace = false;
            _builtRoutesView.NodeOpened += NodeOpenedHandler;
            _builtRoutesView.DropCommand = moveToPlanBuiltCommand;
            _builtRoutesView.ToolbarLayoutKey = RouteType.PlanBuilt.ToGuidKey();

            _unassignedsView = Container.Resolve<UnassignedsView>();
            _unassignedsView.UnassignedsListView.AutoSelectFirstItem = false;
            var unassignedsListModel = _unassignedsView.UnassignedsListView.ViewModel as UnassignedOrderGroupMasterDetailListViewModel;
            // The as-cast leaves ForceBatchRetrieval untouched when the list view model is some
            // other type.
            if (unassignedsListModel != null) unassignedsListModel.ForceBatchRetrieval = true;
            _unassignedsView.ViewModel.DataStore = routeManifestViewModel.DataStore;
            // Registration with the shared selection manager lets ShowItemInList select an
            // unassigned order group through the manifest's DataStore. Close unregisters it.
            ViewModel.DataStore.SelectionManager.Register(_unassignedsView.ViewModel);

            // The retrieval expressions and the unassigneds filter both capture the session key at
            // this moment. RoutingSessionContextChangedEventHandler rebuilds both when the session
            // changes.
            ViewModel.DataStore.RetrievalExpressions = this.GetPlanningRetrievalExpressions();
            _unassignedsView.ViewModel.ListViewModel.LocalContextExpression = this.GetUnassignedsForSessionExpression();

            // Insert positions are fixed. Recalculate goes to index 2 and the stop query button to
            // index 3 directly after it, so changing the base toolbar's items shifts where both
            // land.
            MainBar.ItemLinks.Insert(2, RecalculateButton);

            OpenStopQueryViewCommand = new DelegateCommandEx(OpenStopQueryViewCommandExecute, OpenStopQueryViewCommandCanExecute, logger);
            var stopQueryButton = new BarButtonItem()
            {
                Command = OpenStopQueryViewCommand,
                Glyph = ImageTool.BitmapToBitmapSource(ViewResources.StopQuery),
                Content = ViewResources.OpenStopQueryCaption,
                Hint = ViewResources.OpenStopQueryTooltip
            };
            MainBar.ItemLinks.Insert(3, stopQueryButton);

            // The header item is added only with the rolling horizon permission.
            // UpdateRollingSessionHeader still sets its IsVisible, and that comes out false
            // without the permission.
            if (UserPermissions.HasRollingHorizonRouting)
            {
                MainBar.ItemLinks.Add(RollingHorizonSessionHeader);
            }
            MainBar.ItemLinks.Add(ManifestMessage);

            // Automatic refresh on context change is off. The session handler refreshes the tree
            // itself after installing new retrieval expressions, so the reload uses the new
            // session key.
            ViewModel.DataStore.RefreshOnContextChanged = false;
            // Close removes both subscriptions.
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(RoutingSessionContextChangedEventHandler);
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedHandler);
            UpdateRollingSessionHeader();
        }

        /// <summary>
        /// Without the rolling horizon permission the title is always PlanTitle, set directly on
        /// TitleInfo. With the permission, the title depends on whether the current session is
        /// rolling, and a null session counts as daily.
        /// </summary>
        protected virtual void UpdateTitle()
        {
            if (UserPermissions.HasRollingHorizonRouting)
            {
                if (RoutingSessionContext.Current.Session != null &&
                    RoutingSessionContext.Current.Session.IsRollingSession)
                {
                    ViewModel.UpdateTitle(ViewResources.RollingPlanTitle);
                }
                else
                {
                    ViewModel.UpdateTitle(ViewResources.DailyPlanTitle);
                }
                // Forces WPF to re-evaluate CanExecute on all commands after the title switch.
                CommandManager.InvalidateRequerySuggested();
            }
            else
            {
                ViewModel.TitleInfo.Title = ViewResources.PlanTitle;
            }
        }

        /// <summary>
        /// The layout comes from the enterprise layout when that is allowed and present, and
        /// otherwise from the saved plan layout. Either way the active routes view is passed along
        /// with it.
        /// </summary>
        protected override void RestoreSettings()
        {
            if (AllowRestoreEnterpriseLayout && HasEnterpriseLayout)
            {
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout, _activeRoutesView);
            }
            else
            {
                RestoreLayout(ManifestViewSettings.RoutePlanManifestLayout, _activeRoutesView);
            }
            // Day panels are filled at Loaded priority, so the panels created by RestoreLayout
            // exist by name before InitializeDayOfWeekRoutePanels searches for them.
            ThreadHelper.RunOnUI(DispatcherPriority.Loaded, InitializeDayOfWeekRoutePanels);
            RestoreScoreboardLayout(ManifestViewSettings.RoutePlanScoreboardConfiguration);
            base.RestoreSettings();
        }

        protected override void SaveSettings()
        {
            ManifestViewSettings.RoutePlanManifestLayout = GetLayoutXML();
            ManifestViewSettings.RoutePlanScoreboardConfiguration = ScoreboardConfiguration;
            // The day filter and business days are saved only for a session with more than one
            // time unit, the same condition under which day views exist. A one-unit session leaves
            // the previously saved values as they were.
            if ((RoutingSessionContext.Current.Session != null) &&
                 (((RoutingSession)RoutingSessionContext.Current.Session).NumberOfTimeUnits > 1))
            {
                ManifestViewSettings.ScoreboardDayOfWeekFilter = _scoreboardView.ViewModel.SelectedDaysOfTheWeekList.ToList();
                ManifestViewSettings.LastSessionBusinessDays = ((RoutingSession)RoutingSessionContext.Current.Session).BusinessWeekValue;
            }
            base.SaveSettings();
        }

        /// <summary>
        /// Finds the child view that shows the item. Unassigned order groups go to the unassigneds
        /// view, and a stop opens its parent route in the next explorer. A route is brought forward
        /// only when its parent node is the one shown by the active or built explorer. Routes shown
        /// only in a day explorer, and items with no node in the DataStore, cause no change.
        /// </summary>
        protected override void ShowItemInList(DomainEntity item)
        {
            if (item is UnassignedOrderGroup)
            {
                BringViewToFront(_unassignedsView);
                ViewModel.DataStore.SelectionManager.SelectItems(new List<object>() { item });
            }
            else
            {
                var node = ViewModel.DataStore.FindNodeForItem(item);
                if (node != null)
                {
                    var parentNode = node.Parent;
                    if (item is Route)
                    {
                        if (_activeRoutesView.ViewModel.DisplayedNode == parentNode)
                        {
                            BringViewToFront(_activeRoutesView);
                            ViewModel.DataStore.SelectionManager.SelectItems(new List<object>() { item });
                            return;
                        }
                        if (_builtRoutesView.ViewModel.DisplayedNode == parentNode)
                        {
                            BringViewToFront(_builtRoutesView);
                            ViewModel.DataStore.SelectionManager.SelectItems(new List<object>() { item });
                            return;
                        }
                    }
                    else if (item is Stop)
                    {
                        OpenInNextExplorer(parentNode, null);
                        // Selection runs through ThreadHelper.RunOnUI at Send priority rather than
                        // inline after OpenInNextExplorer.
                        ThreadHelper.RunOnUI(DispatcherPriority.Send, () => ViewModel.DataStore.SelectionManager.SelectItems(new List<object>() { item }));
                    }
                }
            }
        }

        /// <summary>
        /// Day panels are added between the active and built panels, one for each business day of
        /// the current session.
        /// </summary>
        protected override void CreateDefaultPanels()
        {
            base.CreateDefaultPanels();
            this.AddPanel(PlanPanels.ActiveRoutesPanel.ToString(), false);
            this.AddDayOfWeekRoutePanels();

            this.AddPanel(PlanPanels.BuiltRoutesPanel.ToString(), false);
            this.AddPanel(PlanPanels.UnassignedsPanel.ToString(), false);
        }

        /// <summary>
        /// Splits the session's BusinessWeekValue into single day flags and adds one panel per
        /// matching flag. This depends only on the business week and not on NumberOfTimeUnits, so a
        /// panel can exist for a day that has no view; InitializeDayOfWeekRoutePanels hides such
        /// panels. The cast requires a current session.
        /// </summary>
        private void AddDayOfWeekRoutePanels()
        {
            var weekDayFlags =
                ((RoutingSession)RoutingSessionContext.Current.Session).BusinessWeekValue.SplitDays();
            weekDayFlags.ForEach((dw) =>
                                 {
                                     if (dw == DayOfWeekFlags.Monday)
                                     {
                                         this.AddPanel(PlanPanels.ActiveMondayRoutesPanel.ToString(), false);
                                     }
                                     else if (dw == DayOfWeekFlags.Tuesday)
                                     {
                                         this.AddPanel(PlanPanels.ActiveTuesdayRoutesPanel.ToString(), false);
                                     }
                                     else if (dw == DayOfWeekFlags.Wednesday)
                                     {
                                         this.AddPanel(PlanPanels.ActiveWednesdayRoutesPanel.ToString(), false);
                                     }
                                     else if (dw == DayOfWeekFlags.Thursday)
                                     {
                                         this.AddPanel(PlanPanels.ActiveThursdayRoutesPanel.ToString(), false);
                                     }
                                     else if (dw == DayOfWeekFlags.Friday)
                                     {
                                         this.AddPanel(PlanPanels.ActiveFridayRoutesPanel.ToString(), false);
                                     }
                                     else if (dw == DayOfWeekFlags.Saturday)
                                     {
                                         this.AddPanel(PlanPanels.ActiveSaturdayRoutesPanel.ToString(), false);
                                     }
                                     else if (dw == DayOfWeekFlags.Sunday)
                                     {
                                         this.AddPanel(PlanPanels.ActiveSundayRoutesPanel.ToString(), false);
                                     }
                                 });
        }

        /// <summary>
        /// A day panel name returns that day's explorer when the day is in _dayOfWeekRouteViews,
        /// and a bare object otherwise. InitializeDayOfWeekRoutePanels treats any content that is
        /// not an explorer as a sign to hide the panel.
        /// </summary>
        protected override object GetContentForPanel(string name)
        {
            if (name == PlanPanels.ActiveRoutesPanel.ToString())
            {
                return _activeRoutesView;
            }

            if (name == PlanPanels.ActiveMondayRoutesPanel.ToString())
            {
                if (_dayOfWeekRouteViews.ContainsKey(System.DayOfWeek.Monday))
                {
                    return _dayOfWeekRouteViews[System.DayOfWeek.Monday];
                }
                return new object();
            }

            if (name == PlanPanels.ActiveTuesdayRoutesPanel.ToString())
            {
                if (_dayOfWeekRouteViews.ContainsKey(System.DayOfWeek.Tuesday))
                {
                    return _dayOfWeekRouteViews[System.DayOfWeek.Tuesday];
                }
                return new object();
            }

            if (name == PlanPanels.ActiveWednesdayRoutesPanel.ToString())
            {
                if (_dayOfWeekRouteViews.ContainsKey(System.DayOfWeek.Wednesday))
                {
                    return _dayOfWeekRouteViews[System.DayOfWeek.Wednesday];
                }
                return new object();
            }

            if (name == PlanPanels.ActiveThursdayRoutesPanel.ToString())
            {
                if (_dayOfWeekRouteViews.ContainsKey(System.DayOfWeek.Thursday))
                {
                    return _dayOfWeekRouteViews[System.DayOfWeek.Thursday];
                }
                return new object();
            }

            if (name == PlanPanels.ActiveFridayRoutesPanel.ToString())
            {
                if (_dayOfWeekRouteViews.ContainsKey(System.DayOfWeek.Friday))
                {
                    return _dayOfWeekRouteViews[System.DayOfWeek.Friday];
                }
                return new object();
            }

            if (name == PlanPanels.ActiveSaturdayRoutesPanel.ToString())
            {
                if (_dayOfWeekRouteViews.ContainsKey(System.DayOfWeek.Saturday))
                {
                    return _dayOfWeekRouteViews[System.DayOfWeek.Saturday];
                }
                return new object();
            }

            if (name == PlanPanels.ActiveSundayRoutesPanel.ToString())
            {
                if (_dayOfWeekRouteViews.ContainsKey(System.DayOfWeek.Sunday))
                {
                    return _dayOfWeekRouteViews[System.DayOfWeek.Sunday];
                }
                return new object();
            }

            if (name == PlanPanels.BuiltRoutesPanel.ToString())
            {
                return _builtRoutesView;
            }

            if (name == PlanPanels.UnassignedsPanel.ToString())
            {
                return _unassignedsView;
            }

            return base.GetContentForPanel(name);
        }

        /// <summary>
        /// After the base handler runs, route-set nodes directly under the tree root are matched by
        /// entity key. PlanActive goes to the active explorer, PlanBuilt to the built explorer, and
        /// each day's applicable route type to that day's explorer. The active and built explorers
        /// get null when no node matches.
        /// </summary>
        protected override void DataTreeUpdatedEventHandler(object o)
        {
            base.DataTreeUpdatedEventHandler(o);
            var routeSetNodes = ViewModel.DataStore.DataTreeRoot.Children;
            _activeRoutesView.ViewModel.DisplayedNode =
                routeSetNodes.FirstOrDefault(c => c.Item.EntityKey == RouteType.PlanActive.ToEntityKey());
            _dayOfWeekRouteViews.Keys.ForEach((dw) =>
                {
                    var routeType = dw.ToApplicableRouteType();
                    // Look for node corresponding to route type
                    //  If Found, assign that node to the next DayViewExplorer
                    //  If not Found, create new node and assign to next dayView
                    var foundDowNode = routeSetNodes.FirstOrDefault(c => c.Item.EntityKey == routeType.ToEntityKey());
                    if (foundDowNode != null)
                    {
                        _dayOfWeekRouteViews[dw].ViewModel.DisplayedNode = foundDowNode;
                    }
                    else
                    {
                        // A day with no route set yet gets an empty RouteSet wrapped in a node
                        // whose Parent is the tree root. The node is assigned only to the day
                        // explorer and is not inserted into the root's Children, so a fresh one is
                        // built on every tree update until a real node appears.
                        var newRouteSetEntitty = new RouteSet()
                        {
                            Type = routeType,
                            Routes = new List<Route>()
                        };
                        var dayOfWeekRouteSetNode = new DataTreeNode()
                        {
                            Item = newRouteSetEntitty,
                            Parent = ViewModel.DataStore.DataTreeRoot,
                            Children = new List<IDataTreeNode>()
                        };
                        _dayOfWeekRouteViews[dw].ViewModel.DisplayedNode = dayOfWeekRouteSetNode;
                    }
                });
            _builtRoutesView.ViewModel.DisplayedNode =
                routeSetNodes.FirstOrDefault(c => c.Item.EntityKey == RouteType.PlanBuilt.ToEntityKey());
        }

        /// <summary>
        /// Continues only when the base reset reports success. It then restores the default plan
        /// layout and refills the day panels at Loaded priority, returning true; otherwise it
        /// returns false.
        /// </summary>
        protected override bool ResetViewLayoutExecute()
        {
            if (base.ResetViewLayoutExecute())
            {
                OpenMapViews.Clear();
                ManifestViewSettings.ResetPlanManifestLayout();
                RestoreLayout(ManifestViewSettings.RoutePlanManifestLayout);
                ThreadHelper.RunOnUI(DispatcherPriority.Loaded, InitializeDayOfWeekRoutePanels);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every open map view must be a RouteMapView, otherwise Cast throws InvalidCastException
        /// during enumeration.
        /// </summary>
        protected override void SetRestoredPanelToolbarKeys()
        {
            GetExplorerViews().ForEach(ev => ev.ToolbarLayoutKey = RouteExplorerToolbarGuid);
            OpenMapViews.Cast<RouteMapView>().ForEach(omv => omv.ToolbarLayoutKey = RouteType.PlanAll.ToGuidKey());
        }

        public override void Close()
        {
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(RoutingSessionContextChangedEventHandler);
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedHandler);
            ViewModel.DataStore.SelectionManager.Unregister(this._unassignedsView.ViewModel);
            _activeRoutesView.Close();
            _builtRoutesView.Close();
            _unassignedsView.Close();
            // ActiveSubsetSourceDataStore is static on RouteContextMenuActions. It is cleared only
            // while it still points at this manifest's DataStore, so a value set by another
            // manifest is left alone.
            if (RouteContextMenuActions.ActiveSubsetSourceDataStore == this.ViewModel.DataStore)
            {
                RouteContextMenuActions.ActiveSubsetSourceDataStore = null;
            }
            // CloseStopQueryPanel dereferences the panel, hence the null check. Closing this way
            // also saves the panel's float size and location.
            if (this._stopQueryPanel != null)
            {
                CloseStopQueryPanel();
            }
            // Day explorers are closed after the fixed child views and before the base class
            // closes.
            _dayOfWeekRouteViews.Values.ForEach((view) => view.Close());
            base.Close();
        }

        /// <summary>
        /// Only a Yes answer resets. Unlike ResetViewLayoutExecute, the base reset result is not
        /// checked, and the layout comes from the enterprise layout rather than saved settings.
        /// </summary>
        protected override void RestoreEnterpriseLayoutCommandExecute()
        {
            if (this.UserMessageService.AskQuestion(ProjectResources.RestoreEnterpriseLayoutMessage, ProjectResources.RestoreEnterpriseLayoutCaption) == MessageBoxResult.Yes)
            {
                base.ResetViewLayoutExecute();
                this.OpenMapViews.Clear();
                RestoreLayout(ViewModel.EnterpriseManifestLayout.Layout);
                ThreadHelper.RunOnUI(DispatcherPriority.Loaded, this.InitializeDayOfWeekRoutePanels);
            }
        }


        /// <summary>
        /// Pairs a Planning-phase expression with equality on RoutingSessionEntityKey. The key is
        /// read once at call time, so the list must be rebuilt whenever the session changes.
        /// </summary>
        protected List<SimpleExpressionBase> GetPlanningRetrievalExpressions()
        {
            var expressions = new List<SimpleExpressionBase>()
            {
                RoutePhase.Planning.GetEqualToExpression(),
                new EqualToExpression()
                    {
                        PropertyName = "RoutingSessionEntityKey",
                        Value = RoutingSessionContext.GetCurrentSessionKey()
                    }
            };
            return expressions;
        }

        /// <summary>
        /// On load, any scoreboard configuration is labelled as the PlanAll scoreboard. The status
        /// service is told whether the session is rolling or daily, and a null session counts as
        /// daily.
        /// </summary>
        private void RoutePlanManifestView_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.ScoreboardConfiguration != null)
            {
                this.ScoreboardConfiguration.Identifier = RouteType.PlanAll.ToString();
                this.ScoreboardConfiguration.Title = ViewResources.PlanTitle;
            }

            if (_statusService?.ViewModel != null)
            {
                if (RoutingSessionContext.Current.Session != null && RoutingSessionContext.Current.Session.IsRollingSession)
                {
                    _statusService.ViewModel.CurrentSessionType = typeof(RollingRoutingSession);
                }
                else
                {
                    _statusService.ViewModel.CurrentSessionType = typeof(DailyRoutingSession);
                }
            }
        }

        /// <summary>
        /// A drop is accepted only when the payload is a List&lt;Route&gt; and the route context
        /// menu offers a "MoveToPlanBuilt" item whose CanExecute is true. Any other payload, or a
        /// missing item, returns false.
        /// </summary>
        private bool MoveToBuiltCanExecute(object dropData)
        {
            var route = dropData as List<Route>;
            if (route != null)
            {
                var item = _routeContextMenuActions.GetContextMenuItems(route, null).FindMenuItem("MoveToPlanBuilt");
                if (item != null) return item.CanExecute();
            }
            return false;
        }

        /// <summary>
        /// Runs the same context menu action a user would pick by hand. A wrong payload type or a
        /// missing item does nothing.
        /// </summary>
        private void MoveToBuiltExecute(object dropData)
        {
            var route = dropData as List<Route>;
            if (route != null)
            {
                var item = _routeContextMenuActions.GetContextMenuItems(route, null).FindMenuItem("MoveToPlanBuilt");
                if (item != null) item.Execute();
            }
        }

        /// <summary>
        /// Same check as MoveToBuiltCanExecute, but against the "MoveToPlanActive" item. It is also
        /// the drop check for every day explorer.
        /// </summary>
        private bool MoveToActiveCanExecute(object dropData)
        {
            var route = dropData as List<Route>;
            if (route != null)
            {
                var item = _routeContextMenuActions.GetContextMenuItems(route, null).FindMenuItem("MoveToPlanActive");
                if (item != null) return item.CanExecute();
            }
            return false;
        }

        /// <summary>
        /// Shared by the active explorer and all day explorers, so a drop on any day moves the
        /// routes to plan active in the same way.
        /// </summary>
        private void MoveToActiveExecute(object dropData)
        {
            var route = dropData as List<Route>;
            if (route != null)
            {
                var item = _routeContextMenuActions.GetContextMenuItems(route, null).FindMenuItem("MoveToPlanActive");
                if (item != null) item.Execute();
            }
        }

        /// <summary>
        /// Unassigneds are filtered on SessionEntityKey, a different property name from the
        /// RoutingSessionEntityKey used for routes.
        /// </summary>
        private EqualToExpression GetUnassignedsForSessionExpression()
        {
            var sessionKeyExpression = new EqualToExpression
            {
                PropertyName = "SessionEntityKey",
                Value = RoutingSessionContext.GetCurrentSessionKey()
            };
            return sessionKeyExpression;
        }

        /// <summary>
        /// Order matters here. Day views must be rebuilt before their panels are refilled, and
        /// retrieval expressions replaced before RefreshTree, or the tree reloads with the previous
        /// session key. Switching from session A to session B clears messages. The first event
        /// after construction, when _lastSessionKey is null, or reloading A keeps them.
        /// </summary>
        private void RoutingSessionContextChangedEventHandler(object o)
        {
            var sessionKey = RoutingSessionContext.Current?.Session?.EntityKey;
            if (_lastSessionKey != null && !Equals(_lastSessionKey, sessionKey))
            {
                // Clear any displayed manifest messages (errors or info messages), because it is now "stale".
                // But not on the initial set of the session key, or on a subsequent load of the same session.
                ViewModel.ManifestInfoMessage = string.Empty;
                ViewModel.ManifestErrorMessage = string.Empty;
            }
            _lastSessionKey = sessionKey;
            this.ScoreboardView.ViewModel.CalculateRoutesNeeded = true; // Requery for number of routes needed when session changes
            InitializeDayOfWeekRouteViews();
            InitializeDayOfWeekRoutePanels();
            ViewModel.DataStore.RetrievalExpressions = this.GetPlanningRetrievalExpressions();
            ViewModel.DataStore.RefreshTree();
            // The new session filter is set before the refresh so the unassigneds list reloads for
            // the new session.
            _unassignedsView.ViewModel.ListViewModel.LocalContextExpression = this.GetUnassignedsForSessionExpression();
            _unassignedsView.ViewModel.ListViewModel.Refresh(false, true);
            if (this._stopQueryPanel != null)
            {
                ((StopQueryListViewModel)((StopQueryListView)_stopQueryPanel.Content).ViewModel).Refresh(false,true);
            }
            UpdateTitle();
            UpdateRollingSessionHeader();
        }

        private bool OpenStopQueryViewCommandCanExecute(object arg)
        {
            return true;
        }

        /// <summary>
        /// An open stop query view is brought forward and reused. A new floating panel is created
        /// only when no panel holds one.
        /// </summary>
        private void OpenStopQueryViewCommandExecute(object obj)
        {
            var view = GetAllPanels()
                .Select(p => p.Content)
                .OfType<StopQueryListView>()
                .FirstOrDefault();

            if (view == null)
            {
                OpenStopQueryPanel();
            }
            else
            {
                BringViewToFront(view);
            }
        }

        private void CloseStopQueryCommandExecute(LayoutPanelEx stopQueryPanel)
        {
            CloseStopQueryPanel();
        }

        /// <summary>
        /// The panel floats in its own FloatGroup and cannot be hidden or docked. Its size and
        /// location come from RoutePlanStopQueryConfiguration, which CloseStopQueryPanel writes
        /// back, and CheckFloatGroupRestoreBounds may adjust the location. The view is initialized
        /// last, once the panel is in the layout.
        /// </summary>
        private void OpenStopQueryPanel()
        {
            var stopQueryPanel = new LayoutPanelEx
            {
                AllowHide = false,
                AllowDock = false,
                AllowDockToDocumentGroup = false
            };
            var stopQueryView = Container.Resolve<StopQueryListView>();
            ((StopQueryListViewModel)stopQueryView.ViewModel).DataStore = this.ViewModel.DataStore;
            this.AddContentToPanel(stopQueryPanel, stopQueryView);
            var floatGroup = new FloatGroup()
            {
                FloatSize = this.ManifestViewSettings.RoutePlanStopQueryConfiguration.FloatSize,
                FloatLocation = this.ManifestViewSettings.RoutePlanStopQueryConfiguration.FloatLocation
            };
            floatGroup.FloatLocation = CheckFloatGroupRestoreBounds(floatGroup);
            floatGroup.Add(stopQueryPanel);
            this.DockLayoutManager.FloatGroups.Add(floatGroup);
            // The panel's close button calls CloseStopQueryPanel, which saves the float settings
            // and clears _stopQueryPanel.
            stopQueryPanel.CloseCommand = new DelegateCommandEx<LayoutPanelEx>(CloseStopQueryCommandExecute, true);
            _stopQueryPanel = stopQueryPanel;
            stopQueryView.Initialize(null);
        }

        /// <summary>
        /// Requires _stopQueryPanel to be non-null. Location is saved only when the panel reports
        /// one, while size is always taken from ActualWidth and ActualHeight before the panel
        /// closes.
        /// </summary>
        private void CloseStopQueryPanel()
        {
            if (this._stopQueryPanel.FloatLocation.HasValue)
            {
                this.ManifestViewSettings.RoutePlanStopQueryConfiguration.FloatLocation = this._stopQueryPanel.FloatLocation.Value;
            }
            this.ManifestViewSettings.RoutePlanStopQueryConfiguration.FloatSize = new Size(this._stopQueryPanel.ActualWidth, this._stopQueryPanel.ActualHeight);
            this.DockLayoutManager.DockController.Close(this._stopQueryPanel);
            _stopQueryPanel = null;
        }

        /// <summary>
        /// Builds explorers only for a session with more than one time unit. It walks at most seven
        /// dates from StartDate, keeps days whose flag is set in BusinessWeekValue, and stops once
        /// it holds min(NumberOfTimeUnits, 7) days. Example: with a Monday start, a Monday–Friday
        /// week and 3 units, it keeps Monday, Tuesday and Wednesday. With 14 units the cap is 7 but
        /// only five days are set, so all seven iterations run and Monday–Friday are kept.
        /// </summary>
        private void InitializeDayOfWeekRouteViews()
        {
            _dayOfWeekRouteViews.Clear();
            if (RoutingSessionContext.Current != null && RoutingSessionContext.Current.Session != null)
            {
                if (((RoutingSession)RoutingSessionContext.Current.Session).NumberOfTimeUnits > 1)
                {
                    var moveToDayOfWeekCommand = new DelegateCommandEx<object>(this.MoveToActiveExecute, this.MoveToActiveCanExecute, Logger);
                    var weekDayFlags = ((RoutingSession)RoutingSessionContext.Current.Session).BusinessWeekValue.ToBaseDayOfWeekFlags();
                    var sessionStartDate = Convert.ToDateTime(((RoutingSession)RoutingSessionContext.Current.Session).StartDate);
                    var sessionNoofTimeUnits = ((RoutingSession)RoutingSessionContext.Current.Session).NumberOfTimeUnits;
                    var downIteration = sessionNoofTimeUnits > 7 ? 7 : sessionNoofTimeUnits;
                    var displayDays = new List<DayOfWeek>();
                    var currentSessionIteration = sessionStartDate;
                    for (int i = 1; i <= 7; i++)
                    {
                        if (weekDayFlags.IsSet(currentSessionIteration.DayOfWeek))
                        {
                            displayDays.Add(currentSessionIteration.DayOfWeek);
                        }
                        if (displayDays.Count == downIteration) break;
                        currentSessionIteration = currentSessionIteration.AddDays(1);
                    }

                    displayDays.ForEach((dw) =>
                    {
                        var view = Container.Resolve<ExplorerView<RouteSet>>();
                        var routeType = dw.ToApplicableRouteType();
                        view.ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs
                        {
                            Key = routeType.ToGuidKey(),
                            Name = routeType.ToLocalizedString()
                        };
                        view.ViewModel.DataStore = ViewModel.DataStore;
                        // The caption formats the DayOfWeek name into DayOfWeekRoutesCaption.
                        view.ViewModel.TitleOverride = string.Format(ViewResources.DayOfWeekRoutesCaption, dw);
                        view.OpenInPlace = false;
                        view.NodeOpened += NodeOpenedHandler;
                        view.DropCommand = moveToDayOfWeekCommand;
                        // Day explorers share the PlanActive toolbar key and the move-to-active
                        // drop command.
                        view.ToolbarLayoutKey = RouteType.PlanActive.ToGuidKey();
                        // Add throws on a duplicate key. Seven consecutive dates give each
                        // DayOfWeek at most once, and the dictionary was cleared first.
                        _dayOfWeekRouteViews.Add(dw, view);
                    });
                }
            }
        }

        private void InitializeRollingSessionDayAndWeekRouteViews()
        {
            InitializeDayOfWeekRouteViews();
        }

        /// <summary>
        /// For each day panel in the layout, if GetContentForPanel returns a day explorer, the
        /// explorer is placed in the panel, shown and captioned with its day name; otherwise the
        /// panel is hidden. This must run after InitializeDayOfWeekRouteViews and after the layout
        /// has created the panels.
        /// </summary>
        private void InitializeDayOfWeekRoutePanels()
        {
            var dayOfWeekRoutePanels = GetAllPanels().Where(p => _dayOfWeekRoutePanelIds.Contains(p.Name));
            foreach (var panel in dayOfWeekRoutePanels)
            {
                var content = GetContentForPanel(panel.Name);
                var explorerView = content as ExplorerView<RouteSet>;
                if (explorerView != null)
                {
                    this.AddContentToPanel(panel, explorerView);
                    panel.Visibility = Visibility.Visible;
                    // A reverse lookup by reference recovers the day that owns this explorer, for
                    // the tab caption.
                    var dayOfWeek = _dayOfWeekRouteViews.Keys.FirstOrDefault(dw => _dayOfWeekRouteViews[dw] == content);
                    panel.TabCaption = dayOfWeek.ToString();
                }
                else
                {
                    panel.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// The header is visible only with the permission and a rolling session. The active weeks
        /// text is NumberOfTimeUnits divided by 7 with integer division, so 20 units shows 2.
        /// </summary>
        private void UpdateRollingSessionHeader()
        {
            RollingHorizonSessionHeader.IsVisible = UserPermissions.HasRollingHorizonRouting &&
                                                     RoutingSessionContext.Current.Session != null &&
                                                     RoutingSessionContext.Current.Session.IsRollingSession;
            if (RollingHorizonSessionHeader.IsVisible)
            {
                ViewModel.RollingSessionStartDateText = ((RoutingSession)RoutingSessionContext.Current.Session).SessionDateValue.ToShortDateString();
                ViewModel.RollingSessionEndDateText = ((RoutingSession)RoutingSessionContext.Current.Session).SessionEndDateValue.ToShortDateString();
                ViewModel.RollingSessionActiveWeeksText = (((RoutingSession)RoutingSessionContext.Current.Session).NumberOfTimeUnits / 7).ToString();
                ViewModel.HandleUpdatedSessionHeader();
            }
        }

        /// <summary>
        /// A null payload is ignored. Otherwise one flag sets three unassigned-visibility
        /// properties on each open map view before that view redraws, and any map view that is not
        /// a RouteMapView makes Cast throw.
        /// </summary>
        private void MapOptionsChangedHandler(MapOptionsChangedEventPayload payload)
        {
            if (payload != null)
            {
                OpenMapViews.Cast<RouteMapView>().ForEach(omv =>
                {
                    omv.ViewModel.MapRouteSettings.ShowUnassigneds = payload.ShowUnassignedsInRoutePlanning;
                    omv.ViewModel.MapRouteSettings.ShowUnassignedsinRoutePlanning = payload.ShowUnassignedsInRoutePlanning;
                    omv.ViewModel.ShowUnassigneds = payload.ShowUnassignedsInRoutePlanning;
                    omv.ViewModel.RefreshMap();
                });
            }
        }
    }
}
