/*
 * Asks the routing service to run a prepare-for-next-day job and, when it replies, passes the
 * returned job identifier to the JobPollingService base for tracking and returns it. Failures are
 * handled through ServiceTool with a localized error message and yield null. The exception is a
 * fault whose status is OperationAlreadyProcessing, which is handled and then rethrown to the
 * caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using ICustomLogger = Fenrario.Apex.Client.Common.Foundation.Interfaces.ICustomLogger;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class PrepareForNextDayService : JobPollingService<PrepareForNextDayJobInfo>, IPrepareForNextDayService
	{
        #region Data members

        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;
	    private readonly IQueryService _queryService;
	    private readonly IEventAggregator _eventAggregator;
 	    private readonly IEntityDataService<PrepareForNextDayJobInfo> _jobDataService;
        #endregion


        public PrepareForNextDayService(IEntityDataService<PrepareForNextDayJobInfo> jobDataService, IEventAggregator eventAggregator, ICustomLogger logger, IUnityContainer container, IQueryService queryService)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _queryService = queryService;
            _jobDataService = jobDataService;
            _eventAggregator = eventAggregator;
            _logger = logger;
            // GetType() returns the runtime type, so a derived service would log under its own
            // name.
            _logger.SetLoggerName(GetType());
            PollingInterval = 2000;
        }

        #region IPrepareForNextDayService members

        public long? PrepareForNextDay(PrepareForNextDayJobParameters parameters)
        {
            // The request is built before the try block, so exceptions from GetSessionHeader or
            // GetRegionContext are not caught by the handlers below.
            var request = new PrepareForNextDayRequest(GetSessionHeader(), GetRegionContext(), parameters);
            try
            {
                PrepareForNextDayResponse reply;

                using (_logger.CreateInfoScope("IRoutingService.PrepareForNextDay"))
                {
                    reply = _container.Resolve<IRoutingService>().PrepareForNextDay(request);
                }

                if (reply != null)
                {
                    StartPollingJob(reply.PrepareForNextDayResult);
                    return reply.PrepareForNextDayResult;
                }
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                // The fault is handled here even when it is rethrown next, so an
                // already-processing fault both goes through ServiceTool and reaches the caller.
                Tools.ServiceTool.HandleServerException(ex, @"RoutingService.PrepareForNextDay", Resources.ProjectResources.PrepareForNextDayError, _logger, true);
                // throw; keeps the original stack trace. Every other fault status falls through to
                // return null.
                if (ex.Detail.Status == ErrorCode.OperationAlreadyProcessing)
                    throw;
            }
            catch (Exception ex)
            {
                // This handler only sees exceptions the typed fault handler did not match. Unlike
                // the other two services, this method swallows them and returns null.
                Tools.ServiceTool.HandleServerException(ex, @"RoutingService.PrepareForNextDay", Resources.ProjectResources.PrepareForNextDayError,
                                                        _logger, true);
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Protected so derived services can reuse it. UserSession is resolved on each call, so the
        /// header carries whichever session is registered at that moment.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader
            {
                SessionGuid = _container.Resolve<UserSession>().Guid
            };
        }
    }
}
