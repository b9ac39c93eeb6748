/*
 * Sends strategic routing job requests to a routing service resolved from the Unity container and,
 * for newly created jobs, hands the returned job key to the polling logic inherited from
 * JobPollingService. Every request carries a session header built from the container's current
 * UserSession. Cancel, dismiss and accept do nothing for a null key, and they swallow failures
 * after logging or handling them. The two creation methods differ only in whether territory
 * instances are sent. Both go through CreateStrategicRoutes, which lengthens the channel timeout
 * for that one call, and both return the job key or null.
 */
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

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class StrategicRouteCreationService : JobPollingService<StrategicRoutingJobInfo>, IStrategicRouteCreationService
    {
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUnityContainer _container;

        public StrategicRouteCreationService(IUnityContainer container, IEntityDataService<StrategicRoutingJobInfo> jobDataService,
            ICustomLogger logger,
            IEventAggregator eventAggregator) 
            : base(jobDataService, eventAggregator, logger)
        {
            this._container = container;
            this._eventAggregator = eventAggregator;
            this._logger = logger;

            this._logger.SetLoggerName(this.GetType());
        }

        /// <summary>
        /// UserSession is resolved on every call, so the header reflects whichever session is
        /// registered at that moment; only its Guid is placed in the header.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            UserSession userSession = this._container.Resolve<UserSession>();

            SessionHeader sessionHeader = new SessionHeader()
            {
                SessionGuid = userSession.Guid
            };

            return sessionHeader;
        }

        /// <summary>
        /// Cancel a routing job already creating for the session header
        /// </summary>
        public void CancelStrategicRoutingJob(long? jobEntityKey)
        {
            // A null key means there is no job to cancel, so no request is sent and nothing is
            // logged.
            if (jobEntityKey != null)
            {
                var cancelJob = new CancelJobRequest()
                {
                    entityKey = jobEntityKey.Value,
                    SessionHeader = this.GetSessionHeader()
                };

                try
                {
                    using (this._logger.CreateInfoScope("IRoutingService.CancelJob"))
                    {
                        var routingService = this._container.Resolve<IRoutingService>();
                        routingService.CancelJob(cancelJob);
                    }
                }

                catch (Exception ex)
                {
                    // Failures are only logged, not rethrown, so callers get no signal that the
                    // cancel did not reach the server.
                    _logger.LogError("An error occurred while canceling a Routing Job: {0}", ex);
                }
            }
        }

        public void DismissStrategicRoutingJob(long? jobEntityKey)
        {
            if (jobEntityKey != null)
            {
                var jobRequest = new DismissJobRequest()
                {
                    entityKey = jobEntityKey.Value,
                    SessionHeader = this.GetSessionHeader()
                };

                try
                {
                    using (this._logger.CreateInfoScope("IRoutingService.DismissJob"))
                    {
                        var routingService = this._container.Resolve<IRoutingService>();
                        routingService.DismissJob(jobRequest);
                    }
                }

                catch (Exception ex)
                {
                    // Unlike cancel and accept, dismiss failures go through ServiceTool with a
                    // user-facing error title, but the exception still does not reach the caller.
                    ServiceTool.HandleServerException(ex, "RoutingService.DismissJob", ProjectResources.DismissJobError, this._logger);
                }
            }
        }

        public void AcceptStrategicRoutingJob(long? jobEntityKey)
        {
            if (jobEntityKey != null)
            {
                var jobRequest = new AcceptJobRequest()
                {
                    entityKey = jobEntityKey.Value,
                    SessionHeader = this.GetSessionHeader()
                };

                try
                {
                    using (this._logger.CreateInfoScope("IRoutingService.AcceptJob"))
                    {
                        var routingService = this._container.Resolve<IRoutingService>();
                        routingService.AcceptJob(jobRequest);
                    }
                }

                catch (Exception ex)
                {
                    // Logged and swallowed, the same as a failed cancel.
                    _logger.LogError("An error occurred while accepting a Job: {0}", ex);
                }
            }
        }

        /// <summary>
        /// Create Strategic route based on Selected Territories. Starts a poll for job status and creates a Job record if need be.
        /// </summary>
        public long? StrategicRouteSelectedTerritories(StrategicRoutingParameters parameters, List<Territory> territories)
        {
            var territoryEntities = new List<DomainInstance>();
            // A null territory list throws here, before the try block, so that exception reaches
            // the caller unhandled.
            foreach (var territory in territories)
            {
                territoryEntities.Add(territory.DomainInstance);
            }

            CreateStrategicRoutesResponse response = null;

            var request = new CreateStrategicRoutesRequest(this.GetSessionHeader(),
                                                           this.GetRegionContext(),
                                                           territoryEntities.ToArray(),
                                                           parameters);

            try
            {
                response = this.CreateStrategicRoutes(request);

                if (response != null)
                {
                    // Polling begins before the key is returned, so status tracking for the new
                    // job is already running when the caller receives it.
                    this.StartPollingJob(response.CreateStrategicRoutesResult);

                    return response.CreateStrategicRoutesResult;
                }

                return null;
            }
            catch (FaultException<TransferErrorCode> exTransfer)
            {
                // This catch must stay ahead of the general one, which would otherwise take every
                // fault. The fault is reported first; a JobTypeCongested status is then rethrown
                // so the caller can react to a busy job queue, while other fault codes fall
                // through to return null.
                ServiceTool.HandleServerException(exTransfer, "RoutingService.CreateStrategicRoutes", ProjectResources.CreateStrategicRoutesErrorTitle, this._logger);

                if (exTransfer.Detail.Status == ErrorCode.JobTypeCongested)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                // Any other failure is reported and the method returns null, which callers cannot
                // tell apart from a null response.
                ServiceTool.HandleServerException(ex, "RoutingService.CreateStrategicRoutes", ProjectResources.CreateStrategicRoutesErrorTitle, this._logger);
            }

            return null;
        }

        /// <summary>
        /// Create Strategic route based on all Territories found in the current regionContext. Starts a poll for job status and creates a Job record if need be.
        /// </summary>
        public long? StrategicRouteAllTerritories(StrategicRoutingParameters parameters)
        {
            CreateStrategicRoutesResponse response = null;

            // Passing null for the territories requests routes over the whole region context from
            // GetRegionContext. Otherwise the flow matches StrategicRouteSelectedTerritories,
            // including the rethrow of JobTypeCongested faults.
            var request = new CreateStrategicRoutesRequest(this.GetSessionHeader(),
                                                           this.GetRegionContext(),
                                                           null,
                                                           parameters);

            try
            {
                response = this.CreateStrategicRoutes(request);

                if (response != null)
                {
                    this.StartPollingJob(response.CreateStrategicRoutesResult);

                    return response.CreateStrategicRoutesResult;
                }

                return null;
            }
            catch (FaultException<TransferErrorCode> exTransfer)
            {
                ServiceTool.HandleServerException(exTransfer, "RoutingService.CreateStrategicRoutes", ProjectResources.CreateStrategicRoutesErrorTitle, this._logger);

                if (exTransfer.Detail.Status == ErrorCode.JobTypeCongested)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.CreateStrategicRoutes", ProjectResources.CreateStrategicRoutesErrorTitle, this._logger);
            }

            return null;
        }

        /// <summary>
        /// Execute the Create Strategic Routes call to the Routing Service
        /// </summary>
        private CreateStrategicRoutesResponse CreateStrategicRoutes(CreateStrategicRoutesRequest request)
        {
            CreateStrategicRoutesResponse response = null;

            using (this._logger.CreateInfoScope("IRoutingService.CreateStrategicRoutes"))
            {
                var routingService = this._container.Resolve<IRoutingService>();

                // The resolved service proxy is cast to IClientChannel to reach its per-call
                // timeout; the cast throws if the registered implementation is not a channel.
                var channel = (IClientChannel)routingService;

                var originalTimeoutSetting = channel.OperationTimeout;

                // Route creation can run long, so the timeout is raised to five minutes and then
                // put back to its previous value, so that later calls through this proxy keep
                // their usual setting.
                channel.OperationTimeout = TimeSpan.FromMinutes(5);

                response = routingService.CreateStrategicRoutes(request);

                channel.OperationTimeout = originalTimeoutSetting;
            }

            return response;
        }
    }
}
