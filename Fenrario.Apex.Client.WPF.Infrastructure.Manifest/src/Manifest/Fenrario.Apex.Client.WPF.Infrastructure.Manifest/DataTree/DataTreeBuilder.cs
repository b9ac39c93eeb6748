/*
 * Base for builders that turn lists of domain entities into a DataTreeNode tree: BuildTree uses
 * the given parent as root, or else a node wrapping a fresh TDomainEntityRoot, and the subclass's
 * BuildNodes attaches everything beneath it.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.DataTree
{
    public abstract class DataTreeBuilder<TDomainEntity, TDomainEntityRoot> where TDomainEntity : DomainEntity where TDomainEntityRoot : DomainEntity, new()
    {
        protected abstract void BuildNodes(IEnumerable<TDomainEntity> objects, IDataTreeNode parent);

        public IDataTreeNode BuildTree(IEnumerable<TDomainEntity> objects, IDataTreeNode parent = null)
        {
            IDataTreeNode rootNode = parent ?? BuildNode(new TDomainEntityRoot(), null);
            BuildNodes(objects, rootNode);
            return rootNode;
        }

        protected IDataTreeNode BuildNode(DomainEntity item, IDataTreeNode parent)
        {
            // Each node starts with an empty child list, so builders can Add to it straight away.
            return new DataTreeNode() { Item = item, Parent = parent, Children = new List<IDataTreeNode>() };
        }
    }
}
