/*
 * Starts a server-side toll-cost computation job through the routing service and passes the
 * returned job identifier to the JobPollingService base so the job can be tracked.
 * ComputeTollCosts builds its request from three parts: a session header from the container's
 * UserSession, the base class's region context and the caller's expression. It returns the
 * identifier, or null when nothing was started.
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
    public class ComputeTollCostsService : JobPollingService<ComputeTollCostsJobInfo>, IComputeTollCostsService
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// The same logger instance goes to the base and is also kept here for the info scope and
        /// fault handling in ComputeTollCosts.
        /// </summary>
        public ComputeTollCostsService(IUnityContainer container, IEntityDataService<ComputeTollCostsJobInfo> dataService, IEventAggregator eventAggregator, ICustomLogger logger)
            : base(dataService, eventAggregator, logger)
        {
            _container = container;
            _logger = logger;
            PollingInterval = 2000;
        }

        #region IComputeTollCostsService implementation

        /// <summary>
        /// Compute toll costs
        /// </summary>
        /// <param name="expression">expression passed to the job</param>
        /// <param name="sessionEntityKey">session entity key passed to the job</param>
        /// <returns>job identifier </returns>
        public long? ComputeTollCosts(SimpleExpressionBase expression, long? sessionEntityKey = null)
        {
            // Both arguments go into CalculateRoutesArgs, the same payload type
            // RecalculateRoutesService sends, and a null sessionEntityKey is passed through
            // unchanged.
            var args = new CalculateRoutesArgs
            {
                Expression = expression,
                SessionEntityKey = sessionEntityKey
            };

            var request = new ComputeTollCostsJobRequest(GetSessionHeader(), GetRegionContext(), args);

            try
            {
                ComputeTollCostsJobResponse reply;
                // The info scope wraps only the remote call, so starting the polling below happens
                // outside it.
                using (_logger.CreateInfoScope("ComputeTollCostsService.ComputeTollCosts"))
                {
                    reply = _container.Resolve<IRoutingService>().ComputeTollCostsJob(request);
                }

                // A null reply means no job identifier came back: nothing is polled and the method
                // falls through to return null.
                if (reply != null)
                {
                    StartPollingJob(reply.ComputeTollCostsJobResult);
                    return reply.ComputeTollCostsJobResult;
                }
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                // Only this typed fault is caught; any other exception from the call propagates to
                // the caller. After handling, control reaches return null.
                Tools.ServiceTool.HandleServerException(ex, @"ComputeTollCostsService.ComputeTollCosts", "", _logger, true);
            }
            return null;
        }

        #endregion

        private SessionHeader GetSessionHeader()
        {
            return new SessionHeader
            {
                SessionGuid = _container.Resolve<UserSession>().Guid
            };
        }
    }
}
