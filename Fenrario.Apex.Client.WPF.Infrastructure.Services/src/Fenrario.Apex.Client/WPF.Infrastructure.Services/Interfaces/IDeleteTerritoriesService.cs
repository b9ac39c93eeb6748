using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for deleting territories.
    /// </summary>
    public interface IDeleteTerritoriesService
    {
        /// <summary>
        /// Deletes territories.
        /// </summary>
        /// <param name="parameters">
        /// The parameters required for deleting territories.
        /// </param>
        long? DeleteTerritories(DeleteTerritoriesJobParameters parameters);

        /// <summary>
        /// Cancels a running job.
        /// </summary>
        /// <param name="jobEntityKey">
        /// The entity key of the job to cancel.
        /// </param>
        void CancelJob(long? jobEntityKey);

        /// <summary>
        /// Takes the same nullable key as CancelJob. This interface does not extend
        /// IJobPollingService, unlike the other delete services.
        /// </summary>
        void DismissJob(long? jobEntityKey);
    }
}
