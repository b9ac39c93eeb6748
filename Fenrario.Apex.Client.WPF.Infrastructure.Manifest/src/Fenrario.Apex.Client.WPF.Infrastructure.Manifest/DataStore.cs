using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.DynamicLinq;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    using System;
    using System.Collections.Generic;

    using Fenrario.Apex.Client.WPF.Foundation;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
    using Viewport = Fenrario.Base.Spatial.Viewport;

    /// <summary>
    ///     Base class for Manifest data stores.
    /// </summary>
    public abstract class DataStore : IDataStore
    {
        /// <summary>
        /// A store built this way owns its event aggregator and selection manager, and refreshes
        /// its tree on ManifestRefreshEvent.
        /// </summary>
        protected DataStore()
        {
            this.LocalEventAggregator = new EventAggregator();
            this.SelectionManager = new ManifestSelectionManager();
            this.IsRefreshing = false;

            this.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Subscribe(this.ManifestRefreshEventHandler);
        }

        /// <summary>
        /// Shares the aggregator and selection manager of the source store, so selection and events
        /// are common to both. No subscription is added here, so ManifestRefreshEvent refreshes
        /// only the store whose default constructor created the aggregator.
        /// </summary>
        protected DataStore(DataStore sourceDataStore)
        {
            this.LocalEventAggregator = sourceDataStore.LocalEventAggregator;
            this.SelectionManager = sourceDataStore.SelectionManager;
        }

        public abstract void RefreshTree();

        public abstract void RetrieveChildren(IEnumerable<IDataTreeNode> nodes, bool synchronous);

        public void RetrieveChildren(IDataTreeNode node, bool synchronous)
        {
            this.RetrieveChildren(new List<IDataTreeNode> { node }, synchronous);
        }

        public abstract IDataTreeNode FindNodeForItem(DomainEntity item);

        public IDataTreeNode FindUpdatedNode(IDataTreeNode oldNode)
        {
            return this.FindNodeForItem(oldNode.Item);
        }

        /// <summary>
        /// Tries the old node first, then each parent toward the root, and returns the first one
        /// that still resolves in the current tree. Returns null if none does. topmostType ends the
        /// search at the first ancestor of that type, inclusive.
        /// </summary>
        public IDataTreeNode FindClosestUpdatedNode(IDataTreeNode oldNode, Type topmostType=null)
        {
            var ancestors = this.GetAncestorsByType(oldNode, topmostType);

            foreach (var ancestor in ancestors)
            {
                var newNode = this.FindUpdatedNode(ancestor);

                if (newNode != null)
                {
                    return newNode;
                }
            }

            return null;
        }

        protected IDataTreeNode BuildNode(DomainEntity item, IDataTreeNode parent = null)
        {
            return new DataTreeNode { Item = item, Parent = parent, Children = new List<IDataTreeNode>() };
        }

        public List<SimpleExpressionBase> RetrievalExpressions { get; set; }
       
        public SelectionManager SelectionManager { get; protected set; }

        public IEventAggregator LocalEventAggregator { get; protected set; }

        public IDataTreeNode DataTreeRoot { get; protected set; }

        public Viewport MapViewport { get; set; }

        public bool IsRefreshing { get; protected set; }

        public abstract void Close();

        /// <summary>
        /// The result starts with oldNode itself and never includes the root, the node whose Parent
        /// is null. A root passed in gives an empty list. For stop → route → root it gives [stop,
        /// route], or just [stop, route] with ancestorType Route.
        /// </summary>
        protected List<IDataTreeNode> GetAncestorsByType(IDataTreeNode oldNode, Type ancestorType)
        {
            var ancestors = new List<IDataTreeNode>();

            while (oldNode.Parent != null)
            {
                ancestors.Add(oldNode);

                // A subclass of ancestorType also ends the walk.
                if (ancestorType != null && (oldNode.Item.GetType() == ancestorType || oldNode.Item.GetType().IsSubclassOf(ancestorType)))
                {
                    break;
                }

                oldNode = oldNode.Parent;
            }

            return ancestors;
        }

        #region Helpers

        /// <summary>
        ///   Gets the items (or nodes) that match the specified expressions from the store.
        /// </summary>
        /// <param name="items"> Collection from which to filter </param>
        /// <typeparam name="T"> Type of each item in the collection </typeparam>
        /// <returns> List of instances of <typeparamref name="T" /> that match the specified <see cref="IExpression" /> </returns>
        public List<T> FilterItemsByExpressions<T>(IEnumerable<T> items)
        {
            // Without expressions every item is returned, as a new list.
            if (this.RetrievalExpressions == null || !this.RetrievalExpressions.Any())
            {
                return items.ToList();
            }

            var serverRetrievalExpressions = ExpressionTool.ConvertToServerExpressionList(this.RetrievalExpressions);

            // Conversion may give no server expressions; the items are then returned unfiltered.
            if (serverRetrievalExpressions != null && serverRetrievalExpressions.Any())
            {
                try
                {
                    var queryable = items.AsQueryable();

                    // All expressions must hold together.
                    var andExpression = new AndExpression { Expressions = serverRetrievalExpressions.ToArray() };

                    return queryable.Where(andExpression).ToList();
                }
                catch (Exception)
                {
                    // An exception will be thrown if the property name used in an expression (such as a name of an item's property in the store)
                    // does not exist on type  T.  In this case, we'll trap the exception and not apply any expression. 
                    // If we have bad expressions, ie an invalid property name is used, this will cause a performance issue.
                }
            }

            // Reached when conversion gave nothing or the filter threw. Either way nothing is
            // filtered out.
            return items.ToList();
        }

        #endregion

        #region Event Handlers

        private void ManifestRefreshEventHandler(object o)
        {
            this.RefreshTree();
        }

        #endregion
    }
}
