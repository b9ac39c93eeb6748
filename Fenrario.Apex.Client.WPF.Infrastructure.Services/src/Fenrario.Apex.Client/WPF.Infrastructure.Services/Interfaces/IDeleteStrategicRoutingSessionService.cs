/*
 * Starts, cancels and dismisses strategic routing session deletion jobs, polled through
 * IJobPollingService over DeleteStrategicRoutingSessionJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IDeleteStrategicRoutingSessionService : IJobPollingService<DeleteStrategicRoutingSessionJobInfo>
    {
        /// <summary>
        /// Cancel and dismiss take long?, the same type the start method returns, so its result can
        /// be handed back directly.
        /// </summary>
        void CancelJob(long? jobEntityKey);

        void DismissJob(long? jobEntityKey);

        long? DeleteStrategicRoutingSession(
            DeleteStrategicRoutingSessionJobParameters parameters);
    }
}
