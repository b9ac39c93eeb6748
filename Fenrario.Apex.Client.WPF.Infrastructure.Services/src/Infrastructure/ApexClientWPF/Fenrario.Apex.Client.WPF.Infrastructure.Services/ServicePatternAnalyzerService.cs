/*
 * Starts a service-pattern analysis job through IQueryService and starts inherited polling on the
 * key the server returns. Jobs are cancelled through IRoutingService. Both operations build a
 * session header from the UserSession Guid, resolved from the Unity container on each call.
 * Cancellation swallows every exception. StartJob has no handler, so any exception from building
 * the request or from the service call reaches the caller.
 */
using System;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class ServicePatternAnalyzerService : JobPollingService<ServicePatternAnalyzerJobInfo>
    {
        #region private members
        private readonly IUnityContainer _unityContainer;
        #endregion

        #region Constructor
        public ServicePatternAnalyzerService(ICustomLogger customLogger,
            IEntityDataService<ServicePatternAnalyzerJobInfo> entityDataService,
            IEventAggregator eventAggregator, IUnityContainer unityContainer)
            : base(entityDataService, eventAggregator, customLogger)
        {
            _unityContainer = unityContainer;
        }
        #endregion

        #region StartJob
        public void CancelJob(long? entityKey)
        {
            // A missing key is a no-op and no request is sent.
            if (!entityKey.HasValue)
            {
                return;
            }

            try
            {
                var request = new CancelJobRequest
                {
                    entityKey = entityKey.Value,
                    SessionHeader = GetSessionHeader()
                };

                _unityContainer.Resolve<IRoutingService>().CancelJob(request);
            }
            catch (Exception e)
            {
                // No reason to display error message to user.  We just want the job to no longer run on the server.
            }
        }

        public long? StartJob(ExecuteServicePatternAnalyzerParameters parameters)
        {
            long? executeServicePatternJobKey = null;
            // Request construction is outside any try block, so failures here also propagate to
            // the caller.
            var request = new ExecuteServicePatternAnalyzerRequest(GetSessionHeader(), GetRegionContext(), parameters);

            var response = _unityContainer.Resolve<IQueryService>().ExecuteServicePatternAnalyzer(request);
            // A null response returns null and no polling is started.
            if (response != null)
            {
                executeServicePatternJobKey = response.ExecuteServicePatternAnalyzerResult;
                StartPollingJob(response.ExecuteServicePatternAnalyzerResult);
            }

            return executeServicePatternJobKey;
        }
        #endregion
        /// <summary>
        /// The UserSession is resolved on each call rather than cached.
        /// </summary>
        private SessionHeader GetSessionHeader()
        {
            var sessionHeader = new SessionHeader
            {
                SessionGuid = _unityContainer.Resolve<UserSession>().Guid
            };
            return sessionHeader;
        }
    }
}
