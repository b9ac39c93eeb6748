using System;
using System.Collections.Generic;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for automatically generating routes.
    /// </summary>
    public interface IRouteCreationService :
        IJobPollingService<RoutingJobInfo>
    {
        /// <summary>
        /// Cancels a running job.
        /// </summary>
        /// <param name="jobEntityKey">
        /// The entity key of the job to cancel.
        /// </param>
        void CancelRoutingJob(long? jobEntityKey);
        /// <summary>
        /// Takes the same nullable job entity key as CancelRoutingJob. What dismissing does, and
        /// how a null key is handled, is up to the implementation.
        /// </summary>
        void DismissRoutingJob(long? jobEntityKey);

        /// <summary>
        /// Creates routes based on the provided parameters to cover
        /// all selected unassigned orders.
        /// </summary>
        /// <param name="parameters">
        /// The routing parameters required for automatically generate routes.
        /// </param>
        /// <param name="unassignedOrders">
        /// The unassigned orders that are route as part of this job.
        /// </param>
        long? RouteSelectedUnassignedOrders(
            RoutingParameters parameters,
            List<Order> unassignedOrders);

        /// <summary>
        /// Creates routes based on the provided parameters to cover
        /// all selected unassigned order groups.
        /// </summary>
        /// <param name="parameters">
        /// The routing parameters required for automatically generate routes.
        /// </param>
        /// <param name="unassignedOrderGroups">
        /// The unassigned orders groups that are route as part of this job.
        /// </param>
        long? RouteSelectedUnassignedOrderGroups(
            RoutingParameters parameters,
            List<UnassignedOrderGroup> unassignedOrderGroups);

        /// <summary>
        /// Creates routes based on the provided parameters to cover
        /// all unassigned orders.
        /// </summary>
        /// <param name="parameters">
        /// The routing parameters required for automatically generate routes.
        /// </param>
        /// <param name="ordersMatchingDate">
        /// The date to restrict orders based on. 
        /// If null, no restriction is applied.
        /// </param>
        long? RouteAllUnassignedOrders(
            RoutingParameters parameters,
            DateTime? ordersMatchingDate = null);
    }
}
