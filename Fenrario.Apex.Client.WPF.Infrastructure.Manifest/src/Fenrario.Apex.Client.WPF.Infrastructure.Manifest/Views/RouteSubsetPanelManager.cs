/*
 * Opens subsets of routes in floating panels, each holding a RouteSubsetExplorerView resolved from
 * the Unity container, and keeps a list of the open panels so they can be closed one at a time or
 * all together. The constructor stores accessor delegates rather than values, so each OpenPanel
 * call reads the current data store, view configuration, toolbar layout key and subset route type.
 * Closing a panel detaches the node-opened handler, cleans up the view model, closes the view, and
 * then closes the panel and drops it from the list. BuildTitle composes a title that callers can
 * pass to OpenPanel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Xpf.Docking;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    internal sealed class RouteSubsetPanelManager
    {
        public const int MaxSubsetViews = 10;
        private readonly IUnityContainer _container;
        private readonly Action<LayoutPanelEx, object> _addContentToPanel;
        private readonly DockLayoutManager _dockLayoutManager;
        private readonly Func<IDataStore> _dataStoreAccessor;
        private readonly Func<CannedViewConfigurationArgs> _cannedViewConfigurationAccessor;
        private readonly Func<Guid> _toolbarLayoutKeyAccessor;
        private readonly Func<RouteType> _subsetRouteTypeAccessor;
        private readonly Action<IDataTreeNode> _nodeOpenedHandler;
        /// <summary>
        /// Panels opened by this manager and not yet closed through ClosePanel; OpenPanelCount
        /// reports its size.
        /// </summary>
        private readonly List<LayoutPanelEx> _subsetRoutePanels = new List<LayoutPanelEx>();

        public RouteSubsetPanelManager(IUnityContainer container,
                                       Action<LayoutPanelEx, object> addContentToPanel,
                                       DockLayoutManager dockLayoutManager,
                                       Func<IDataStore> dataStoreAccessor,
                                       Func<CannedViewConfigurationArgs> cannedViewConfigurationAccessor,
                                       Func<Guid> toolbarLayoutKeyAccessor,
                                       Func<RouteType> subsetRouteTypeAccessor,
                                       Action<IDataTreeNode> nodeOpenedHandler)
        {
            _container = container;
            _addContentToPanel = addContentToPanel;
            _dockLayoutManager = dockLayoutManager;
            _dataStoreAccessor = dataStoreAccessor;
            _cannedViewConfigurationAccessor = cannedViewConfigurationAccessor;
            _toolbarLayoutKeyAccessor = toolbarLayoutKeyAccessor;
            _subsetRouteTypeAccessor = subsetRouteTypeAccessor;
            _nodeOpenedHandler = nodeOpenedHandler;
        }

        public int OpenPanelCount => _subsetRoutePanels.Count;

        public void OpenPanel(List<Route> routes, string title)
        {
            var view = _container.Resolve<RouteSubsetExplorerView>();
            var viewModel = (RouteSubsetExplorerViewModel) view.ViewModel;
            var subsetRouteType = _subsetRouteTypeAccessor();
            // When the accessor returns null, a configuration is built instead, keyed and named
            // from the subset route type.
            viewModel.CannedViewConfigurationArgs = _cannedViewConfigurationAccessor()
                                                    ?? new CannedViewConfigurationArgs
                                                    {
                                                        Key = subsetRouteType.ToGuidKey(),
                                                        Name = subsetRouteType.ToLocalizedString()
                                                    };

            viewModel.DataStore = _dataStoreAccessor();
            viewModel.TitleOverride = title;
            view.OpenInPlace = false;
            // Delegate.Combine appends the handler to any delegate the view already has instead of
            // replacing it; ClosePanel removes this same handler with Delegate.Remove.
            view.NodeOpened = (Action<IDataTreeNode>) Delegate.Combine(view.NodeOpened, _nodeOpenedHandler);
            view.ToolbarLayoutKey = _toolbarLayoutKeyAccessor();
            viewModel.SubsetRouteType = subsetRouteType;
            viewModel.SetSubsetRoutes(routes);

            var panel = new LayoutPanelEx
            {
                AllowClose = true,
                AllowHide = false
            };
            _addContentToPanel(panel, view);
            // Each panel gets its own floating group, 600 by 500, instead of being docked into the
            // existing layout.
            var floatGroup = new FloatGroup
            {
                FloatSize = new System.Windows.Size(600, 500)
            };
            floatGroup.Add(panel);
            _dockLayoutManager.FloatGroups.Add(floatGroup);
            // Closing from the panel's own close button goes through ClosePanel, so the view is
            // cleaned up and the panel leaves the tracking list.
            panel.CloseCommand = new DelegateCommandEx<LayoutPanelEx>(ClosePanelCommandExecute, true);
            _subsetRoutePanels.Add(panel);
        }

        public void CloseAllPanels()
        {
            // The list is copied first because ClosePanel removes from _subsetRoutePanels, and
            // List.ForEach throws InvalidOperationException if the list changes while it runs.
            _subsetRoutePanels.ToList().ForEach(ClosePanel);
        }

        private void ClosePanelCommandExecute(LayoutPanelEx panel)
        {
            ClosePanel(panel);
        }

        private void ClosePanel(LayoutPanelEx panel)
        {
            if(panel is null)
                return;

            var view = panel.Content as RouteSubsetExplorerView;
            if (view != null)
            {
                // Detaching the handler stops the closed view from calling the owner's node-opened
                // handler.
                view.NodeOpened = (Action<IDataTreeNode>) Delegate.Remove(view.NodeOpened, _nodeOpenedHandler);
                var viewModel = view.ViewModel as RouteSubsetExplorerViewModel;
                if (viewModel != null)
                {
                    // The view model is cleaned up before its DataStore is cleared and before the
                    // view itself is closed.
                    viewModel.Cleanup();
                    viewModel.DataStore = null;
                }
                view.Close();
            }

            var dockController = _dockLayoutManager.DockController;
            dockController.Close(panel);
            // Removing a panel that is not in the list returns false and leaves the list
            // unchanged.
            _subsetRoutePanels.Remove(panel);
        }

        public static string BuildTitle(IList<Route> routes, string singularRouteLabel, string pluralRoutesLabel)
        {
            // More than one route gives the plural label; one route or an empty list gives the
            // singular one. For routes A and B with labels "Route" and "Routes", the result is
            // "Routes - A, B", and an empty list gives "Route - ".
            var routesLabel = routes.Count > 1 ? pluralRoutesLabel : singularRouteLabel;
            var titleBuilder = new StringBuilder();
            titleBuilder.AppendFormat("{0} - ", routesLabel);

            for (int routeCount = 0; routeCount < routes.Count; routeCount++)
            {
                if (routeCount > 0)
                {
                    titleBuilder.Append(", ");
                }

                titleBuilder.Append(routes[routeCount].Identifier);
            }

            return titleBuilder.ToString();
        }
    }
}
