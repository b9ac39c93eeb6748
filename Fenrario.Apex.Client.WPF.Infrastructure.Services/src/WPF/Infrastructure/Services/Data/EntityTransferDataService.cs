/*
 * Wraps two server calls used for transferring entities: RetrieveTransferableEntities asks the
 * query service what can be transferred, and CreateOrdersFile asks the routing service to produce
 * an orders file. Both build their request from a session header holding the current user session
 * GUID and from the single-region context, and both log the call inside a scope. Failures go
 * through ServiceTool.HandleServerException and are never rethrown. The first method then returns
 * an empty list; the second returns a SendOrdersResults that carries an error code instead of
 * results.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Windows.Threading;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class EntityTransferDataService : IEntityTransferDataService
    {
        #region Private Members

        private IQueryService _queryService; 
        private ICustomLogger _logger;
        private IUnityContainer _container;

        #endregion Private Members

        #region Constructors and Destructor

        public EntityTransferDataService(IQueryService queryService, IUnityContainer container, ICustomLogger logger)
        {
            _queryService = queryService;
            _container = container;
            _logger = logger;
            _logger.SetLoggerName(GetType());
        }

        #endregion Constructors and Destructor

        #region Private Methods

        /// <summary>
        /// UserSession is resolved from the container on every call, so the header carries whatever
        /// session is registered at the time of the request.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader() { SessionGuid = _container.Resolve<UserSession>().Guid };

        }

        protected RegionContext GetRegionContext()
        {
            return SingleRegionContext.Current;
        }

        #endregion Private Methods


        #region IEntityTransferDataService Implentation

        public List<TransferableEntityInfo> RetrieveTransferableEntities()
        {
            var transferInformation = new List<TransferableEntityInfo>();
            var request = new RetrieveTransferableEntitiesRequest(GetSessionHeader(), GetRegionContext());

            // This placeholder is overwritten by the call's result; the list returned to the
            // caller is built separately.
            RetrieveTransferableEntitiesResponse response = new RetrieveTransferableEntitiesResponse();

            try
            {
                using (_logger.CreateDebugScope("IQueryService.RetrieveTransferableEntities"))
                {
                    response = _queryService.RetrieveTransferableEntities(request);
                    // AddRange runs inside the try, so a null result array throws here and is
                    // handled like a server error, which leaves the list empty.
                    transferInformation.AddRange(response.RetrieveTransferableEntitiesResult);
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "QueryService.RetrieveTransferableEntities",
                    ProjectResources.ItemRetrievalAction, _logger, true);
            }

            // Empty when the server call failed.
            return transferInformation;
        }


        public SendOrdersResults CreateOrdersFile(SendOrdersParameters parameters)
        {
            SendOrdersResponse response = null;
            var request = new SendOrdersRequest(GetSessionHeader(), GetRegionContext(), parameters);
            try
            {
                using (_logger.CreateInfoScope("IRoutingService.SendOrders"))
                {
                    // The proxy is resolved per call and cast to IClientChannel to change its
                    // timeout. If the container returns an object that is not a channel, the cast
                    // throws and the catch below handles it.
                    IRoutingService service = _container.Resolve<IRoutingService>();

                    // The current timeout is saved so that the five-minute override applies only
                    // to this SendOrders call.
                    TimeSpan operationTimeout = ((IClientChannel)service).OperationTimeout;
                    ((IClientChannel)service).OperationTimeout = TimeSpan.FromMinutes(5); // Make this request available to run for 5 minutes
                    response = service.SendOrders(request);
                    ((IClientChannel)service).OperationTimeout = operationTimeout; // Restore the timeout
                }

                // A null response falls through to the generic Retrieval error code at the end of
                // the method.
                if (response != null)
                {
                    return response.SendOrdersResult;
                }
            }
            catch (Exception ex)
            {
                  ServiceTool.HandleServerException(ex, "RoutingService.SendOrders",
                                      ProjectResources.SendOrdersErrorTitle,
                            _logger, true);

                  // Return the exception to the caller via an error code
                  FaultException<TransferErrorCode> f = ex as FaultException<TransferErrorCode>;
                  // Only a FaultException<TransferErrorCode> carries a server-specific status. Any
                  // other exception, once reported, ends with ErrorCode.Retrieval below.
                  if (f != null)
                  {
                      return new SendOrdersResults() { ErrorCode = f.Detail.Status };
                  }

            }

            // Reached on a null response or after a non-fault exception.
            return new SendOrdersResults() { ErrorCode = ErrorCode.Retrieval };
        }

        #endregion IEntityTransferDataService Implementation
    }
}
