using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// A definition of a node within the entity treeinto which the IDataStore manages.
    /// </summary>
    public interface IDataTreeNode : IBreadcrumbNode
    {
        /// <summary>
        /// Gets or sets this node's children.
        /// </summary>
        List<IDataTreeNode> Children { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has unretrieved children.
        /// </summary>
        bool HasUnretrievedChildren { get; set; }

        /// <summary>
        /// Gets or sets the item associated with this tree node.
        /// </summary>
        DomainEntity Item { get; set; }

        /// <summary>
        /// Gets or sets this IDataTreeNode's parent.
        /// </summary>
        IDataTreeNode Parent { get; set; }
    }
}
