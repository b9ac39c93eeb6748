/*
 * Starts, cancels and dismisses server jobs that export a planning solution, resolving
 * IRoutingService from the container on each call. Starting a job passes the returned key to the
 * inherited polling and returns that key. Start failures go to ServiceTool.HandleServerException,
 * while cancel and dismiss failures are discarded. Session headers use the UserSession Guid
 * resolved at call time.
 */
#region

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class ExportPlanningSolutionService : JobPollingService<ExportPlanningSolutionJobInfo>, IExportPlanningSolutionService
    {
        #region Private Fields
        private readonly IUnityContainer _unityContainer;
        private readonly ICustomLogger _customLogger;
        #endregion

        #region Constructor
        public ExportPlanningSolutionService(ICustomLogger customLogger, IEntityDataService<ExportPlanningSolutionJobInfo> entityDataService, IEventAggregator eventAggregator, IUnityContainer unityContainer)
                : base(entityDataService, eventAggregator, customLogger)
        {
            _unityContainer = unityContainer;
            _customLogger = customLogger;
        }
        #endregion

        #region Implementation of IExportPlanningSolutionService

        public void CancelJob(long? entityKey)
        {
            // A null key means there is nothing to cancel, so no request is sent.
            if (!entityKey.HasValue) return;

            try
            {                
                var request = new CancelJobRequest { entityKey = entityKey.Value, SessionHeader = GetSessionHeader() };

                _unityContainer.Resolve<IRoutingService>().CancelJob(request);
            }
            catch (Exception)
            {
            }
        }

        public void DismissJob(long? entityKey)
        {
            // A null key returns at once, and as with cancellation, failures below are discarded
            // silently.
            if (!entityKey.HasValue) return;

            try
            {                
                var request = new DismissJobRequest { entityKey = entityKey.Value, SessionHeader = GetSessionHeader() };

                _unityContainer.Resolve<IRoutingService>().DismissJob(request);
            }
            catch (Exception)
            {
            }
        }

        public long? ExportPlanningSolution(ExportPlanningSolutionJobParameters parameters)
        {
            long? result = null;

            try
            {
                // Because the request is built inside the try, failures in the session header or
                // region context are also passed to the handler.
                ExportPlanningSolutionRequest request = new ExportPlanningSolutionRequest(GetSessionHeader(), GetRegionContext(), parameters);

                ExportPlanningSolutionResponse response = _unityContainer.Resolve<IRoutingService>().ExportPlanningSolution(request);
                if (response != null)
                {
                    result = response.ExportPlanningSolutionResult;
                    // The key is stored in result before polling starts, so if polling throws, the
                    // handler runs and the key is still returned.
                    StartPollingJob(result.Value);
                }
            }
            catch (Exception ex)
            {
                // The handler gets an empty message here, unlike the other job services, which
                // pass a resource string.
                ServiceTool.HandleServerException(ex, "IRoutingService.ExportPlanningSolution", string.Empty, _customLogger, true);
            }

            return result;
        }

        #endregion

        private SessionHeader GetSessionHeader()
        {
            return new SessionHeader { SessionGuid = _unityContainer.Resolve<UserSession>().Guid };
        }
    }
}
