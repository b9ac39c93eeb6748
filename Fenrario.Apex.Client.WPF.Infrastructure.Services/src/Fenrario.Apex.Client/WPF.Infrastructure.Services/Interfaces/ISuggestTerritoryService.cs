/*
 * Starts, cancels and dismisses territory suggestion jobs for one recurring order, polled through
 * IJobPollingService over SuggestTerritoryJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface ISuggestTerritoryService : IJobPollingService<SuggestTerritoryJobInfo>
    {
        void CancelJob(long? entityKey);
        void DismissJob(long? entityKey);
        /// <summary>
        /// startPolling is optional and defaults to true, so callers that omit it get the true
        /// case.
        /// </summary>
        long? SuggestTerritoryForRecurringOrder(
            RecurringOrder recurringOrder,
            SuggestTerritoryParameters parameters,
            bool startPolling = true);
    }
}
