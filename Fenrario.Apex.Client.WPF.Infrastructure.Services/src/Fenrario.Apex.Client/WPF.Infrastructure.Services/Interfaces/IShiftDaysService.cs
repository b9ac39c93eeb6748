/*
 * Starts and cancels shift-days jobs, with polling from IJobPollingService closed over
 * ShiftDaysJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IShiftDaysService : IJobPollingService<ShiftDaysJobInfo>
    {
        /// <summary>
        /// Takes long?, matching what ShiftDays returns.
        /// </summary>
        void CancelJob(long? entityKey);
        long? ShiftDays(ShiftDaysJobParameters parameters);
    }
}
