/*
 * Starts, cancels and dismisses optimal route metrics jobs, with polling from IJobPollingService
 * closed over CalculateOptimalRouteMetricsJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface ICalculateOptimalRouteMetricsService : IJobPollingService<CalculateOptimalRouteMetricsJobInfo>
    {
        /// <summary>
        /// Cancel and dismiss take a plain long, so the nullable start result must be checked for a
        /// value before it is passed in.
        /// </summary>
        void CancelCalculateOptimalRouteMetricsJob(long jobEntityKey);
        void DismissCalculateOptimalRouteMetricsJob(long jobEntityKey);
        long? CalculateOptimalRouteMetrics(CalculateOptimalRouteMetricsParameters parameters);
    }
}
