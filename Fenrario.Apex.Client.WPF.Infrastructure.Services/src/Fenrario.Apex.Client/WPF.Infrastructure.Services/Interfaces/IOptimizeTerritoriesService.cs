using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for optimizing recurring order territories.
    /// </summary>
    public interface IOptimizeTerritoriesService : IJobPollingService<OptimizeTerritoriesJobInfo>
    {
        /// <summary>
        /// Cancels a running job.
        /// </summary>
        /// <param name="jobEntityKey">
        /// The job entity key of the job to cancel.
        /// </param>
        void CancelOptimizeTerritoriesJob(long jobEntityKey);

        /// <summary>
        /// Takes a non-nullable key, like the cancel method, while OptimizeTerritories returns
        /// long?. A null result must be checked before dismissing.
        /// </summary>
        void DismissOptimizeTerritoriesJob(long jobEntityKey);

        /// <summary>
        /// Optimize recurring order territories.
        /// </summary>
        /// <param name="parameters">
        /// Te parameters for optimizing recurring order territories.
        /// </param>
        long? OptimizeTerritories(
            OptimizeTerritoriesParameters parameters);

    }
}
