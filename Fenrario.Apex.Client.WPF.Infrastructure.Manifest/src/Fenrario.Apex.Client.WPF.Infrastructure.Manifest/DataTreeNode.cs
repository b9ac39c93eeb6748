/*
 * Holds one node of the manifest tree: a domain entity, its parent and its child list.
 * DataStore.BuildNode creates these with an empty child list, and GetAncestorsByType walks upward
 * through Parent. The same Parent link serves breadcrumb navigation.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    /// <summary>
    ///     Base class for Manifest data tree nodes.
    /// </summary>
    public class DataTreeNode : IBreadcrumbNode, IDataTreeNode
    {
        public IDataTreeNode Parent { get; set; }
        public DomainEntity Item { get; set; }
        public List<IDataTreeNode> Children { get; set; }

        /// <summary>
        /// DataStore.BuildNode does not set this, so it stays false unless a store sets it.
        /// </summary>
        public bool HasUnretrievedChildren { get; set; }

        #region IBreadcrumbNode

        public IBreadcrumbNode ParentBreadcrumbNode
        {
            get { return this.Parent; }
        }

        #endregion

        #region IDataTreeNode

        public Type ItemType
        {
            get
            {
                // Throws a NullReferenceException if Item has not been set.
                return this.Item.GetType();
            }
        }

        #endregion
    }
}
