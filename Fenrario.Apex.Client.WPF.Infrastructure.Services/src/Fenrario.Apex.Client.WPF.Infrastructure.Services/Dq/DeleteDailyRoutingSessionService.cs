/*
 * Starts, cancels and dismisses the server job that deletes daily routing sessions, and hands each
 * started job to the inherited polling logic. DeleteDailyRoutingSession sends the request through
 * a routing service resolved from the container. It then passes the returned job key to
 * StartPollingJob and returns that key. CancelJob and DismissJob send requests keyed by that job
 * key. Every request carries a session header built from the UserSession resolved from the
 * container.
 */
using System;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class DeleteDailyRoutingSessionService : JobPollingService<DeleteDailyRoutingSessionJobInfo>, IDeleteDailyRoutingSessionService
    {
        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;

        public DeleteDailyRoutingSessionService(IEntityDataService<DeleteDailyRoutingSessionJobInfo> jobDataService,
            IEventAggregator eventAggregator, ICustomLogger logger, IUnityContainer container)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            // Sets the interval the inherited polling uses for this job type.
            PollingInterval = 10000;
        }

        public void CancelJob(long? jobEntityKey)
        {
            // A null key means there is no job, so nothing is sent.
            if (!jobEntityKey.HasValue) return;

            var request = new CancelJobRequest
            {
                entityKey = jobEntityKey.Value,
                SessionHeader = GetSessionHeader(),
            };

            try
            {
                using (_logger.CreateInfoScope("IDeleteDailyRoutingSessionService.CancelJob"))
                {
                    _container.Resolve<IRoutingService>().CancelJob(request);
                }
            }
            catch (Exception ex)
            {
                // Cancel failures are only logged; they are not passed to ServiceTool the way
                // dismiss failures are.
                _logger.LogError("An error occurred while canceling a DeleteDailyRoutingSessionJob: {0}", ex, false);
            }
        }

        public void DismissJob(long? jobEntityKey)
        {
            if (!jobEntityKey.HasValue) return;

            var request = new DismissJobRequest
            {
                entityKey = jobEntityKey.Value,
                SessionHeader = GetSessionHeader(),
            };

            try
            {
                using (_logger.CreateInfoScope("IDeleteDailyRoutingSessionService.DismissJob"))
                {
                    _container.Resolve<IRoutingService>().DismissJob(request);
                }
            }
            catch (Exception ex)
            {
                // Dismiss failures go through ServiceTool.HandleServerException with the
                // dismiss-job error text.
                ServiceTool.HandleServerException(ex, "DeleteDailyRoutingSessionService.DismissJob", ProjectResources.DismissJobError, _logger, true);
            }
        }

        public long? DeleteDailyRoutingSession(DeleteDailyRoutingSessionJobParameters parameters)
        {
            // The region context comes from the base class, and the parameters are passed on as
            // given.
            var request = new DeleteDailyRoutingSessionRequest
            {
                SessionHeader = GetSessionHeader(),
                context = GetRegionContext(),
                parameters = parameters,
            };

            try
            {
                DeleteDailyRoutingSessionResponse response;
                using (_logger.CreateInfoScope("IDeleteDailyRoutingSessionService.DeleteDailyRoutingSession"))
                {
                    var routingService = _container.Resolve<IRoutingService>();
                    // The proxy is cast to IClientChannel to reach OperationTimeout. The timeout
                    // is raised to five minutes for this call only, and the finally block restores
                    // the old value even when the call throws.
                    var channel = (IClientChannel)routingService;
                    var currentTimeout = channel.OperationTimeout;
                    channel.OperationTimeout = TimeSpan.FromMinutes(5);

                    try
                    {
                        response = routingService.DeleteDailyRoutingSession(request);
                    }
                    finally
                    {
                        //We don't want this adjusted timeout to affect other calls, so this resets the timeout back to what it originally was.
                        channel.OperationTimeout = currentTimeout;
                    }
                }

                if (response != null)
                {
                    // A null response skips polling and falls through to return null.
                    StartPollingJob(response.DeleteDailyRoutingSessionResult);
                    return response.DeleteDailyRoutingSessionResult;
                }
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                ServiceTool.HandleServerException(ex, "IDeleteDailyRoutingSessionService.DeleteDailyRoutingSession", ProjectResources.DeleteRoutingSessionsError, _logger, true);

                // A DailyRoutingIsBusy fault is reported and then rethrown so the caller can react
                // to it. Every other failure is reported and the method returns null.
                if (ex.Detail.Status == ErrorCode.DailyRoutingIsBusy) throw;
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "IDeleteDailyRoutingSessionService.DeleteDailyRoutingSession", ProjectResources.DeleteRoutingSessionsError, _logger, true);
            }

            return null;
        }

        protected new SessionHeader GetSessionHeader()
        {
            return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
        }
    }
}
