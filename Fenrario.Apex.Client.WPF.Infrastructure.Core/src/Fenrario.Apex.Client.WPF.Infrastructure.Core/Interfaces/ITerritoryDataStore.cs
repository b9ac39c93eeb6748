using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Anything implementing this must also satisfy IDataStore and IRouteDataStore, so one instance
    /// can be handed to code expecting either.
    /// </summary>
    public interface ITerritoryDataStore : IDataStore, IRouteDataStore
    {
        bool CheckToRefreshTree(bool force = false);

        bool GetRefreshState();

        long GetLastRefreshedSessionEntityKey();

        List<SimpleExpressionBase> GetRetrievalExpressions();

        /// <summary>
        /// Explicitly update the data trees
        /// </summary>
        /// <param name="publish">to pub or not to pub, that is the question...</param>
        void RebuildDataTrees(bool publish = true);
        
        /// <summary>
        /// Omitting rebuildDataTrees rebuilds the data trees; pass false explicitly to skip that
        /// step.
        /// </summary>
        List<Route> RetrieveAndUpdateRoutes(List<Route> routes, PropertyOptions propertyOptions, bool rebuildDataTrees = true);

        List<Route> RetrieveAndUpdateRoutesWithStopActionQuantitiesSynchronously(List<Route> routes, int batchSize = 0);

        IEnumerable<RecurringOrder> GetRecurringOrders();

        IEnumerable<RecurringOrder> GetUnassignedRecurringOrders();

        IEnumerable<RecurringOrder> GetUnroutedRecurringOrders();

        IEnumerable<RecurringOrder> GetRoutedRecurringOrders();

        IEnumerable<Territory> GetAllTerritories();

        /// <summary>
        /// The single object parameter lets this method be used where a delegate taking one object
        /// argument, such as WaitCallback or TimerCallback, is required.
        /// </summary>
        void RetrieveRecurringOrdersAndRebuild(object o);

        IDataTreeNode FindClosestUpdatedNodeFromRecurringOrderTree(IDataTreeNode oldNode, Type topmostType);

        void ClearSession();

        long LastRefreshedSessionEntityKey { get; set; }

        /// <summary>
        /// Settable by callers, unlike RecurringOrderUpdateInProgress and IsBusy, which callers can
        /// only read.
        /// </summary>
        bool OperationInProgress { get; set; }

        bool RecurringOrderUpdateInProgress { get; }

        bool IsBusy { get; }

        /// <summary>
        /// Retrieves the children for the specified set of nodes and returns a list of the results
        /// </summary>
        /// <param name="nodes">Nodes to retrieve children for</param>
        /// <returns></returns>
        List<DomainEntity> RetrieveChildren(IEnumerable<IDataTreeNode> nodes);

        /// <summary>
        /// Retrieves specific recurring orders by the list of IDs and returns the list
        /// </summary>
        /// <param name="recurringOrderEntityKeys">EntityKeys to retrieve</param>
        /// <returns></returns>
        List<RecurringOrder> RetrieveRecurringOrderByEntityKeys(IEnumerable<long> recurringOrderEntityKeys);

        /// <summary>
        /// Refresh the territories and return the list of territories
        /// </summary>
        /// <param name="territoriesToUpdate">entity keys of territories to update</param>
        /// <returns></returns>
        List<Territory> RefreshTerritories(List<long> territoriesToUpdate);

        void RefreshDepots();

        /// <summary>
        /// Gets all depots (true and materials-based).
        /// </summary>
        List<Depot> Depots { get; }
    }
}
