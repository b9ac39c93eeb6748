/*
 * Builds a two-panel manifest screen: a top explorer of the current routing session's routes that
 * have compartment contents, and a bottom explorer showing the contents of the route or routes
 * opened from the top. Both child explorers are handed this view model's DataStore, so one
 * retrieval feeds both panels. Opening a route, either through the top panel's NodeOpened event or
 * the context-menu command, ends in RouteOpenedHandler, which loads missing children, sets the
 * bottom panel's node and title, and brings that panel forward. Tree updates rebind the top panel
 * to the tree root, and a routing session change rebuilds the filter and refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    public class CompartmentDetailsView : BaseManifestView<Route> {
        private readonly CompartmentRouteExplorerView _routesView;
        private readonly CompartmentContentsExplorerView _compartmentsView;
        private readonly ICustomLogger _customLogger;
        private readonly IEventAggregator _eventAggregator;

        protected enum CompartmentDetailsPanels
        {
            RoutesPanel,
            CompartmentsPanel
        }

        /// <summary>
        /// The retrieval filter is set on the DataStore before either child view is given that
        /// store. Both children share the same CannedViewConfigurationArgs instance as this view.
        /// The two event subscriptions made here are removed in Close.
        /// </summary>
        public CompartmentDetailsView(IUnityContainer container, ICustomLogger logger, IEventAggregator eventAggregator, CompartmentDetailsViewModel routeManifestViewModel,
            ManifestPersistableSettings manifestPersistableSettings)
            : base(container, logger, routeManifestViewModel, manifestPersistableSettings) {
            _customLogger = logger;
            _customLogger.SetLoggerName(GetType());
            _eventAggregator = eventAggregator;

            ViewModel.TitleInfo.Title = Views.Resources.CompartmentDetailsView.CompartmentDetailsTitle;
            ViewModel.CannedViewConfigurationArgs = new CannedViewConfigurationArgs { Key = EntityViewConfiguration.DefaultCannedViewConfigurationGuid };
            // Every DataTreeUpdatedEvent from the store's own aggregator re-points the routes
            // panel at the new tree root.
            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(RoutingSessionContextChangedEventHandler);

            // The filter captures the session key current at construction;
            // RoutingSessionContextChangedEventHandler rebuilds it when the session changes.
            ViewModel.DataStore.RetrievalExpressions = GetRoutesWithCompartmentRetrievalExpressions();

            // Top panel containing list of routes
            _routesView = Container.Resolve<CompartmentRouteExplorerView>("CompartmentRouteView");
            _routesView.ViewModel.DataStore = ViewModel.DataStore;
            _routesView.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            _routesView.ViewModel.TitleOverride = Views.Resources.CompartmentDetailsView.CompartmentDetailsRoutesCaption;
            _routesView.ViewModel.DisplayedNode = null; // let the DataStore decide
            _routesView.OpenInPlace = false;
            // With OpenInPlace off, opening a route raises NodeOpened and the route is shown in
            // the bottom panel instead of replacing the top panel's contents.
            _routesView.NodeOpened += RouteOpenedHandler;
            _routesView.ShowToolbars = false;

            // Bottom panel containing list of compartments assigned to selected route.
            var retrievedView = Container.Resolve<ExplorerView<Route>>("CompartmentDetails");
            // The same name is resolved here and set as DetailViewResolutionString on the next
            // line.
            _compartmentsView = retrievedView as CompartmentContentsExplorerView;
            _compartmentsView.DetailViewResolutionString = "CompartmentDetails";
            _compartmentsView.ViewModel.DataStore = ViewModel.DataStore;
            _compartmentsView.ViewModel.CannedViewConfigurationArgs = ViewModel.CannedViewConfigurationArgs;
            _compartmentsView.ViewModel.TitleOverride = Views.Resources.CompartmentDetailsView.CompartmentContentsCaption;
            _compartmentsView.ViewModel.DisplayedNode = null; // let the DataStore decide
            _compartmentsView.OpenInPlace = false;
            _compartmentsView.ShowToolbars = true;
            _compartmentsView.AllowDragToOpen = true;
        }

        /// <summary>
        /// Accessor for the ViewModel we use
        /// </summary>
        public new CompartmentDetailsViewModel ViewModel {
            get { return base.ViewModel as CompartmentDetailsViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Events are unsubscribed before the child views close, because both handlers touch
        /// _routesView or _compartmentsView and would otherwise run against closed views.
        /// </summary>
        public override void Close() {
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(RoutingSessionContextChangedEventHandler);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler); // No point in leaking any longer than we need to.
            _compartmentsView.Close();
            _routesView.Close();
            base.Close();
        }

        /// <summary>
        /// The compartment-specific layout is applied before the base settings are restored;
        /// SaveSettings stores the same setting in the same order.
        /// </summary>
        protected override void RestoreSettings() {
            RestoreLayout(ManifestViewSettings.CompartmentDetailsLayout);
            base.RestoreSettings();
        }

        protected override void SaveSettings() {
            ManifestViewSettings.CompartmentDetailsLayout = GetLayoutXML();
            base.SaveSettings();
        }

        /// <summary>
        /// Panel names are the enum members' ToString values, and GetContentForPanel matches on the
        /// same strings, so the two methods must stay in step.
        /// </summary>
        protected override void CreateDefaultPanels() {
            base.CreateDefaultPanels();
            AddPanel(CompartmentDetailsPanels.RoutesPanel.ToString(), false);
            AddPanel(CompartmentDetailsPanels.CompartmentsPanel.ToString(), false);
        }

        /// <summary>
        /// Names not belonging to this view fall through to the base panels.
        /// </summary>
        protected override object GetContentForPanel(string name) {
            if (name == CompartmentDetailsPanels.RoutesPanel.ToString()) {
                return _routesView;
            }
            if (name == CompartmentDetailsPanels.CompartmentsPanel.ToString()) {
                return _compartmentsView;
            }
            return base.GetContentForPanel(name);
        }

        /// <summary>
        /// Only when the base reset reports success is the stored layout reset to its default and
        /// applied again.
        /// </summary>
        protected override bool ResetViewLayoutExecute() {
            var result = base.ResetViewLayoutExecute();
            if (result) {
                ManifestViewSettings.ResetCompartmentDetailsLayout();
                RestoreLayout(ManifestViewSettings.CompartmentDetailsLayout);
            }
            return result;
        }

        /// <summary>
        /// Base menu items are cleared, so the only item this view offers is
        /// ViewCompartmentContents. Every time a menu opens, export and print are turned off on the
        /// routes grid and remove is turned on on the compartments grid. A menu item appears only
        /// when the first selected item is a Route. One selection binds the single-route overload
        /// to that item. Several selections, for example three routes, bind the enumerable overload
        /// to the whole Items list.
        /// </summary>
        protected override void ExplorerEntityContextMenuOpeningEventHandler(ContextMenuOpeningPayload payload) {
            payload.MenuItems.Clear();
            
            var routesDetailView = _routesView.DetailViewContainer.Content as GridExplorerDetailView<RouteSet, Route>;
            ((GridExplorerDetailViewModel<Route>)routesDetailView.ViewModel).AllowExport = false;
            ((GridExplorerDetailViewModel<Route>)routesDetailView.ViewModel).AllowPrint = false;

            var compsDetailView = _compartmentsView.DetailViewContainer.Content as GridExplorerDetailView<Route, CompartmentContents>;
            ((GridExplorerDetailViewModel<CompartmentContents>)compsDetailView.ViewModel).AllowRemove = true;

            if (payload.Items.Count > 0) {
                var item = payload.Items[0];
                var route = item as Route;
                if (route != null) {
                    if (payload.Items.Count == 1) {
                        var viewCmds = new DelegateCommandEx<Route>(ViewCompartmentContentsExecute, Logger);
                        var buttonViewOut = new ContextMenuItem("ViewCompartmentContents", Views.Resources.CompartmentDetailsView.ViewCompartmentContentsCaption, Views.Resources.CompartmentDetailsView.ViewCompartmentContentsTooltip, viewCmds, false,
                            item);
                        payload.MenuItems.Add(buttonViewOut);
                    } else {
                        var viewCmds = new DelegateCommandEx<IEnumerable<Route>>(ViewCompartmentContentsExecute, Logger);
                        var buttonViewOut = new ContextMenuItem("ViewCompartmentContents", Views.Resources.CompartmentDetailsView.ViewCompartmentContentsCaption, Views.Resources.CompartmentDetailsView.ViewCompartmentContentsTooltip, viewCmds, false,
                            payload.Items);
                        payload.MenuItems.Add(buttonViewOut);
                    }
                }
            }
        }

        /// <summary>
        /// The displayed node is cleared first, so a null node or a node whose item is not a Route
        /// leaves the bottom panel empty. A null node also puts the generic caption back. Missing
        /// children are retrieved, and the node is then looked up again by its item, so the steps
        /// below use the node the store now holds. AdditionalDisplayedNodes is always cleared at
        /// the end. Opening a single route therefore drops extra routes left by an earlier
        /// multi-route open, and the multi-route path has to set them after calling this.
        /// </summary>
        void RouteOpenedHandler(IDataTreeNode node) {
            _compartmentsView.ViewModel.DisplayedNode = null;
            if (node == null) {
                _compartmentsView.ViewModel.TitleOverride = Views.Resources.CompartmentDetailsView.CompartmentContentsCaption;
            } else {
                if (node.HasUnretrievedChildren) {
                    ViewModel.DataStore.RetrieveChildren(node, true);
                    node = ViewModel.DataStore.FindNodeForItem(node.Item);
                }
                var route = node.Item as Route;
                if (route != null) {
                    _compartmentsView.ViewModel.TitleOverride = string.Format(Views.Resources.CompartmentDetailsView.CompartmentContentsForRouteFormat, route.ToShortString());
                    _compartmentsView.ViewModel.DisplayedNode = node;
                    BringViewToFront(_compartmentsView);
                }
            }
            ((CompartmentContentsExplorerViewModel)_compartmentsView.ViewModel).AdditionalDisplayedNodes = null;
        }

        /// <summary>
        /// Runs after every tree update, so the routes panel always shows the current root.
        /// </summary>
        void DataTreeUpdatedEventHandler(object o) {
            _routesView.ViewModel.DisplayedNode = ViewModel.DataStore.DataTreeRoot;
        }

        /// <summary>
        /// Single-route menu command: finds the route's node and opens it like a route opened from
        /// the top panel.
        /// </summary>
        void ViewCompartmentContentsExecute(Route route) {
            var node = ViewModel.DataStore.FindNodeForItem(route);
            RouteOpenedHandler(node);
        }

        /// <summary>
        /// Reached from the menu only when more than one item is selected, so nodes has at least
        /// one entry. Each route's children are retrieved if missing. The first node goes through
        /// RouteOpenedHandler, which resets the title and additional nodes, so the steps after it
        /// must come afterwards. For routes A, B and C, A becomes the displayed node. B's and C's
        /// compartment contents are appended to the detail view's ChildItems. The title format
        /// receives "A, B, C", where each part is the route's ToShortString. B and C become
        /// AdditionalDisplayedNodes.
        /// </summary>
        void ViewCompartmentContentsExecute(IEnumerable<Route> routes) {
            var nodes = new List<IDataTreeNode>();
            var shortStrings = new List<string>();
            foreach (var route in routes) {
                var node = ViewModel.DataStore.FindNodeForItem(route);
                if (node.HasUnretrievedChildren) {
                    ViewModel.DataStore.RetrieveChildren(node, true);
                    node = ViewModel.DataStore.FindNodeForItem(node.Item);
                }
                nodes.Add(node);
                shortStrings.Add(route.ToShortString());
            }

            RouteOpenedHandler(nodes.First());

            var children = new List<CompartmentContents>();
            foreach (var node in nodes.Skip(1)) {
                children.AddRange(node.Children.Select(child => child.Item as CompartmentContents));
            }
            (_compartmentsView.DetailViewContainer.Content as CompartmentContentsExplorerDetailView).ViewModel.ChildItems.AddRange(children);
            _compartmentsView.ViewModel.TitleOverride = String.Format(Views.Resources.CompartmentDetailsView.CompartmentContentsForRouteFormat, String.Join(", ", shortStrings));
            ((CompartmentContentsExplorerViewModel)_compartmentsView.ViewModel).AdditionalDisplayedNodes = nodes.Skip(1).ToList();
        }

        /// <summary>
        /// Two conditions: the route's RoutingSessionEntityKey equals the current session key, and
        /// its CompartmentContents is not null, sent as the NotExpression's ServerExpression.
        /// Together they limit the top panel to routes of the current session that have contents.
        /// </summary>
        protected List<SimpleExpressionBase> GetRoutesWithCompartmentRetrievalExpressions() {
            var retrievalExpressions = new List<SimpleExpressionBase> {
                new EqualToExpression {
                    PropertyName = "RoutingSessionEntityKey", Value = RoutingSessionContext.GetCurrentSessionKey()
                },
                new NotExpression<EqualToExpression> {
                    PropertyName = "CompartmentContents", Value = null
                }.ServerExpression
            };
            return retrievalExpressions;
        }

        /// <summary>
        /// Rebuilds the filter for the new session key and refreshes the tree. It then resets the
        /// compartments panel so it stops showing a route from the previous session.
        /// </summary>
        private void RoutingSessionContextChangedEventHandler(object o) {
            ViewModel.DataStore.RetrievalExpressions = GetRoutesWithCompartmentRetrievalExpressions();
            ViewModel.DataStore.RefreshTree();
            _compartmentsView.ResetView();
        }
    }
}
