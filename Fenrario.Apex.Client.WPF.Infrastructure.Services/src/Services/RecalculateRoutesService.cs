/*
 * Starts a server-side route recalculation job through the routing service and passes the returned
 * job identifier to the JobPollingService base for tracking. It follows the same path as
 * ComputeTollCostsService: the same CalculateRoutesArgs payload, a session header from the
 * container's UserSession and the base's region context. The result is null when the reply is null
 * or a typed server fault is handled.
 */
using System;
using System.ServiceModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class RecalculateRoutesService : JobPollingService<RecalculateRoutesJobInfo>, IRecalculateRoutesService
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;

        public RecalculateRoutesService(IUnityContainer container, IEntityDataService<RecalculateRoutesJobInfo> dataService, IEventAggregator eventAggregator, ICustomLogger logger)
            : base(dataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            PollingInterval = 2000;
        }

        #region IRecalculateRoutesService implementation

        /// <summary>
        /// Recalculate routes
        /// </summary>
        /// <param name="expression">expression passed to the job</param>
        /// <param name="sessionEntityKey">session entity key passed to the job</param>
        /// <returns>job identifier </returns>
        public long? RecalculateRoutes(SimpleExpressionBase expression, long? sessionEntityKey = null)
        {
            var args = new CalculateRoutesArgs
            {
                Expression = expression,
                SessionEntityKey = sessionEntityKey
            };

            // The request is created outside the try block, so a failure while building the
            // session header or region context reaches the caller directly.
            var request = new RecalculateRoutesJobRequest (GetSessionHeader(), GetRegionContext(), args);

            try
            {
                RecalculateRoutesJobResponse reply;
                using (_logger.CreateInfoScope("RecalculateRoutesService.RecalculateRoutes"))
                {
                    // IRoutingService is resolved from the container on every call rather than
                    // held in a field.
                    reply = _container.Resolve<IRoutingService>().RecalculateRoutesJob(request);
                }

                if (reply != null)
                {
                    // Polling starts before the identifier is returned, so the job is already
                    // tracked when the caller receives the id.
                    StartPollingJob(reply.RecalculateRoutesJobResult);
                    return reply.RecalculateRoutesJobResult;
                }
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                // Exception types other than this fault are not caught and propagate to the
                // caller.
                Tools.ServiceTool.HandleServerException(ex, @"RecalculateRoutesService.RecalculateRoutes", "", _logger, true);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Builds a fresh header for each request from the UserSession currently registered in the
        /// container.
        /// </summary>
        private SessionHeader GetSessionHeader()
        {
            return new SessionHeader
            {
                SessionGuid = _container.Resolve<UserSession>().Guid
            };
        }
    }
}
