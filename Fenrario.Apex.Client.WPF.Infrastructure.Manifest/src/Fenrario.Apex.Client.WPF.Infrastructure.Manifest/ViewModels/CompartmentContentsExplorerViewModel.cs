/*
 * Keeps a Route explorer's displayed node, and an optional list of extra displayed nodes, pointed
 * at their current versions whenever the data tree is updated. Each node is resolved through
 * DataStore.FindClosestUpdatedNode, and DisplayAdditionalChildren is true only while the refreshed
 * extra nodes are being applied.
 */
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CompartmentContentsExplorerViewModel : ExplorerViewModel<Route>
    {
        public CompartmentContentsExplorerViewModel()
        {
            AdditionalDisplayedNodes = new List<IDataTreeNode>();
        }

        public List<IDataTreeNode> AdditionalDisplayedNodes
        {
            get;
            set;
        }

        public bool DisplayAdditionalChildren
        {
            get;
            set;
        }

        /// <summary>
        /// Does nothing while no node is displayed; otherwise each extra node is swapped for its
        /// closest updated Route node, and nodes that resolve to null are dropped, so three extra
        /// nodes with one unresolved leave two.
        /// </summary>
        protected override void DataTreeUpdatedEventHandler(object o)
        {
            if (DisplayedNode != null)
            {
                if (AdditionalDisplayedNodes != null && AdditionalDisplayedNodes.Any())
                {
                    DisplayAdditionalChildren = true;
                    List<IDataTreeNode> currentAdditionalDisplayedNodes = new List<IDataTreeNode>();
                    foreach (IDataTreeNode additionalDisplayedNode in AdditionalDisplayedNodes)
                    {
                        IDataTreeNode currentNode = DataStore.FindClosestUpdatedNode(additionalDisplayedNode, typeof(Route));
                        if (currentNode != null)
                        {
                            currentAdditionalDisplayedNodes.Add(currentNode);
                        }
                    }

                    AdditionalDisplayedNodes = currentAdditionalDisplayedNodes;
                }

                IDataTreeNode currentDisplayedNode = DataStore.FindClosestUpdatedNode(DisplayedNode, typeof(Route));
                // When the resolved node is the same instance, a change notification is still
                // raised so bindings re-read the updated tree.
                if (DisplayedNode != currentDisplayedNode)
                {
                    DisplayedNode = currentDisplayedNode;
                }
                else
                {
                    OnPropertyChanged("DisplayedNode");
                }

                // With no extra nodes the flag stays false throughout; otherwise it is true only
                // during the DisplayedNode update above.
                DisplayAdditionalChildren = false;
            }
        }
    }
}
