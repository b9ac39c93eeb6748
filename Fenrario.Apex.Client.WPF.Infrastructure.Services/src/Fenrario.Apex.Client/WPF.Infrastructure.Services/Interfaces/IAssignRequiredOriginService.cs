/*
 * Starts and cancels assign-required-origin jobs, with polling from IJobPollingService closed over
 * AssignRequiredOriginJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IAssignRequiredOriginService : IJobPollingService<AssignRequiredOriginJobInfo>
    {
        /// <summary>
        /// The long? result has the same type CancelJob accepts, so it can be passed straight back.
        /// </summary>
        long? AssignRequiredOrigin(AssignRequiredOriginJobParameters parameters);
        void CancelJob(long? entityKey);
    }
}
