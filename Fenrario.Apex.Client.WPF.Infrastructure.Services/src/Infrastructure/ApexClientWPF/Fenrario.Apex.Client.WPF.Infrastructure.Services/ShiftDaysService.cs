/*
 * Starts a shift-days job on the server through IRoutingService and hands the returned job key to
 * the inherited JobPollingService for tracking. Jobs can also be cancelled by key. Each request
 * carries a session header built from the UserSession Guid, resolved from the Unity container on
 * every call. Start failures are reported through ServiceTool.HandleServerException with the
 * ShiftDaysError resource text, and the caller gets null. Unlike the send-orders service, this
 * constructor leaves the polling interval as the base class sets it.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Class for shift days between service
    /// </summary>
    public class ShiftDaysService : JobPollingService<ShiftDaysJobInfo>, IShiftDaysService
    {
        /// <summary>
        /// backlink to the custom logger
        /// </summary>
        private readonly ICustomLogger _customLogger;

        private readonly IUnityContainer _unityContainer;

        public ShiftDaysService(ICustomLogger customLogger, IEntityDataService<ShiftDaysJobInfo> entityDataService,
             IEventAggregator eventAggregator, IUnityContainer unityContainer)
            : base(entityDataService, eventAggregator, customLogger)
        {
            _customLogger = customLogger;
            _unityContainer = unityContainer;
        }
        #region PublicMethods

        /// <summary>
        /// method to cancel a shift days job
        /// </summary>
        /// <param name="entityKey"></param>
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
                    
                    SessionHeader = GetSessionHeader(),
                };

                _unityContainer.Resolve<IRoutingService>().CancelJob(request);
            }
            catch (FaultException exception)
            {
                _customLogger.LogError("An error occurred while cancelling ShiftDaysJob: {0}", exception, false);
            }
        }


        /// <summary>
        /// Start shift days job
        /// </summary>
        /// <param name="parameters">ShiftDaysJobParameters</param>
        /// <returns>Job Id</returns>
        public long? ShiftDays(ShiftDaysJobParameters parameters)
        {
            // Remains null when there is no response or when either catch runs.
            long? jobKey = null;

            try
            {
                var request = new ShiftDaysJobRequest(GetSessionHeader(), GetRegionContext(), parameters);

                var response = _unityContainer.Resolve<IRoutingService>().ShiftDaysJob(request);
                if (response != null)
                {
                    jobKey = response.ShiftDaysJobResult;
                    // The key is assigned before polling starts, so if StartPollingJob throws, the
                    // handled exception still leaves the created job's key as the return value.
                    StartPollingJob(jobKey.Value);
                }
            }
            catch (FaultException<TransferErrorCode> exception)
            {
                ServiceTool.HandleServerException(exception, "IRoutingService.UpdateDailyRoutes", ProjectResources.ShiftDaysError, _customLogger, true);
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception, "IRoutingService.ShiftDays", ProjectResources.ShiftDaysError, _customLogger, true);
            }

            return jobKey;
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
