/*
 * Starts, cancels and dismisses server-side deletion jobs through IRoutingService, and hands each
 * started job to the JobPollingService base class for status polling. DeleteRoutesService handles
 * route deletion and DeleteStrategicRoutingSessionService handles strategic routing session
 * deletion. Their members mirror each other except for the request types, the polling interval and
 * a longer call timeout for session deletion. Each call builds its request with a SessionHeader
 * from the UserSession resolved at that moment, resolves IRoutingService from the Unity container
 * at call time, and runs inside a named info scope of the logger. A start method returns the new
 * job's entity key, or null when no job was started.
 */
using System;
using System.ServiceModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using IUserMessageService = Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Service class used to delete routes.
    /// </summary>
    public class DeleteRoutesService : JobPollingService<DeleteRoutesJobInfo>, IDeleteRoutesService
    {
        private readonly ICustomLogger _logger;
        /// <summary>
        /// Used as a service locator: IRoutingService and UserSession are resolved from it on each
        /// call rather than injected through the constructor.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the service.
        /// </summary>
        /// <param name="jobDataService">The EntityDataService for this Job.</param>
        /// <param name="eventAggregator">The Prism EventAggregator</param>
        public DeleteRoutesService(IEntityDataService<DeleteRoutesJobInfo> jobDataService, IEventAggregator eventAggregator, ICustomLogger logger, IUnityContainer container)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            // Names the logger after the runtime type, so entries from this service are tagged
            // with that type.
            _logger.SetLoggerName(GetType());
            // Interval handed to the base class's job polling; it is a fifth of the 10000 set by
            // DeleteStrategicRoutingSessionService.
            PollingInterval = 2000;
        }

        /// <summary>
        /// Interface method to cancel a DeleteRoutes job.
        /// </summary>
        /// <param name="jobEntityKey">The entity key of the job to cancel.</param>
        public void CancelJob(long? jobEntityKey)
        {
            // A null key means there is no job to cancel, so no request is sent and nothing is
            // logged.
            if (jobEntityKey == null)
            {
                return;
            }

            // The request is built outside the try, so a failure resolving the UserSession for the
            // header reaches the caller instead of the error log.
            var request = new CancelJobRequest { entityKey = jobEntityKey.Value, SessionHeader = GetSessionHeader() };
            try
            {
                using (_logger.CreateInfoScope("IDeleteRoutesService.CancelJob"))
                {
                    IRoutingService service = _container.Resolve<IRoutingService>();
                    service.CancelJob(request);
                }
            }
            catch (Exception ex)
            {
                // Cancel failures are only written to the log here, while DismissJob passes its
                // failures to ServiceTool.HandleServerException with the DismissJobError resource.
                _logger.LogError("An error occurred while canceling a DeleteRoutesJob: {0}", ex);
            }
        }

        /// <summary>
        /// Interface method to acknowledge a DeleteRoutes job result.
        /// </summary>
        /// <param name="jobEntityKey">The entity key of the job, the result of which will be acknowledged.</param>
        public void DismissJob(long? jobEntityKey)
        {
            if (jobEntityKey == null)
            {
                return;
            }

            var request = new DismissJobRequest { entityKey = jobEntityKey.Value, SessionHeader = GetSessionHeader() };
            try
            {
                using (_logger.CreateInfoScope("IDeleteRoutesService.DismissJob"))
                {
                    IRoutingService service = _container.Resolve<IRoutingService>();
                    service.DismissJob(request);
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "DeleteRoutesService.DismissJob", ProjectResources.DismissJobError, _logger);
            }
        }

        /// <summary>
        /// Interface method to delete routes.
        /// </summary>
        public long? DeleteRoutes(DeleteRoutesJobParameters parameters)
        {
            // The session header and region context are taken before the try, so a failure there
            // propagates to the caller rather than producing a null return.
            var startDeleteRoutesJobRequest = new StartDeleteRoutesJobRequest(GetSessionHeader(), GetRegionContext(), parameters);
            try
            {
                StartDeleteRoutesJobResponse response;
                using (_logger.CreateInfoScope("IDeleteRoutesService.DeleteRoutes"))
                {
                    IRoutingService service = _container.Resolve<IRoutingService>();
                    response = service.StartDeleteRoutesJob(startDeleteRoutesJobRequest);
                }

                // A null response leaves polling unstarted and falls through to return null.
                if (response != null)
                {
                    // Polling begins before the key is returned, so the base class already tracks
                    // the job by the time the caller receives its key.
                    StartPollingJob(response.StartDeleteRoutesJobResult);
                    return response.StartDeleteRoutesJobResult;
                }
            }
            catch (FaultException<TransferErrorCode> fex)
            {
                // The typed fault clause must come ahead of the general Exception clause, because
                // the compiler rejects a catch that an earlier one already covers. The fault is
                // reported like any other failure. A NoResultsFound status is then rethrown with
                // throw; keeping its stack trace, so the caller can tell nothing-to-delete apart
                // from the null returned for other failures.
                ServiceTool.HandleServerException(fex, "IDeleteRoutesService.DeleteRoutes", ProjectResources.DeleteRoutesError, _logger);
                if (fex.Detail.Status == ErrorCode.NoResultsFound)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                // Any other failure is reported and swallowed, and the method returns null.
                ServiceTool.HandleServerException(ex, "IDeleteRoutesService.DeleteRoutes", ProjectResources.DeleteRoutesError, _logger);
            }

            return null;
        }

        /// <summary>
        /// Resolves UserSession on every call, so each request carries the session registered at
        /// that moment.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            UserSession session = _container.Resolve<UserSession>();
            return new SessionHeader { SessionGuid = session.Guid };
        }
    }

    /// <summary>
    /// Service class used to delete strategic routing sessions.
    /// </summary>
    public class DeleteStrategicRoutingSessionService : JobPollingService<DeleteStrategicRoutingSessionJobInfo>, IDeleteStrategicRoutingSessionService
    {
        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;
        
        /// <summary>
        /// Initializes a new instance of the service.
        /// </summary>
        /// <param name="jobDataService">The EntityDataService for this Job.</param>
        /// <param name="eventAggregator">The Prism EventAggregator</param>
        public DeleteStrategicRoutingSessionService(IEntityDataService<DeleteStrategicRoutingSessionJobInfo> jobDataService, IEventAggregator eventAggregator, ICustomLogger logger, IUnityContainer container)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            // Polls at 10000, five times the DeleteRoutesService interval.
            PollingInterval = 10000;
        }

        /// <summary>
        /// Interface method to cancel a DeleteStrategicRoutingSession job.
        /// </summary>
        /// <param name="jobEntityKey">The entity key of the job to cancel.</param>
        public void CancelJob(long? jobEntityKey)
        {
            if (jobEntityKey == null)
            {
                return;
            }

            var request = new CancelJobRequest { entityKey = jobEntityKey.Value, SessionHeader = GetSessionHeader() };
            try
            {
                using (_logger.CreateInfoScope("IDeleteStrategicRoutingSessionService.CancelJob"))
                {
                    IRoutingService service = _container.Resolve<IRoutingService>();
                    service.CancelJob(request);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("An error occurred while canceling a DeleteStrategicRoutingSessionJob: {0}", ex);
            }
        }

        /// <summary>
        /// Interface method to acknowledge a DeleteStrategicRoutingSession job result.
        /// </summary>
        /// <param name="jobEntityKey">The entity key of the job, the result of which will be acknowledged.</param>
        public void DismissJob(long? jobEntityKey)
        {
            if (jobEntityKey == null)
            {
                return;
            }

            var request = new DismissJobRequest { entityKey = jobEntityKey.Value, SessionHeader = GetSessionHeader() };
            try
            {
                using (_logger.CreateInfoScope("IDeleteStrategicRoutingSessionService.DismissJob"))
                {
                    IRoutingService service = _container.Resolve<IRoutingService>();
                    service.DismissJob(request);
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "DeleteStrategicRoutingSessionService.DismissJob", ProjectResources.DismissJobError, _logger);
            }
        }

        /// <summary>
        /// Interface method to delete a strategic routing session.
        /// </summary>
        public long? DeleteStrategicRoutingSession(DeleteStrategicRoutingSessionJobParameters parameters)
        {
            // As in DeleteRoutes, the request is built outside the try, so header or context
            // failures reach the caller.
            var request = new DeleteStrategicRoutingSessionRequest { SessionHeader = GetSessionHeader(), context = GetRegionContext(), parameters = parameters };
            try
            {
                DeleteStrategicRoutingSessionResponse response;
                using (_logger.CreateInfoScope("IDeleteStrategicRoutingSessionService.DeleteStrategicRoutingSession"))
                {
                    IRoutingService service = _container.Resolve<IRoutingService>();
                    // Strategic routing sessions can have quite a few routes - give it a bit of room
                    var channel = (IClientChannel)service;
                    // The cast succeeds only when the resolved service is a WCF client channel.
                    // Otherwise the InvalidCastException goes to the general catch and the method
                    // returns null. The current timeout is saved so it can be put back after this
                    // one long call.
                    TimeSpan timeSpan = channel.OperationTimeout;
                    // The five-minute limit is meant for this single deletion call on the proxy.
                    channel.OperationTimeout = TimeSpan.FromMinutes(5);
                    response = service.DeleteStrategicRoutingSession(request);
                    // Restores the saved timeout so later calls on the same proxy keep their usual
                    // limit.
                    channel.OperationTimeout = timeSpan;
                }

                if (response != null)
                {
                    StartPollingJob(response.DeleteStrategicRoutingSessionResult);
                    return response.DeleteStrategicRoutingSessionResult;
                }
            }
            catch (FaultException<TransferErrorCode> fex)
            {
                // Reports under the DeleteRoutesError resource, the same one route deletion uses;
                // as there, NoResultsFound is rethrown to the caller.
                ServiceTool.HandleServerException(fex, "IDeleteStrategicRoutingSessionService.DeleteStrategicRoutingSession", ProjectResources.DeleteRoutesError, _logger);
                if (fex.Detail.Status == ErrorCode.NoResultsFound)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "IDeleteStrategicRoutingSessionService.DeleteStrategicRoutingSession", ProjectResources.DeleteRoutesError, _logger);
            }

            return null;
        }

        protected SessionHeader GetSessionHeader()
        {
            UserSession session = _container.Resolve<UserSession>();
            return new SessionHeader { SessionGuid = session.Guid };
        }
    }
}
