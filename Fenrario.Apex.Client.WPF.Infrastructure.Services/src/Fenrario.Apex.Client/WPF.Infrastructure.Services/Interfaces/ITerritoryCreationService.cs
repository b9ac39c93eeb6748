using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for automatically generating territories.
    /// </summary>
    public interface ITerritoryCreationService : IJobPollingService<CreateTerritoriesJobInfo>
    {
        /// <summary>
        /// Cancels a running job.
        /// </summary>
        /// <param name="jobEntityKey">
        /// The entity key of the job to cancel.
        /// </param>
        void CancelCreateTerritoriesJob(long? jobEntityKey);

        /// <summary>
        /// Takes the same nullable key that the cancel method accepts and the creation methods
        /// return, so no unwrapping is needed.
        /// </summary>
        void DismissCreateTerritoriesJob(long? jobEntityKey);
        
        /// <summary>
        /// Creates territories based on the provided parameters to cover
        /// all selected recurring orders.
        /// </summary>
        /// <param name="parameters">
        /// The parameters required for automatically generating territories.
        /// </param>
        /// <param name="recurringOrders">
        /// The recurring orders that are covered as part of this job.
        /// </param>
        long? CreateTerritoriesOnSelectedRecurringOrders(
            CreateTerritoriesParameters parameters,
            List<RecurringOrder> recurringOrders);

        /// <summary>
        /// Creates territories based on the provided parameters to cover
        /// all recurring orders.
        /// </summary>
        /// <param name="parameters">
        /// The parameters required for automatically generating territories.
        /// </param>
        long? CreateTerritoriesAllRecurringOrders(
            CreateTerritoriesParameters parameters);

        /// <summary>
        /// Creates territories for all depots selected.
        /// </summary>
        /// <param name="options">
        /// Includes a list of depots to create territories for as well as additional parameters for the 
        /// create territories request.
        /// </param>
        long? CreateTerritoriesForSelectedDepots(DepotPlannerOptions options);

        /// <summary>
        /// Calculates the minimum and/or the maximum possible values of the given target
        /// parameters based on the given state of the model and the target that is either
        /// requested to get its value calculated or is otherwise known to be true.
        /// </summary>
        /// <param name="parameters">Parameters of the creation service</param>
        /// <param name="recurringOrderInstances">The recurring order instances used as creation service parameters</param>
        CreateTerritoriesTargetValues CalculateCreateTerritoriesValues(
            CalculateCreateTerritoriesTargetsParameters parameters,
            IEnumerable<DomainInstance> recurringOrderInstances);

        /// <summary>
        /// Calculates the minimum and/or the maximum possible values of the given target
        /// parameters based on the given state of the model and the target that is either
        /// requested to get its value calculated or is otherwise known to be true over the
        /// duration of one optimization pass.
        /// </summary>
        /// <param name="parameters">Parameters of the creation service</param>
        /// <param name="recurringOrderInstances">The recurring order instances used as creation service parameters</param>
        CreateTerritoriesTargetValues CalculateCreateTerritoriesValuesForPass(
            CreateTerritoriesParameters parameters,
            IEnumerable<DomainInstance> recurringOrderInstances);
    }
}
