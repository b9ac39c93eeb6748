/*
 * Sends "save session as", cancel and dismiss requests for jobs to the routing service. After a
 * successful save, it hands the returned job key to the inherited JobPollingService so the job's
 * status is tracked. Every request carries a session header built from the UserSession registered
 * in the Unity container at the time of the call. The routing service is resolved from the
 * container on each call rather than kept in a field. Failures are logged and swallowed, so
 * callers see null or nothing, except for one fault status that SaveSessionAs rethrows after
 * logging.
 */
using System;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class SaveSessionAsService : JobPollingService<SaveSessionAsJobInfo>, ISaveSessionAsService
    {
        private readonly IQueryService _queryService;
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly IEntityDataService<SaveSessionAsJobInfo> _jobDataService;
        private readonly IUnityContainer _container;

        public SaveSessionAsService(IEntityDataService<SaveSessionAsJobInfo> jobDataService, IEventAggregator eventAggregator, ICustomLogger logger, IUnityContainer container, IQueryService queryService, SingleRegionContext regionContext)
            : base(jobDataService, eventAggregator, logger)
        {
            _queryService = queryService;
            _container = container;
            _jobDataService = jobDataService;
            _eventAggregator = eventAggregator;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            // Replaces the inherited polling interval with 10000 for jobs this service starts
            // polling.
            base.PollingInterval = 10000;
        }

        public void CancelJob(long? jobEntityKey)
        {
            // A null key returns without contacting the server, so cancelling with no key is a
            // silent no-op; DismissJob does the same.
            if (!jobEntityKey.HasValue)
            {
                return;                
            }

            CancelJobRequest request = new CancelJobRequest { entityKey = jobEntityKey.Value, SessionHeader = GetSessionHeader() };

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.CancelJob"))
                {
                    _container.Resolve<IRoutingService>().CancelJob(request);
                }
            }
            catch (Exception exception)
            {
                // Cancel failures are only logged, while DismissJob and SaveSessionAs pass their
                // exceptions to ServiceTool.HandleServerException along with a resource message.
                _logger.LogError("An error occurred while canceling a SaveSessionAs Job: {0}", exception);
            }
         }

        public void DismissJob(long? jobEntityKey)
        {
            if (!jobEntityKey.HasValue)
            {
                return;
            }

            DismissJobRequest request = new DismissJobRequest { entityKey = jobEntityKey.Value, SessionHeader = GetSessionHeader() };

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.DismissJob"))
                {
                    _container.Resolve<IRoutingService>().DismissJob(request);
                }
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception, "RoutingService.DismissJob", ProjectResources.DismissJobError, _logger);
            }
        }

        /// <summary>
        /// Invokes SaveSessionAs service operation to perform a sessionAs. If successful, will
        /// start polling for the Job status
        /// </summary>
        /// <param name="parameters">The SaveSessionAsJobParameters containing the necessary information for the
        /// operation</param>
        public long? SaveSessionAs(SaveSessionAsJobParameters parameters)
        {
            SaveSessionAsRequest saveSessionAsRequest = new SaveSessionAsRequest(GetSessionHeader(), GetRegionContext(), parameters);

            try
            {
                SaveSessionAsResponse spatialDataResponse;
                using (_logger.CreateInfoScope("IRoutingService.SaveSessionAs"))
                {
                    var routingService = _container.Resolve<IRoutingService>();

                    // The resolved service is cast to a WCF IClientChannel so the per-call timeout
                    // can be raised to five minutes; the previous value is saved first and
                    // restored after the call returns, so later calls on the channel keep their
                    // usual timeout.
                    var clientChannel = (System.ServiceModel.IClientChannel)routingService;
                    var operationTimeout = clientChannel.OperationTimeout;
                    clientChannel.OperationTimeout = TimeSpan.FromMinutes(5);

                    spatialDataResponse = routingService.SaveSessionAs(saveSessionAsRequest);

                    clientChannel.OperationTimeout = operationTimeout;
                }

                // A null response falls through to return null without starting any polling.
                if (spatialDataResponse != null)
                {
                    // Polling starts before the key is returned, so the job is already tracked
                    // when the caller receives its key.
                    StartPollingJob(spatialDataResponse.SaveSessionAsResult);

                    return spatialDataResponse.SaveSessionAsResult;
                }
            }
            catch (System.ServiceModel.FaultException<TransferErrorCode> taskReassignmentFault)
            {
                // This typed fault catch has to come before the general catch below, because C#
                // rejects a specific catch placed after catch (Exception).
                ServiceTool.HandleServerException(taskReassignmentFault, "RoutingService.SaveSessionAs", ProjectResources.SaveSessionAsError, _logger);

                // Only a synchronous task reassignment failure is rethrown, after it has been
                // logged, so the caller can react to it; faults with any other status are
                // swallowed and the method returns null.
                if (taskReassignmentFault.Detail.Status == ErrorCode.SynchronousTaskReassignmentFailure)
                {
                    throw;
                }
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception, "RoutingService.SaveSessionAs", ProjectResources.SaveSessionAsError, _logger);
            }

            return null;
        }

        protected SessionHeader GetSessionHeader()
        {
            // A new header is built for each request from the current UserSession's Guid, so
            // requests use whichever session is registered when they are sent.
            return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
        }
    }
}
