using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Base.Spatial;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Provides an abstraction of the DataStore type without having to reference explicitly.
    /// </summary>
    public interface IDataStore
    {
        /// <summary>
        /// Gets the root node of the entity hierarchy tree.
        /// </summary>
        IDataTreeNode DataTreeRoot { get; }

        /// <summary>
        /// Gets a value indicating whether the tree is refreshing.
        /// </summary>
        bool IsRefreshing { get; }

        /// <summary>
        /// Gets or sets the map viewport.
        /// </summary>
        Fenrario.Base.Spatial.Viewport MapViewport { get; set; }

        /// <summary>
        /// Gets or sets a list of retrieval expressions.
        /// </summary>
        List<SimpleExpressionBase> RetrievalExpressions { get; set; }

        /// <summary>
        /// Gets the selection manager.
        /// </summary>
        SelectionManager SelectionManager { get; }

        /// <summary>
        /// Gets the workgroup's local event aggregator.
        /// </summary>
        IEventAggregator LocalEventAggregator { get; }

        /// <summary>
        /// Closes the data store.
        /// </summary>
        void Close();

        /// <summary>
        /// Returns a list of items in DataStore that fit the currently applied expressions.
        /// </summary>
        List<T> FilterItemsByExpressions<T>(IEnumerable<T> items);
        
        /// <summary>
        /// Finds the closest matching node to the oldNode in the updated tree by finding
        /// the nearest node in the tree based upon the given type. 
        /// If the given type is null, the node matching the type of oldNode is used.
        /// </summary>
        IDataTreeNode FindClosestUpdatedNode(IDataTreeNode oldNode, Type topmostType = null);

        /// <summary>
        /// Finds the node of an item in the currently populated data tree.
        /// </summary>
        /// <param name="item">The entity holding the key of the node we want to find.</param>
        /// <returns>The DataTreeNode in the tree matching the provided item.</returns>
        IDataTreeNode FindNodeForItem(DomainEntity item);

        /// <summary>
        /// Finds a node in the tree with the same item and type as the current node in
        /// the case the node matching the current node no longer exists.
        /// </summary>
        /// <returns>The replacement node in the current tree.</returns>
        IDataTreeNode FindUpdatedNode(IDataTreeNode oldNode);

        /// <summary>
        /// Causes the tree to be rebuilt they are managed by this DataStore.
        /// </summary>
        void RefreshTree();

        /// <summary>
        /// Retrieves the children for a node from the server.
        /// </summary>
        /// <param name="node">The node to refresh the children for.</param>
        /// <param name="synchronous">Indicates whether the retrieval should be synchronous.</param>
        void RetrieveChildren(IDataTreeNode node, bool synchronous = false);

        /// <summary>
        /// Retrieves the children for a list of nodes from the server.
        /// </summary>
        /// <param name="nodes">The nodes to refresh the children for.</param>
        /// <param name="synchronous">Indicates whether the retrieval should be synchronous.</param>
        void RetrieveChildren(IEnumerable<IDataTreeNode> nodes, bool synchronous = false);
    }
}
