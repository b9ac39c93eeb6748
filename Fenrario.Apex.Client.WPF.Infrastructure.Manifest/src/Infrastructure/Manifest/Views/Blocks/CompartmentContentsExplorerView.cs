/*
 * Lets one detail grid list the CompartmentContents of several Routes at once. When Routes are
 * dropped, the first one is handled as the displayed node. The contents of the remaining Routes
 * are appended to the detail ChildItems and kept as AdditionalDisplayedNodes, so
 * HandleDisplayedNodeChanged can append them again after the base view reloads the grid. A
 * ChildItems change handler rebuilds the title from the Routes of the listed items, and resets the
 * title, the extra nodes and the displayed node once the grid is empty. That handler is attached
 * only while the detail container is loaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Route = Fenrario.Apex.Client.Common.Core.Models.Route;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Custom ExplorerView for adding CompartmentContents under multiple Routes.
    /// </summary>
    public class CompartmentContentsExplorerView : ExplorerView<Route>
    {
        #region Construction
        public CompartmentContentsExplorerView(IUnityContainer container, CompartmentContentsExplorerViewModel viewModel)
            : base(container, viewModel)
        {
            // Subscribing on Loaded and unsubscribing on Unloaded keeps exactly one ChildItems
            // handler attached across repeated load and unload cycles.
            DetailViewContainer.Loaded += DetailViewContainerOnLoaded;
            DetailViewContainer.Unloaded += DetailViewContainerOnUnloaded;
        }

        private void DetailViewContainerOnUnloaded(object sender, RoutedEventArgs e)
        {
            CompartmentContentsExplorerDetailView.ViewModel.ChildItems.CollectionChanged -= ChildItemsOnCollectionChanged;
        }

        private void DetailViewContainerOnLoaded(object sender, RoutedEventArgs e)
        {
            CompartmentContentsExplorerDetailView.ViewModel.ChildItems.CollectionChanged += ChildItemsOnCollectionChanged;
        }
        #endregion

        #region Context Menu Handlers
        /// <summary>
        /// Handles the drop of a Route(s) from the RoutePlanner.
        /// </summary>
        /// <param name="dropPoint">The drop point.</param>
        /// <param name="dropObject">The drop object.</param>
        public override void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            ViewModel.DisplayedNode = null;

            base.HandleDrop(dropPoint, dropObject);

            // Only a non-empty IList is handled; any other drop data leaves the title and the
            // extra nodes as they were.
            var routes = dropObject.DropData as System.Collections.IList;
            if (routes != null && routes.Count > 0)
            {
                if (routes.Count == 1)
                {
                    var route = routes[0] as Route;
                    if (route != null)
                    {
                        ViewModel.TitleOverride =
                            String.Format(Views.Resources.CompartmentDetailsView.CompartmentContentsForRouteFormat,
                                          route.ToShortString());
                        // A null list makes HandleDisplayedNodeChanged skip merging, so a single
                        // Route shows only its own contents.
                        CompartmentContentsExplorerViewModel.AdditionalDisplayedNodes = null;
                    }
                }
                else
                {
                    var nodes = new List<IDataTreeNode>();
                    var displayNames = new List<string>();
                    // Non-Route entries are skipped, so nodes and displayNames stay aligned in
                    // drop order.
                    foreach (var data in routes)
                    {
                        var route = data as Route;
                        if (route != null)
                        {
                            IDataTreeNode node = ViewModel.DataStore.FindNodeForItem(route);
                            // Children not yet loaded are fetched first, and the node is then
                            // looked up again so that the node used below carries its children.
                            if (node.HasUnretrievedChildren)
                            {
                                ViewModel.DataStore.RetrieveChildren(node,true);
                                node = ViewModel.DataStore.FindNodeForItem(node.Item);
                            }
                            nodes.Add(node);
                            displayNames.Add(route.ToShortString());
                        }
                    }

                    var children = new List<CompartmentContents>();
                    // The first node's contents are not added here. For a drop of A, B and C, the
                    // contents of B and C are appended, the title reads "A, B, C" and the extra
                    // nodes become [B, C].
                    foreach (var node in nodes.Skip(1))
                    {
                        children.AddRange(node.Children.Select(child => child.Item as CompartmentContents));
                    }

                    CompartmentContentsExplorerDetailView.ViewModel.ChildItems.AddRange(children,true);

                    ViewModel.TitleOverride = 
                        String.Format(Views.Resources.CompartmentDetailsView.CompartmentContentsForRouteFormat, String.Join(", ", displayNames));
                    // Saving the extra nodes lets HandleDisplayedNodeChanged append them again
                    // whenever the displayed node changes.
                    CompartmentContentsExplorerViewModel.AdditionalDisplayedNodes = nodes.Skip(1).ToList();
                }
            }
        }
        #endregion

        #region ViewModel Event Handlers
        protected override void HandleDisplayedNodeChanged()
        {
            base.HandleDisplayedNodeChanged();

            // Merging happens only when the view model allows it and at least one extra node is
            // stored; an empty list behaves like null.
            if (CompartmentContentsExplorerViewModel.DisplayAdditionalChildren &&
                CompartmentContentsExplorerViewModel.AdditionalDisplayedNodes != null &&
                CompartmentContentsExplorerViewModel.AdditionalDisplayedNodes.Any())
            {
                var children = new List<CompartmentContents>();
                foreach (IDataTreeNode node in CompartmentContentsExplorerViewModel.AdditionalDisplayedNodes)
                {
                    if (node.HasUnretrievedChildren)
                    {
                        ViewModel.DataStore.RetrieveChildren(node,true);
                    }
                    children.AddRange(node.Children.Select(child => child.Item as CompartmentContents));
                }

                CompartmentContentsExplorerDetailView.ViewModel.ChildItems.AddRange(children,true);

            }
        }

        /// <summary>
        /// Runs on every ChildItems change, so it replaces any title set in HandleDrop with one
        /// built from the items actually listed.
        /// </summary>
        private void ChildItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var childItems = CompartmentContentsExplorerDetailView.ViewModel.ChildItems;
            if (childItems.Any())
            {
                // Each Route is named once. Items from Routes A, A and B give the title "A, B".
                var displayNames = childItems.Select(r => r.Route).Distinct().Select(r => r.ToShortString());
                ViewModel.TitleOverride =
                    String.Format(Views.Resources.CompartmentDetailsView.CompartmentContentsForRouteFormat, String.Join(", ", displayNames));
            }
            else
            {
                // An empty grid resets the view: the plain caption is restored, and the extra
                // nodes are cleared so they are not merged back in. The displayed node is also
                // cleared.
                ViewModel.TitleOverride = Views.Resources.CompartmentDetailsView.CompartmentContentsCaption;
                CompartmentContentsExplorerViewModel.AdditionalDisplayedNodes = new List<IDataTreeNode>();
                ViewModel.DisplayedNode = null;
            }
        }
        #endregion
        #region Interface

        /// <summary>
        /// Clearing ChildItems raises the change handler while it is attached, which resets the
        /// title, the extra nodes and the displayed node.
        /// </summary>
        public void ResetView()
        {
            CompartmentContentsExplorerDetailView.ViewModel.ChildItems.Clear();
        }
        #endregion
        #region Private Helper Properties
        /// <summary>
        /// Null when the view model is not a CompartmentContentsExplorerViewModel.
        /// </summary>
        protected CompartmentContentsExplorerViewModel CompartmentContentsExplorerViewModel
        {
            get
            {
                return ViewModel as CompartmentContentsExplorerViewModel;
            }
        }

        /// <summary>
        /// Null when the container's content is not a CompartmentContentsExplorerDetailView, for
        /// example before it has been loaded.
        /// </summary>
        protected CompartmentContentsExplorerDetailView CompartmentContentsExplorerDetailView
        {
            get
            {
                return DetailViewContainer.Content as CompartmentContentsExplorerDetailView;
            }
        }

        #endregion
    }
}
