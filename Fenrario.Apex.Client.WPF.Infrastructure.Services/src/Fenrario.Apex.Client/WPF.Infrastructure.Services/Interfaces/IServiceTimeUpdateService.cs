using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IServiceTimeUpdateService :
        IJobPollingService<UpdateServiceTimeJobInfo>
    {
        /// <summary>
        /// Cancels a running job.
        /// </summary>
        /// <param name="jobEntityKey">
        /// The entity key of the job to cancel.
        /// </param>
        void CancelUpdateServiceTimeJob(long? jobEntityKey);

        /// <summary>
        /// Takes a non-nullable key, while the cancel method and UpdateServiceTimes use long?. A
        /// null result must be unwrapped before dismissing.
        /// </summary>
        void DismissUpdateServiceTimeJob(long jobEntityKey);

        long? UpdateServiceTimes(
            UpdateServiceTimeParameters parameters);
    }
}
