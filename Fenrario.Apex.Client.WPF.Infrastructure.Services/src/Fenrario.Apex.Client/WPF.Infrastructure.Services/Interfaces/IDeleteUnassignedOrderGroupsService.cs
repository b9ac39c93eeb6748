using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for deleting unassigned order groups.
    /// </summary>
    public interface IDeleteUnassignedOrderGroupsService : IJobPollingService<DeleteUnassignedOrderGroupsJobInfo>
    {
        /// <summary>
        /// Cancels a running job.
        /// </summary>
        /// <param name="jobEntityKey">
        /// The entity key of the job to cancel.
        /// </param>
        void CancelJob(long? jobEntityKey);
        /// <summary>
        /// Takes the same nullable key that DeleteUnassignedOrderGroups returns and CancelJob
        /// accepts, so a started job's key can be dismissed without unwrapping.
        /// </summary>
        void DismissJob(long? jobEntityKey);

        /// <summary>
        /// Delete unassigned order groups based on the provided parameters.
        /// </summary>
        /// <param name="parameters">The delete unassigned order groups parameters.</param>
        long? DeleteUnassignedOrderGroups(DeleteUnassignedOrderGroupsJobParameters parameters);
    }
}
