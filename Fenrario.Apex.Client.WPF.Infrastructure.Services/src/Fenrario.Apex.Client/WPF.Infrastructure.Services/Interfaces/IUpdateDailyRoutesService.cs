/*
 * Starts, cancels and dismisses daily route update jobs, with polling from IJobPollingService
 * closed over UpdateDailyRoutesJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IUpdateDailyRoutesService : IJobPollingService<UpdateDailyRoutesJobInfo>
    {
        /// <summary>
        /// Takes long?, matching the result of UpdateDailyRoutes.
        /// </summary>
        void CancelJob(long? entityKey);
        void DismissJob(long? entityKey);

        long? UpdateDailyRoutes(
            UpdateDailyRoutesJobParameters parameters);
    }
}
