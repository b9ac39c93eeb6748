/*
 * Starts and cancels send-orders jobs, with no dismiss method; polling comes from
 * IJobPollingService over SendOrdersJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface ISendOrdersService : IJobPollingService<SendOrdersJobInfo>
    {
        long? SendOrders(SendOrdersParameters parameters);
        void CancelJob(long? entityKey);
    }
}
