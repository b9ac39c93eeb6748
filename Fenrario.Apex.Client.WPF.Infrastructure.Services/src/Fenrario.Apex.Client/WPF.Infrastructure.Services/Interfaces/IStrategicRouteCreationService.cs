using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for automatically generating strategic routes.
    /// </summary>
    public interface IStrategicRouteCreationService :
        IJobPollingService<StrategicRoutingJobInfo>
    {
        /// <summary>
        /// Cancels a running job.
        /// </summary>
        /// <param name="jobEntityKey">The entity key of the job to cancel.</param>
        void CancelStrategicRoutingJob(long? jobEntityKey);
        /// <summary>
        /// Takes the same nullable key as the cancel and accept methods, so the key from either
        /// routing method can be passed without unwrapping.
        /// </summary>
        void DismissStrategicRoutingJob(long? jobEntityKey);

        /// <summary>
        /// Accepts a similar stop replacement suggestion in a running job.
        /// </summary>
        /// <param name="jobEntityKey">The entity key of the job.</param>
        void AcceptStrategicRoutingJob(long? jobEntityKey);

        /// <summary>
        /// Creates strategic routes based on the provided parameters to cover
        /// all selected territories.
        /// </summary>
        /// <param name="parameters">
        /// The strategic routing parameters required for automatically generating
        /// strategic routes.
        /// </param>
        /// <param name="territories">
        /// The territories that are route as part of this job.
        /// </param>
        long? StrategicRouteSelectedTerritories(
            StrategicRoutingParameters parameters,
            List<Territory> territories);

        /// <summary>
        /// Creates strategic routes based on the provided parameters to cover
        /// all territories.
        /// </summary>
        /// <param name="parameters">
        /// The strategic routing parameters required for automatically generating
        /// strategic routes.
        /// </param>
        long? StrategicRouteAllTerritories(
            StrategicRoutingParameters parameters);
    }
}
