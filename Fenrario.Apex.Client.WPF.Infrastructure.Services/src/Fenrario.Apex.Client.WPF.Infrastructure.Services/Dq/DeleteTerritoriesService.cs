/*
 * Starts, cancels and dismisses the server job that deletes territories, and hands each started
 * job to the inherited polling logic. DeleteTerritories sends a request with the session header,
 * region context and parameters, then starts polling the returned job key and returns it. Any
 * failure is reported through ServiceTool and yields null. CancelJob and DismissJob act on a job
 * key. The session header uses the UserSession injected at construction rather than one resolved
 * on each call.
 */
using System;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class DeleteTerritoriesService : JobPollingService<DeleteTerritoriesJobInfo>, IDeleteTerritoriesService
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// Captured once in the constructor; every session header this service builds uses its
        /// Guid.
        /// </summary>
        private readonly UserSession _userSession;

        public DeleteTerritoriesService(IUnityContainer container, ICustomLogger customLogger, IEntityDataService<DeleteTerritoriesJobInfo> entityDataService, IEventAggregator eventAggregator, UserSession userSession)
            : base(entityDataService, eventAggregator, customLogger)
        {
            _container = container;
            _customLogger = customLogger;
            _userSession = userSession;
        }

        public long? DeleteTerritories(DeleteTerritoriesJobParameters parameters)
        {
            // This call runs with the proxy's current operation timeout; unlike the daily routing
            // session deletion, the timeout is not raised.
            var request = new StartDeleteTerritoriesJobRequest(GetSessionHeader(), GetRegionContext(), parameters);
                     
            try
            {
                StartDeleteTerritoriesJobResponse response;
                using (_customLogger.CreateInfoScope("DeleteTerritoriesService.DeleteTerritories"))
                {
                    response = _container.Resolve<IRoutingService>().StartDeleteTerritoriesJob(request);
                }

                if (response != null)
                {
                    // The job key returned by the server is both polled and returned; a null
                    // response returns null without polling.
                    StartPollingJob(response.StartDeleteTerritoriesJobResult);

                    return response.StartDeleteTerritoriesJobResult;
                }
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                // Both catch blocks report the failure the same way and neither rethrows, so every
                // failure ends in a null return.
                ServiceTool.HandleServerException(ex,
                    "DeleteTerritoriesService.DeleteTerritories", ProjectResources.DeleteTerritoriesError,
                    _customLogger, true);
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex,
                    "DeleteTerritoriesService.DeleteTerritories", ProjectResources.DeleteTerritoriesError,
                    _customLogger, true);
            }
            return null;
        }

        public void CancelJob(long? jobEntityKey)
        {
            // A null key means there is no job to cancel, so nothing is sent.
            if (!jobEntityKey.HasValue) return;

            var request = new CancelJobRequest
            {
                entityKey = jobEntityKey.Value,
                SessionHeader = GetSessionHeader(),
            };

            try
            {
                using (_customLogger.CreateInfoScope("DeleteTerritoriesService.CancelJob"))
                {
                    _container.Resolve<IRoutingService>().CancelJob(request);
                }
            }
            catch (Exception ex)
            {
                // Cancel failures are only logged, not shown through ServiceTool.
                _customLogger.LogError("An error occurred while canceling a DeleteTerritoriesJob: {0}", ex, false);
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
                using (_customLogger.CreateInfoScope("DeleteTerritoriesService.DismissJob"))
                {
                    _container.Resolve<IRoutingService>().DismissJob(request);
                }
            }
            catch (Exception ex)
            {
                // Dismiss failures are reported through ServiceTool with the dismiss-job error
                // text.
                ServiceTool.HandleServerException(ex, "DeleteTerritoriesService.DismissJob",
                    ProjectResources.DismissJobError, _customLogger, true);
            }
        }

        protected SessionHeader GetSessionHeader()
        {
            // Built fresh on each call from the stored session's current Guid.
            return new SessionHeader
            {
                SessionGuid = _userSession.Guid
            };
        }
    }
}
