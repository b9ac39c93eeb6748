/*
 * Prism event whose payload wraps the list the publisher passes in. The reference is stored, not
 * copied, so each node a subscriber adds through AddNode lands in the publisher's own list.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events
{
    public class RequestDisplayedNodesEvent : CompositePresentationEvent<RequestDisplayedNodesPayload>
    {
    }

    public class RequestDisplayedNodesPayload
    {
        public RequestDisplayedNodesPayload(List<IDataTreeNode> nodes)
        {
            _nodes = nodes;
        }

        private List<IDataTreeNode> _nodes;

        /// <summary>
        /// Adds a node to the result set
        /// </summary>
        /// <param name="node">Node to add</param>
        public void AddNode(IDataTreeNode node)
        {
            // Contains uses the list's equality check, so a node added twice stays in once; a null
            // list given to the constructor makes this throw.
            if (!_nodes.Contains(node)) _nodes.Add(node);
        }
    }
}
