using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for preparing recurring orders for next day.
    /// </summary>
    public interface IPrepareForNextDayService : IJobPollingService<PrepareForNextDayJobInfo>
    {
        /// <summary>
        /// Prepare all recurring orders for next day.
        /// </summary>
        long? PrepareForNextDay(PrepareForNextDayJobParameters parameters);
    }
}
