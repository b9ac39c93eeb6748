/*
 * Sends daily-route update, cancel and dismiss requests to the routing service resolved from the
 * Unity container, and passes the key of a newly started job to the inherited polling logic. Every
 * request carries a session header built from the current UserSession. Cancel and dismiss log any
 * failure and swallow it. Starting a job reports failures through ServiceTool and returns null,
 * and rethrows only business-rule violations.
 */
using System;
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
    public class UpdateDailyRoutesService : JobPollingService<UpdateDailyRoutesJobInfo>, IUpdateDailyRoutesService
    {
        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;
        /// <summary>
        /// The job data service, event aggregator and logger go to the polling base; the container
        /// is kept for resolving the session and routing service on each call.
        /// </summary>
        public UpdateDailyRoutesService(IEntityDataService<UpdateDailyRoutesJobInfo> jobDataService, IEventAggregator eventAggregator, ICustomLogger logger, IUnityContainer container)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            _logger.SetLoggerName(GetType());
        }

        protected SessionHeader GetSessionHeader()
        {
            // Resolved on every call rather than cached in a field.
            var userSession = _container.Resolve<UserSession>();
            return new SessionHeader
            {
                SessionGuid = userSession.Guid
            };
        }

        public void CancelJob(long? entityKey)
        {
            // With a null key nothing is sent and nothing is logged.
            if (!entityKey.HasValue)
                return;

            try
            {
                var request = new CancelJobRequest
                {
                    entityKey = entityKey.Value,
                    SessionHeader = GetSessionHeader()
                };
                _container.Resolve<IRoutingService>().CancelJob(request);
            }
            catch (Exception ex)
            {
                // The error is only logged, so the caller gets no sign that cancelling failed.
                _logger.LogError("An error occurred while cancelling UpdateDailyRoutesJob: {0}", ex, false);
            }
        }

        public void DismissJob(long? entityKey)
        {
            if (!entityKey.HasValue)
                return;

            try
            {
                var request = new DismissJobRequest
                {
                    entityKey = entityKey.Value,
                    SessionHeader = GetSessionHeader()
                };
                _container.Resolve<IRoutingService>().DismissJob(request);
            }
            catch (Exception ex)
            {
                _logger.LogError("An error occurred while dismissing UpdateDailyRoutesJob: {0}", ex, false);
            }
        }

        public long? UpdateDailyRoutes(UpdateDailyRoutesJobParameters parameters)
        {
            long? updateDailyRoutesJobKey = null;

            // The request is built outside the try, so a failure while building the session header
            // or region context reaches the caller instead of the handlers below.
            var request = new UpdateDailyRoutesJobRequest(GetSessionHeader(), GetRegionContext(), parameters);
            try
            {
                var response = _container.Resolve<IRoutingService>().UpdateDailyRoutesJob(request);
                if (response != null)
                {
                    // The returned key both starts polling and becomes the result; a null response
                    // leaves the result null and starts no polling.
                    StartPollingJob(response.UpdateDailyRoutesJobResult);
                    updateDailyRoutesJobKey = response.UpdateDailyRoutesJobResult;
                }
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                ServiceTool.HandleServerException(ex, "IRoutingService.UpdateDailyRoutes", ProjectResources.UpdateDailyRoutesError, _logger, true);
                // After reporting, a business-rules violation is rethrown with its stack intact;
                // any other fault falls through and the method returns null.
                if (ex.Detail.Status == ErrorCode.BusinessRulesConstraintViolation)
                    throw;
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "IRoutingService.UpdateDailyRoutes", ProjectResources.UpdateDailyRoutesError, _logger, true);
            }

            return updateDailyRoutesJobKey;
        }
    }
}
