using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    /// <summary>
    /// class: UnroutedExplorerViewModel
    /// 
    /// Special Explorer tree data model for Unrouted Territories.
    /// </summary>
    public class UnroutedExplorerViewModel : ExplorerViewModel<Territory>
    {

        #region Event Handler(s)

        /// <summary>
        /// Requests a new sub tree of the expanded node when data has been updated.
        /// This function is only called if the node being expanded is currently displayed. <see cref="DataTreeNodeExpandedHandler"/>
        /// </summary>
        /// <param name="o">Unused object.</param>
        protected override void DataTreeUpdatedEventHandler(object o)
        {
            // With no node displayed there is nothing to refresh, so the update is ignored. The
            // explicit cast throws if the lookup returns something that is not a DataTreeNode.
            if (DisplayedNode != null) DisplayedNode 
                    = (DataTreeNode)TerritoryDataStore.FindClosestUpdatedNodeFromUnroutedTree(DisplayedNode, typeof(Territory));
        }

        #endregion
        #region Class Helper(s)

        /// <summary>
        /// Yields null, rather than throwing, when DataStore is null or not a TerritoryDataStore.
        /// </summary>
        protected TerritoryDataStore TerritoryDataStore => DataStore as TerritoryDataStore;

        #endregion

    }
}
