/*
 * Starts, cancels and dismisses save-session-as jobs, with polling from IJobPollingService closed
 * over SaveSessionAsJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface ISaveSessionAsService : IJobPollingService<SaveSessionAsJobInfo>
    {
        /// <summary>
        /// Takes long?, the same type SaveSessionAs returns, so that result can be passed back
        /// unchanged.
        /// </summary>
        void CancelJob(long? jobEntityKey);

        void DismissJob(long? jobEntityKey);

        long? SaveSessionAs(SaveSessionAsJobParameters parameters);
    }
}
