/*
 * Starts server-side jobs that transfer recurring orders into a session, and lets the user cancel
 * or dismiss such jobs. Jobs are polled through the JobPollingService base with a polling interval
 * of 10000. Every call goes through an IRoutingService resolved from the container per call, with
 * a session header built from the resolved UserSession. TransferRecurringOrders raises the
 * channel's operation timeout to five minutes for its one call. It then starts polling the
 * returned job key and returns it, or null on a null response or a handled failure. Unlike
 * RouteCreationService, this class subscribes to no job update events.
 */
using System;
using System.ServiceModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class TransferSessionService : JobPollingService<TransferRecurringOrdersJobInfo>, ITransferSessionService
    {
        #region Private Fields

        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;

        #endregion

        #region Constructors

        public TransferSessionService(IEntityDataService<TransferRecurringOrdersJobInfo> jobDataService, 
            IEventAggregator eventAggregator, 
            ICustomLogger logger, 
            IUnityContainer container)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;

            _logger.SetLoggerName(GetType());

            // Replaces the base class's polling interval with 10000 for transfer jobs.
            PollingInterval = 10000;
        }

        #endregion

        #region Implementation of ITransferSessionService

        public void CancelJob(long? jobEntityKey)
        {
            // A null key means no job, so the method returns without sending a request.
            if (jobEntityKey == null)
                return;

            var request = new CancelJobRequest
            {
                entityKey = jobEntityKey .GetValueOrDefault(),
                SessionHeader = GetSessionHeader()
            };

            try
            {
                using (_logger.CreateInfoScope("ITransferSessionService.CancelJob"))
                    _container.Resolve<IRoutingService>().CancelJob(request);
            }
            catch (Exception ex)
            {
                // As with route cancels, failures are only logged and no message is shown.
                _logger.LogError("An error occurred while canceling a TransferRecurringOrdersJob: {0}", ex, false);
            }
        }

        public void DismissJob(long? jobEntityKey)
        {
            if (jobEntityKey == null)
                return;      

            var request = new DismissJobRequest()
            {             
                entityKey = jobEntityKey.GetValueOrDefault(),
                SessionHeader = GetSessionHeader()
            };

            try
            {
                using (_logger.CreateInfoScope("ITransferSessionService.DismissJob"))
                    _container.Resolve<IRoutingService>().DismissJob(request);
            }
            catch (Exception exc)
            {
                ServiceTool.HandleServerException(
                    e: exc,
                    serviceCall: "TransferSessionService.DismissJob",
                    errorTitle: ProjectResources.DismissJobError,
                    logger: _logger,
                    showMessage: true);
            }
        }

        public long? TransferRecurringOrders(TransferRecurringOrdersParameters parameters)
        {
            var request = new TransferRecurringOrdersToSessionRequest(
                GetSessionHeader(), GetRegionContext(), parameters);

            try
            {
                TransferRecurringOrdersToSessionResponse response;

                using (_logger.CreateInfoScope("ITransferSessionService.TransferRecurringOrders"))
                {
                    var service = _container.Resolve<IRoutingService>();
                    // The cast requires the resolved proxy to also implement IClientChannel; if it
                    // does not, InvalidCastException is thrown and reported by the general catch
                    // below.
                    var high_time_out = (IClientChannel)service;
                    var old_time_out = high_time_out.OperationTimeout;
                    
                    // The longer timeout applies to this one call; the previous value is put back
                    // after the call returns a response.
                    high_time_out.OperationTimeout = TimeSpan.FromMinutes(5);
                    response = service.TransferRecurringOrdersToSession(request);
                    high_time_out.OperationTimeout = old_time_out;
                }
                    

                if (response != null)
                {
                    StartPollingJob(response.TransferRecurringOrdersToSessionResult);   
                    return response.TransferRecurringOrdersToSessionResult;
                }
            }
            catch (System.ServiceModel.FaultException<TransferErrorCode> exc)
            {
                ServiceTool.HandleServerException(
                    e: exc,
                    serviceCall: "ITransferSessionService.TransferRecurringOrders",
                    errorTitle: ProjectResources.DeleteRoutesError,
                    logger: _logger,
                    showMessage: true);

                // Reported to the user first; only this status is rethrown for the caller, and
                // other fault statuses fall through to return null.
                if (exc.Detail.Status == ErrorCode.RerouteOrdersMissingRouteOriginalPositions)
                    throw;
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(
                    e: e,
                    serviceCall: "ITransferSessionService.TransferRecurringOrders",
                    errorTitle: ProjectResources.DeleteRoutesError,
                    logger: _logger,
                    showMessage: true);
            }

            return null;
        }

        /// <summary>
        /// A new header is built on each call from the UserSession the container currently
        /// resolves.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
        }

        #endregion
    }
}
