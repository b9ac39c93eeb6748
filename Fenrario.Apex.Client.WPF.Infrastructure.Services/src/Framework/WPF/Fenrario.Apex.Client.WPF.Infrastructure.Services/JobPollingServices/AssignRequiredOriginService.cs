/*
 * Starts a server-side job that assigns a required origin to the closest depot, then hands the
 * returned job key to the inherited polling so the job's progress is tracked. It can also cancel
 * such a job by key. Each request carries a session header built from the UserSession resolved at
 * call time, and the start request also carries the base class's region context.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class AssignRequiredOriginService : JobPollingService<AssignRequiredOriginJobInfo>, IAssignRequiredOriginService
    {
        private readonly ICustomLogger _customLogger;
        private readonly IRoutingService _routingService;
        private readonly IUnityContainer _unityContainer;

        public AssignRequiredOriginService(ICustomLogger customLogger, IEntityDataService<AssignRequiredOriginJobInfo> entityDataService, IEventAggregator eventAggregator, IRoutingService routingService, IUnityContainer unityContainer)
            : base(entityDataService, eventAggregator, customLogger)
        {
            _customLogger = customLogger;
            _routingService = routingService;
            _unityContainer = unityContainer;
        }

        /// <summary>
        /// Returns the job key, or null when the service returns no response or the call throws and
        /// ServiceTool.HandleServerException returns.
        /// </summary>
        public long? AssignRequiredOrigin(AssignRequiredOriginJobParameters parameters)
        {
            long? result = null;

            try
            {
                AssignRequiredOriginToClosestDepotRequest request = new AssignRequiredOriginToClosestDepotRequest(GetSessionHeader(), GetRegionContext(), parameters);
                AssignRequiredOriginToClosestDepotResponse response = _routingService.AssignRequiredOriginToClosestDepot(request);
                if (response != null)
                {
                    result = response.AssignRequiredOriginToClosestDepotResult;
                    // The key is stored before polling starts, so if StartPollingJob throws, the
                    // catch handles the exception and the key is still returned.
                    StartPollingJob(response.AssignRequiredOriginToClosestDepotResult);
                }
                
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "IRoutingService.AssignRequiredOriginJob", string.Empty, _customLogger, true);
            }

            return result;
        }

        public void CancelJob(long? entityKey)
        {
            // A null key ends the call before any request is sent.
            if (!entityKey.HasValue) return;

            try
            {
                var request = new CancelJobRequest { entityKey = entityKey.Value, SessionHeader = GetSessionHeader() };
                
                _routingService.CancelJob(request);
            }
            catch (FaultException ex)
            {
                _customLogger.LogError("An error occurred while cancelling ShiftDaysJob: {0}", ex, false);
            }
        }

        /// <summary>
        /// UserSession is resolved on every call, so each request uses the current session's Guid.
        /// </summary>
        private SessionHeader GetSessionHeader()
        {
            return new SessionHeader { SessionGuid = _unityContainer.Resolve<UserSession>().Guid };
        }
    }
}
