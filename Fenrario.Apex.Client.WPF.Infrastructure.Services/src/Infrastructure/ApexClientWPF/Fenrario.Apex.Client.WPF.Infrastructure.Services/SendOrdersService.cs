/*
 * Starts a send-orders job on the server and hands the returned job key to the inherited
 * JobPollingService so the job is tracked until it finishes. Jobs can also be cancelled by key.
 * The IRoutingService and the current UserSession are resolved from the Unity container on every
 * call, so each request carries the session Guid that is current at that moment. Failures while
 * starting go through ServiceTool.HandleServerException and the caller gets null. Failures while
 * cancelling are only logged.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class SendOrdersService : JobPollingService<SendOrdersJobInfo>, ISendOrdersService
    {
        #region [  Private Fields  ]

        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;
        #endregion [  Private Fields  ]

        #region [  Constructor ]

        public SendOrdersService(
            IEntityDataService<SendOrdersJobInfo> jobDataService,
            IEventAggregator eventAggregator,
            ICustomLogger logger,
            IUnityContainer container
            )
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            // The same logger instance is passed to the base constructor, so this naming by
            // runtime type also applies to messages the base class writes.
            _logger.SetLoggerName(GetType());
            // This runs after the base constructor, so it replaces any interval the base set.
            PollingInterval = 2000;
        }

        #endregion

        #region [  Public Methods  ]
        /// <summary>
        /// Send order job
        /// </summary>
        /// <param name="parameters">Send Order Job Parameters</param>
        public long? SendOrders(SendOrdersParameters parameters)
        {
            // Stays null when the server returns no response or the request throws, so null is the
            // caller's signal that no job was started.
            long? jobKey = null;
            try
            {
                var request = new SendOrdersJobRequest(GetSessionHeader(), GetRegionContext(), parameters);

                var response = _container.Resolve<IRoutingService>().SendOrdersJob(request);
                if (response != null)
                {
                    jobKey = response.SendOrdersJobResult;
                    // jobKey is assigned before polling starts, so if StartPollingJob throws, the
                    // catch still returns the key of the job the server created.
                    StartPollingJob(jobKey.Value);
                }
            }
            catch (Exception exception)
            {
                ServiceTool.HandleServerException(exception, "SendOrdersService.SendOrders", "", _logger, true);
            }

            return jobKey;
        }


        /// <summary>
        /// the method to cancel a job
        /// </summary>
        /// <param name="jobEntityKey">the key of the job to cancel</param>
        public void CancelJob(long? jobEntityKey)
        {
            // With no key there is nothing to cancel, so no request is sent.
            if (jobEntityKey == null)
            {
                return;
            }

            var request = new CancelJobRequest
            {
                entityKey = jobEntityKey.Value,
                SessionHeader = GetSessionHeader()
            };

            try
            {
                // The info scope covers only the remote cancel call.
                using (_logger.CreateInfoScope("ISendOrdersService.CancelJob"))
                {
                    _container.Resolve<IRoutingService>().CancelJob(request);  
                }
            }
            catch (Exception exception)
            {
                // The error is logged and not rethrown, so callers cannot tell whether the cancel
                // reached the server.
                _logger.LogError("An error occurred while canceling a SendOrdersJob: {0}", exception, false);
            }
        }

        /// <summary>
        /// The UserSession is resolved on each call rather than cached, so the header always uses
        /// the session Guid current at request time.
        /// </summary>
        private SessionHeader GetSessionHeader()
        {
            var sessionHeader = new SessionHeader
            {
                SessionGuid = _container.Resolve<UserSession>().Guid
            };
            return sessionHeader;
        }

        #endregion
    }
}
