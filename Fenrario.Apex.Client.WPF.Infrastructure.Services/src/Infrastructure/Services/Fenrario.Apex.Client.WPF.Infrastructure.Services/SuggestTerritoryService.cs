namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System;
    using System.Linq;
    using System.Text;

    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

    /// <summary>
    /// This service manages the UI for SuggestTerritoryServices.
    /// </summary>
    public class SuggestTerritoryService : JobPollingService<SuggestTerritoryJobInfo>, ISuggestTerritoryService
    {
        /// <summary>
        /// Private Reference to the dependency injection container
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Private Logger reference for logging purposes
        /// </summary>
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="SuggestTerritoryService"/> type.
        /// </summary>
        /// <param name="jobDataService">The entity data service used to retrieve entities.</param>
        /// <param name="container">Container to use for dependency injection.</param>
        /// <param name="eventAggregator">Instance of the event aggregator.</param>
        /// <param name="logger">The logger instance used to log exceptions</param>
        public SuggestTerritoryService(
            IEntityDataService<SuggestTerritoryJobInfo> jobDataService, 
            IUnityContainer container, 
            IEventAggregator eventAggregator, 
            ICustomLogger logger)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            // This runs after the base constructor, so the name set here applies to the same
            // logger instance the base class was given.
            _logger.SetLoggerName(this.GetType());
        }

        /// <summary>
        /// Returns a <see cref="SessionHeader"/> instance containing the current user session.
        /// </summary>
        /// <returns>A SessionHeader containing the current user session.</returns>
        protected SessionHeader GetSessionHeader()
        {
            // The session is resolved on every call, so each request carries the UserSession the
            // container returns at that moment.
            var userSession = _container.Resolve<UserSession>();

            var sessionHeader = new SessionHeader
            {
                SessionGuid = userSession.Guid,
            };

            return sessionHeader;
        }

        /// <summary>
        /// Cancels the specified Creation Job.
        /// </summary>
        /// <param name="entityKey">The entity key of the creation job to cancel.</param>
        public void CancelJob(long? entityKey)
        {
            // A null key is a no-op: no request is sent and nothing is logged.
            if (!entityKey.HasValue)
            {
                return;
            }

            try
            {
                var request = new CancelJobRequest { entityKey = entityKey.Value, SessionHeader = this.GetSessionHeader() };
                _container.Resolve<IRoutingService>().CancelJob(request);
            }
            catch (Exception ex)
            {
                // Cancel failures are only logged; the caller never sees the exception and gets no
                // result to check.
                _logger.LogError(
                    "An error occurred while cancelling SuggestTerritoryJob: {0}", ex);
            }
        }

        /// <summary>
        /// Dismisses the specified Creation Job.
        /// </summary>
        /// <param name="entityKey">The entity key of the creation job to dismiss.</param>
        public void DismissJob(long? entityKey)
        {
            if (!entityKey.HasValue)
            {
                return;
            }

            try
            {
                var request = new DismissJobRequest { entityKey = entityKey.Value, SessionHeader = this.GetSessionHeader() };
                _container.Resolve<IRoutingService>().DismissJob(request);
            }
            catch (Exception ex)
            {
                _logger.LogError(
                    "An error occurred while dismissing SuggestTerritoryJob: {0}", ex);
            }
        }

        /// <summary>
        /// Suggests Territories for the provided Recurring Order.
        /// </summary>
        /// <param name="recurringOrder">The Recurring Order to suggest Territories for.</param>
        /// <param name="parameters">The parameters used to guide suggested Territories.</param>
        /// <param name="startPolling">True if polling should start. Otherwise, False.</param>
        /// <returns>
        /// A Nullable Long, representing the domain entity key of the Job representing the execution of SuggestTerritories.
        /// </returns>
        public long? SuggestTerritoryForRecurringOrder(RecurringOrder recurringOrder, SuggestTerritoryParameters parameters, bool startPolling = true)
        {
            // The cast runs before the try block, so a region context that is not a
            // SingleRegionContext throws InvalidCastException to the caller instead of reaching
            // the error handler below.
            SingleRegionContext regionContext = (SingleRegionContext)this.GetRegionContext();

            // The request and its session header are built outside the try block, so a failure
            // resolving the user session reaches the caller unhandled.
            var request = new SuggestTerritoryForRecurringOrderRequest(
                this.GetSessionHeader(),
                regionContext,
                parameters,
                recurringOrder.DomainInstance);

            try
            {
                using (this._logger.CreateInfoScope("IRoutingService.SuggestTerritoryForRecurringOrder"))
                {
                    var consideredTerritoryEntityKeysLog = new StringBuilder();
                    if (parameters.TerritoryEntityKeys == null)
                    {
                        consideredTerritoryEntityKeysLog.Append("All Territories");
                    }
                    else
                    {
                        foreach (var territoryEntityKey in parameters.TerritoryEntityKeys)
                        {
                            consideredTerritoryEntityKeysLog.AppendFormat("{0}, ", territoryEntityKey);
                        }

                        // An empty key list leaves the builder empty, so the log shows no keys,
                        // while a null list is logged as "All Territories".
                        if (consideredTerritoryEntityKeysLog.Length > 0)
                        {
                            consideredTerritoryEntityKeysLog.Remove(consideredTerritoryEntityKeysLog.Length - 1, 1);
                        }
                    }

                    this._logger.LogDebug(string.Format("Business Unit {0} (Entity Key: {1}) Region {2} (Entity Key: {3})", regionContext.BusinessUnit, regionContext.BusinessUnitEntityKey, regionContext.Region, regionContext.RegionEntityKey));
                    this._logger.LogDebug(string.Format("Suggesting Territory for Recurring Order {0} (Entity Key: {1})", recurringOrder, recurringOrder.EntityKey));
                    this._logger.LogDebug(string.Format("Maximum number of suggestions to return: {0}", parameters.MaxReturnedSuggestions));
                    this._logger.LogDebug(string.Format("Considered territory entity keys: {0}", consideredTerritoryEntityKeysLog));

                    var response = this._container.Resolve<IRoutingService>().SuggestTerritoryForRecurringOrder(request);
                    // A null response skips polling and falls through to return null, the same
                    // result the caller sees after a handled failure.
                    if (response != null)
                    {
                        // With startPolling false the caller still gets the job key but no polling
                        // starts here; the caller then owns starting it.
                        if (startPolling)
                        {
                            this.StartPollingJob(response.SuggestTerritoryForRecurringOrderResult);
                        }

                        return response.SuggestTerritoryForRecurringOrderResult;
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "SuggestRouteService.SuggestTerritoryForRecurringOrder", ProjectResources.SuggestTerritoryErrorTitle, _logger, true);
            }

            return null;
        }
    }
}
