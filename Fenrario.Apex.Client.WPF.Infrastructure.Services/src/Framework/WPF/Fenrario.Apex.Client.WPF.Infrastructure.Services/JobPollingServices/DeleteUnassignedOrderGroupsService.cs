/*
 * Starts, cancels and dismisses server jobs that delete unassigned order groups, resolving
 * IRoutingService from the container on each call and wrapping each remote call in a logger info
 * scope. Starting a job passes the returned key to the inherited polling, whose interval this
 * service sets to 2000. Cancel failures are only logged. Dismiss and start failures go through
 * ServiceTool.HandleServerException with a resource message, and a start fault whose status is
 * TransactionManagerError is thrown again after handling.
 */
#region

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;
using System.ServiceModel;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class DeleteUnassignedOrderGroupsService : JobPollingService<DeleteUnassignedOrderGroupsJobInfo>, IDeleteUnassignedOrderGroupsService
    {
        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;

        #region Constructors

        public DeleteUnassignedOrderGroupsService(IEntityDataService<DeleteUnassignedOrderGroupsJobInfo> jobDataService, IEventAggregator eventAggregator, ICustomLogger logger, IUnityContainer container)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            // Naming the logger by the runtime type makes a subclass log under its own name.
            _logger.SetLoggerName(GetType());
            // Replaces the base class's polling interval for this service's jobs.
            PollingInterval = 2000;
        }

        #endregion

        #region Implementation of IDeleteUnassignedOrderGroupsService

        public void CancelJob(long? jobEntityKey)
        {
            if (!jobEntityKey.HasValue) return;

            // The request is built before the try, so a failure while resolving UserSession for
            // the header is not caught here.
            var request = new CancelJobRequest { entityKey = jobEntityKey.Value, SessionHeader = GetSessionHeader() };

            try
            {
                using (_logger.CreateInfoScope("IDeleteUnassignedOrderGroupsService.CancelJob"))
                {
                    _container.Resolve<IRoutingService>().CancelJob(request);
                }
            }
            catch (Exception e)
            {
                // The error is logged and swallowed; the caller cannot tell whether the
                // cancellation reached the server.
                _logger.LogError("An error occurred while canceling a DeleteUnassignedOrderGroupsJob: {0}", e, false);
            }
        }

        public void DismissJob(long? jobEntityKey)
        {
            if (!jobEntityKey.HasValue) return;

            var request = new DismissJobRequest { entityKey = jobEntityKey.Value, SessionHeader = GetSessionHeader() };

            try
            {
                using (_logger.CreateInfoScope("IDeleteUnassignedOrderGroupsService.DismissJob"))
                {
                    _container.Resolve<IRoutingService>().DismissJob(request);
                }
            }
            catch (Exception exception)
            {
                // Unlike cancellation, a dismiss failure goes through the shared handler with the
                // DismissJobError resource message.
                ServiceTool.HandleServerException(exception, "DeleteUnassignedOrderGroupsService.DismissJob", ProjectResources.DismissJobError, _logger, true);
            }
        }

        public long? DeleteUnassignedOrderGroups(DeleteUnassignedOrderGroupsJobParameters parameters)
        {
            // The request is built outside the try, so errors from the session header or region
            // context reach the caller.
            var request = new StartDeleteUnassignedOrderGroupsJobRequest(GetSessionHeader(), GetRegionContext(), parameters);

            try
            {
                StartDeleteUnassignedOrderGroupsJobResponse response;
                using (_logger.CreateInfoScope("IDeleteUnassignedOrderGroupsService.DeleteUnassignedOrderGroups"))
                {
                    response = _container.Resolve<IRoutingService>().StartDeleteUnassignedOrderGroupsJob(request);
                }
                if (response != null)
                {
                    // If StartPollingJob throws, the general catch handles the exception and the
                    // method returns null even though the server job has started.
                    StartPollingJob(response.StartDeleteUnassignedOrderGroupsJobResult);
                    return response.StartDeleteUnassignedOrderGroupsJobResult;
                }
            }
            catch (FaultException<TransferErrorCode> fe)
            {
                ServiceTool.HandleServerException(fe, "IDeleteUnassignedOrderGroupsService.DeleteUnassignedOrderGroups", ProjectResources.DeleteUnassignedOrderGroupsError, _logger, true);

                // After the fault has been handled, a TransactionManagerError status is thrown
                // again to the caller; every other status falls through to return null.
                if (fe.Detail.Status == ErrorCode.TransactionManagerError)
                    throw;
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception, "IDeleteUnassignedOrderGroupsService.DeleteUnassignedOrderGroups", ProjectResources.DeleteUnassignedOrderGroupsError, _logger, true);
            }

            // Reached when the response is null or the exception has been handled and not thrown
            // again.
            return null;
        }
        #endregion

        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
        }
    }
}
