namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

    /// <summary>
    /// This service manages the UI for creating Create Territories jobs.
    /// </summary>
    public class TerritoryCreationService : JobPollingService<CreateTerritoriesJobInfo>, ITerritoryCreationService
    {
        /// <summary>
        /// Private Logger reference for logging purposes
        /// </summary>
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Private EventAggregator for notifying Client
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Private Reference to the DI container.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="TerritoryCreationService"/> type.
        /// </summary>
        /// <param name="container">Container to use for dependency injection.</param>
        /// <param name="jobDataService">The entity data service used to retrieve entities.</param>
        /// <param name="logger">The logger instance used to log exceptions.</param>
        /// <param name="eventAggregator">Instance of the event aggregator.</param>
        public TerritoryCreationService(IUnityContainer container, IEntityDataService<CreateTerritoriesJobInfo> jobDataService, ICustomLogger logger, IEventAggregator eventAggregator)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _logger = logger;
            // This runs after the base constructor, so the name applies to the logger instance the
            // base class shares.
            _logger.SetLoggerName(this.GetType());
        }

        /// <summary>
        /// Returns a <see cref="SessionHeader" /> instance containing the current user session.
        /// </summary>
        /// <returns>
        /// A SessionHeader containing the current user session.
        /// </returns>
        protected SessionHeader GetSessionHeader()
        {
            var userSession = _container.Resolve<UserSession>();

            var sessionHeader = new SessionHeader
            {
                SessionGuid = userSession.Guid,
            };

            return sessionHeader;
        }

        /// <summary>
        /// Cancels the specified Create Territories Job.
        /// </summary>
        /// <param name="jobEntityKey">The entity key of the creation job to cancel.</param>
        public void CancelCreateTerritoriesJob(long? jobEntityKey)
        {
            // A null key is a no-op; no request is built and the session is not resolved.
            if (jobEntityKey.HasValue)
            {
                var request = new CancelJobRequest { entityKey = jobEntityKey.Value, SessionHeader = this.GetSessionHeader() };

                try
                {
                    using (_logger.CreateInfoScope("IRoutingService.CancelJob"))
                    {
                        _container.Resolve<IRoutingService>().CancelJob(request);
                    }
                }
                catch (Exception ex)
                {
                    // Cancel failures are only logged. Dismiss failures instead go through
                    // ServiceTool with a user-facing title.
                    _logger.LogError(
                        "An error occurred while canceling a Routing Job: {0}", ex);
                }
            }
        }

        /// <summary>
        /// Dismiss the specified Create Territories Job.
        /// </summary>
        /// <param name="jobEntityKey">The entity key of the creation job to dismiss.</param>
        public void DismissCreateTerritoriesJob(long? jobEntityKey)
        {
            if (jobEntityKey.HasValue)
            {
                var request = new DismissJobRequest { entityKey = jobEntityKey.Value, SessionHeader = this.GetSessionHeader() };

                try
                {
                    using (_logger.CreateInfoScope("IRoutingService.DismissJob"))
                    {
                        _container.Resolve<IRoutingService>().DismissJob(request);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is handled here and not rethrown, so the caller cannot tell
                    // whether the dismiss succeeded.
                    ServiceTool.HandleServerException(ex, "RoutingService.DismissJob", ProjectResources.DismissJobError, _logger, true);
                }
            }
        }

        /// <summary>
        /// Uses the specified Parameters to create a Create Territories job.
        /// </summary>
        /// <param name="parameters">The input parameters of the Create Territories job.</param>
        /// <param name="recurringOrders">The Recurring Orders to create Territories from.</param>
        /// <returns>A Nullable Long representing the Job's EntityKey.</returns>
        public long? CreateTerritoriesOnSelectedRecurringOrders(CreateTerritoriesParameters parameters, List<RecurringOrder> recurringOrders)
        {
            CreateTerritoriesRequest request = new CreateTerritoriesRequest(
                                                                            GetSessionHeader(),
                                                                            GetRegionContext(),
                                                                            recurringOrders.Select(o => o.DomainInstance).ToArray(),
                                                                            parameters);

            // The typed FaultException catch must stay above the general Exception catch; C#
            // rejects a general catch that comes first.
            try
            {
                CreateTerritoriesResponse response = null;
                using (_logger.CreateInfoScope("IRoutingService.CreateTerritories"))
                {
                    var routingService = _container.Resolve<IRoutingService>();
                    // The cast requires the resolved routing service to be a WCF client channel.
                    // If it is not, the InvalidCastException is handled by the general catch and
                    // the method returns null.
                    IClientChannel proxy = (IClientChannel)routingService;
                    var originalOperationTimeout = proxy.OperationTimeout;
                    // Only this call gets five minutes to answer. The original timeout is saved
                    // first so it can be put back for later calls through the same proxy.
                    proxy.OperationTimeout = TimeSpan.FromMinutes(5);
                    response = routingService.CreateTerritories(request);
                    // This restores the saved timeout so the five-minute limit is not left on the
                    // proxy for other operations.
                    proxy.OperationTimeout = originalOperationTimeout;
                }

                if (response != null)
                {
                    // Polling starts before the key is returned; there is no option to skip it as
                    // there is for suggestions.
                    this.StartPollingJob(response.CreateTerritoriesResult);
                    return response.CreateTerritoriesResult;
                }
            }
            catch (FaultException<TransferErrorCode> fex)
            {
                ServiceTool.HandleServerException(fex, "RoutingService.CreateTerritories", ProjectResources.CreateStrategicRoutesErrorTitle, _logger, true);
                // After the fault is reported, only CUSTOMER_DISABLED_BY_USER is rethrown to the
                // caller. Every other fault ends in a null return, so callers must treat null as
                // failure and catch this one fault.
                if (fex.Detail.Status == Common.Core.Models.ErrorCode.CUSTOMER_DISABLED_BY_USER)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.CreateTerritories", ProjectResources.CreateTerritoriesErrorTitle, _logger, true);
            }

            return null;
        }

        /// <summary>
        /// Uses the specified Parameters to create a Create Territories job for all Recurring Orders.
        /// </summary>
        /// <param name="parameters">The input parameters of the Create Territories job.</param>
        /// <returns>A Nullable Long representing the Job's EntityKey.</returns>
        public long? CreateTerritoriesAllRecurringOrders(CreateTerritoriesParameters parameters)
        {
            CreateTerritoriesRequest request = new CreateTerritoriesRequest(
                                                                            GetSessionHeader(),
                                                                            GetRegionContext(),
                                                                            null,
                                                                            parameters);

            try
            {
                CreateTerritoriesResponse response = null;
                using (_logger.CreateInfoScope("IRoutingService.CreateTerritories"))
                {
                    response = _container.Resolve<IRoutingService>().CreateTerritories(request);
                }

                if (response != null)
                {
                    this.StartPollingJob(response.CreateTerritoriesResult);
                    return response.CreateTerritoriesResult;
                }
            }
            catch (FaultException<TransferErrorCode> fex)
            {
                ServiceTool.HandleServerException(fex, "RoutingService.CreateTerritories", ProjectResources.CreateStrategicRoutesErrorTitle, _logger, true);
                if (fex.Detail.Status == Common.Core.Models.ErrorCode.CUSTOMER_DISABLED_BY_USER)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.CreateTerritories", ProjectResources.CreateTerritoriesErrorTitle, _logger, true);
            }

            return null;
        }

        /// <summary>
        /// CreateTerritoriesForSelectedDepots creates Territories for the selected Depots.
        /// </summary>
        /// <param name="options">Options for CreateTerritoriesForSelectedDepots creation.</param>
        /// <returns>A Nullable Long representing the Job's EntityKey.</returns>
        public long? CreateTerritoriesForSelectedDepots(DepotPlannerOptions options)
        {
            CreateTerritoriesByDepotRequest request = new CreateTerritoriesByDepotRequest(
                                                                                          GetSessionHeader(),
                                                                                          GetRegionContext(),
                                                                                          options);

            try
            {
                CreateTerritoriesByDepotResponse response = null;
                using (_logger.CreateInfoScope("IRoutingService.CreateTerritories"))
                {
                    response = _container.Resolve<IRoutingService>().CreateTerritoriesByDepot(request);
                }

                if (response != null)
                {
                    this.StartPollingJob(response.CreateTerritoriesByDepotResult);
                    return response.CreateTerritoriesByDepotResult;
                }
            }
            catch (FaultException<TransferErrorCode> fex)
            {
                ServiceTool.HandleServerException(fex, "RoutingService.CreateTerritories", ProjectResources.CreateStrategicRoutesErrorTitle, _logger, true);
                if (fex.Detail.Status == Common.Core.Models.ErrorCode.CUSTOMER_DISABLED_BY_USER)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.CreateTerritories", ProjectResources.CreateTerritoriesErrorTitle, _logger, true);
            }

            return null;
        }

        /// <summary>
        /// CalculateCreateTerritoriesValues suggests target values for the creation of Territories.
        /// </summary>
        /// <param name="parameters">The input parameters of the calculate target values.</param>
        /// <param name="recurringOrderInstances">An array of Recurring Order AggregateRoots to check against.</param>
        /// <returns>A CreateTerritoriesTargetValues containing the suggested targets.</returns>
        public CreateTerritoriesTargetValues CalculateCreateTerritoriesValues(CalculateCreateTerritoriesTargetsParameters parameters, IEnumerable<DomainInstance> recurringOrderInstances)
        {
            CalculateCreateTerritoriesTargetsResponse response = null;
            CalculateCreateTerritoriesTargetsRequest request = new CalculateCreateTerritoriesTargetsRequest(
                                                                            GetSessionHeader(),
                                                                            GetRegionContext(),
                                                                            recurringOrderInstances.ToArray(),
                                                                            parameters);

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.CalculateCreateTerritoriesTargets"))
                {
                    response = _container.Resolve<IRoutingService>().CalculateCreateTerritoriesTargets(request);
                }
            }
            catch (FaultException<TransferErrorCode> fex)
            {
                // Faults from target calculation are never rethrown. Both catch blocks handle the
                // failure the same way and leave response null.
                ServiceTool.HandleServerException(fex, "RoutingService.CalculateCreateTerritoriesTargets", ProjectResources.CalculateCreateTerritoriesTargetsErrorTitle, _logger, true);
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.CalculateCreateTerritoriesTargets", ProjectResources.CalculateCreateTerritoriesTargetsErrorTitle, _logger, true);
            }

            // A null response, from either a failure or an empty reply, gives a null result, so
            // callers must handle null targets.
            if (response == null)
            {
                return null;
            }

            return response.CalculateCreateTerritoriesTargetsResult;
        }

        /// <summary>
        /// CalculateCreateTerritoriesValuesForPass suggests target values for the creation of Territories for a pass.
        /// </summary>
        /// <param name="parameters">The input parameters of the calculate target values.</param>
        /// <param name="recurringOrderInstances">An array of Recurring Order AggregateRoots to check against.</param>
        /// <returns>A CreateTerritoriesTargetValues containing the suggested targets.</returns>
        public CreateTerritoriesTargetValues CalculateCreateTerritoriesValuesForPass(CreateTerritoriesParameters parameters, IEnumerable<DomainInstance> recurringOrderInstances)
        {
            CalculateCreateTerritoriesTargetsForPassResponse response = null;

            CalculateCreateTerritoriesTargetsForPassRequest request = new CalculateCreateTerritoriesTargetsForPassRequest(
                                                                            GetSessionHeader(),
                                                                            GetRegionContext(),
                                                                            recurringOrderInstances.ToArray(),
                                                                            parameters);

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.CalculateCreateTerritoriesTargetsForPass"))
                {
                    response = _container.Resolve<IRoutingService>().CalculateCreateTerritoriesTargetsForPass(request);
                }
            }
            catch (FaultException<TransferErrorCode> fex)
            {
                ServiceTool.HandleServerException(fex, "RoutingService.CalculateCreateTerritoriesTargets", ProjectResources.CalculateCreateTerritoriesTargetsErrorTitle, _logger, true);
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.CalculateCreateTerritoriesTargets", ProjectResources.CalculateCreateTerritoriesTargetsErrorTitle, _logger, true);
            }

            // As with the non-pass calculation, any failure or missing response gives null rather
            // than an exception.
            if (response == null)
            {
                return null;
            }

            return response.CalculateCreateTerritoriesTargetsForPassResult;
        }
    }
}
