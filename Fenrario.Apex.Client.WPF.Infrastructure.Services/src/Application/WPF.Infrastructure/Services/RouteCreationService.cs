/*
 * Starts server-side routing jobs and tracks them with the polling inherited from
 * JobPollingService. A job can cover selected orders, selected unassigned order groups, or all
 * unassigned orders that the server finds in the current routing session. Each Route method builds
 * a request with a session header from the resolved UserSession and the region context, then calls
 * IRoutingService. On a non-null response it starts polling the returned job key and returns that
 * key; null responses and handled failures yield null. When polled RoutingJobInfo entities are
 * reported updated, each completed job triggers route, order and unassigned group refresh events.
 * The constructor subscribes to those updates and Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class RouteCreationService : JobPollingService<RoutingJobInfo>, IRouteCreationService
    {
        #region Private Fields

        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Resolved against on every call, so the routing service and the UserSession are looked up
        /// fresh each time instead of being held in fields.
        /// </summary>
        private readonly IUnityContainer _container;

        #endregion

        #region Constructors

        public RouteCreationService(IUnityContainer container,
            IEntityDataService<RoutingJobInfo> jobDataService, ICustomLogger logger, IEventAggregator eventAggregator)
            : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _logger = logger;
            // GetType() is the runtime type, so a subclass would log under its own name rather
            // than this class's.
            _logger.SetLoggerName(GetType());

            // This subscription is what turns polled job updates into refresh events; Dispose
            // removes this same handler.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RoutingJobInfo>>().Subscribe(HandleRoutingJobInfoUpdated);
        }

        #endregion

        #region Implementation of IRouteCreationService

        /// <summary>
        /// Builds a new header on each call from whatever UserSession the container resolves at
        /// that moment.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
        }

        public void CancelRoutingJob(long? jobEntityKey)
        {
            // A null key means there is no job to cancel, so no request is sent and nothing is
            // logged.
            if (jobEntityKey != null)
            {
                // GetValueOrDefault cannot fall back to the default here, because null was
                // excluded above.
                CancelJobRequest request = new CancelJobRequest
                {                    
                    entityKey = jobEntityKey.GetValueOrDefault(),
                    SessionHeader = GetSessionHeader()
                };

                try
                {
                    using (_logger.CreateInfoScope("IRoutingService.CancelJob"))
                        _container.Resolve<IRoutingService>().CancelJob(request);
                }
                catch (Exception ex)
                {
                    // Cancel failures are only logged, with false as the last argument.
                    // DismissRoutingJob instead reports through ServiceTool with showMessage set
                    // to true.
                    _logger.LogError("An error occurred while canceling a Routing Job: {0}", ex, false);    
                }
            }
        }

        public void DismissRoutingJob(long? jobEntityKey)
        {
            if (jobEntityKey != null)
            {
                DismissJobRequest request = new DismissJobRequest
                {                   
                    entityKey = jobEntityKey.GetValueOrDefault(),
                    SessionHeader = GetSessionHeader()
                };

                try
                {
                    using (_logger.CreateInfoScope("IRoutingService.DismissJob"))
                        _container.Resolve<IRoutingService>().DismissJob(request);
                }
                catch (Exception exc)
                {
                    // Dismiss failures go through ServiceTool with the DismissJobError title, and
                    // the user is shown a message.
                    ServiceTool.HandleServerException(
                        e: exc,
                        serviceCall: "RoutingService.DismissJob",
                        errorTitle: ProjectResources.DismissJobError,
                        logger: _logger,
                        showMessage: true);
                }
            }
        }

        /// <summary>
        /// Sends one DomainInstance per order, in list order: three orders give a three-element
        /// array, and an empty list still sends a request with an empty array. Returns the job key
        /// that polling was started for, or null.
        /// </summary>
        public long? RouteSelectedUnassignedOrders(RoutingParameters parameters, List<Order> ordersToRoute)
        {
            var domainInstances = new List<DomainInstance>();

            foreach (var order in ordersToRoute)
            {
                domainInstances.Add(order.DomainInstance);
            }

            RouteUnassignedOrdersResponse response = null;

            var request = new RouteUnassignedOrdersRequest(
                GetSessionHeader(),
                GetRegionContext(),
                domainInstances.ToArray(),
                parameters);

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.RouteUnassignedOrders"))
                    response = _container.Resolve<IRoutingService>().RouteUnassignedOrders(request);
                // A null response falls through to return null without starting any polling.
                if (response != null)
                {
                    // Polling is started before the key is returned, so completion updates for
                    // this job reach HandleRoutingJobInfoUpdated through the subscription.
                    StartPollingJob(response.RouteUnassignedOrdersResult);
                    return response.RouteUnassignedOrdersResult;
                }
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "RoutingService.RouteUnassignedOrders",
                    ProjectResources.CreateRoutesErrorTitle, _logger, true);
            }

            return null;
        }

        /// <summary>
        /// Same flow as RouteSelectedUnassignedOrders, but each group's DomainInstance is sent and
        /// the group-specific service call is made.
        /// </summary>
        public long? RouteSelectedUnassignedOrderGroups(RoutingParameters parameters, List<UnassignedOrderGroup> unassignedOrderGroupsToRoute)
        {
            var domainInstances = new List<DomainInstance>();

            foreach (var unassignedOrderGroup in unassignedOrderGroupsToRoute)
            {
                domainInstances.Add(unassignedOrderGroup.DomainInstance);
            }

            RouteUnassignedOrderGroupsResponse response = null;

            var request = new RouteUnassignedOrderGroupsRequest(
                GetSessionHeader(),
                GetRegionContext(),
                domainInstances.ToArray(),
                parameters);

            try
            {
                using (_logger.CreateInfoScope("IRoutingService.RouteUnassignedOrderGroups"))
                    response = _container.Resolve<IRoutingService>().RouteUnassignedOrderGroups(request);
                if (response != null)
                {
                    StartPollingJob(response.RouteUnassignedOrderGroupsResult);
                    return response.RouteUnassignedOrderGroupsResult;
                }
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "RoutingService.RouteUnassignedOrderGroups",
                    ProjectResources.CreateRoutesErrorTitle, _logger, true);
            }

            return null;
        }

        /// <summary>
        /// Unlike the two methods above, the client sends no order list here; it sends a filter
        /// expression, and the server finds the orders and routes them.
        /// </summary>
        public long? RouteAllUnassignedOrders(RoutingParameters parameters, DateTime? ordersMatchingDate)
        {
            var session = RoutingSessionContext.Current.Session;
            // When the user has rolling horizon permission and the current session is a
            // RollingRoutingSession, the session is fetched again by its key. The retrieved
            // entity, not the rolling one, then goes into the filter.
            if (UserPermissions.HasRollingHorizonRouting && session != null && session is RollingRoutingSession)
            {
                _logger.LogInfo("Attempt to create routes for a Rolling Horizon session - converting to Daily...");
                session = _container.Resolve<IRoutingSessionDataService>()
                                .RetrieveEntityByKey(session.EntityKey);
            }
           
            // If no session is current, the filter compares Session to null.
            var sessionExpression = new EqualToExpression { PropertyName = "Session", Value = session };
            var sessionExpressions = new List<SimpleExpressionBase> { sessionExpression };

            // With a date, the root becomes Session = session AND (the date window from
            // GetQueryDateExpression); without one, the AND holds only the session condition.
            if (ordersMatchingDate != null)
            {
                var orExpression = GetQueryDateExpression(ordersMatchingDate.Value);
                sessionExpressions.Add(orExpression);
            }

            var rootExpression = new AndExpression { Expressions = sessionExpressions.ToArray() };

            var request = new FindAndRouteUnassignedOrdersRequest(
                GetSessionHeader(),
                GetRegionContext(),
                rootExpression,
                parameters);

            try
            {
                FindAndRouteUnassignedOrdersResponse response;

                using (_logger.CreateInfoScope("IRoutingService.FindAndRouteUnassignedOrders"))
                    response = _container.Resolve<IRoutingService>().FindAndRouteUnassignedOrders(request);
                if (response != null)
                {
                    StartPollingJob(response.FindAndRouteUnassignedOrdersResult);
                    return response.FindAndRouteUnassignedOrdersResult;
                }
            }
            catch (System.ServiceModel.FaultException<TransferErrorCode> exc)
            {
                ServiceTool.HandleServerException(exc, "RoutingService.FindAndRouteUnassignedOrders",
                 ProjectResources.CreateRoutesErrorTitle, _logger, true);

                // The fault has already been reported to the user, and only this status is
                // rethrown so the caller can react to it; other fault statuses fall through to
                // return null.
                if (exc.Detail.Status == ErrorCode.RerouteOrdersMissingRouteOriginalPositions)
                    throw;
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "RoutingService.FindAndRouteUnassignedOrders",
                    ProjectResources.CreateRoutesErrorTitle, _logger, true);
            }

            return null;
        }

        /// <summary>
        /// Base cleanup runs first, then this class removes its own event handler.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RoutingJobInfo>>().Unsubscribe(HandleRoutingJobInfoUpdated);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Publishes the three refresh events once per completed job in the batch, so two completed
        /// jobs in one update publish each event twice. Jobs in any other state are ignored. The
        /// constraints are logged only when a Result is present.
        /// </summary>
        private void HandleRoutingJobInfoUpdated(List<RoutingJobInfo> jobs)
        {
            foreach (var job in jobs)
            {
                if (job.State == JobState.Completed)
                {
                    if (job.Result != null)
                    {
                        _logger.LogInfo("CreateRoutes encountered the following Route Constraints: " + job.Result.ConstraintsEncountered);
                    }
                    _eventAggregator.GetEvent<RoutesCreatedEvent>().Publish(null);
                    _eventAggregator.GetEvent<RefreshOrdersEvent>().Publish(null);
                    _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().Publish(null);
                }                   
            }
        }

        /// <summary>
        /// Matches orders active on the given date. Taking days as numbers with date 10: an order
        /// running 5 to 12 passes criteria1, one starting at 5 with no EndDate passes criteria2,
        /// and one starting at 11 passes neither. The same baseCondition1 instance sits in both AND
        /// branches.
        /// </summary>
        private OrExpression GetQueryDateExpression(DateTime ordersMatchingDate)
        {
            const string beginDateProperty = "BeginDate";
            const string endDateProperty = "EndDate";

            // baseline filtering conditions - criteria is specific to DMR-26995.
            // BeginDate <= [Current Date] and EndDate >= [Current Date]
            var baseCondition1 = new LessThanOrEqualToExpression { CompareByDate = true, PropertyName = beginDateProperty, Value = ordersMatchingDate };
            var baseCondition2 = new GreaterThanOrEqualToExpression { CompareByDate = true, PropertyName = endDateProperty, Value = ordersMatchingDate };

            // one-time orders (orders that have a null End Date, so they never expire).
            // EndDate IS NULL
            var nullEndDateCondition = new EqualToExpression { PropertyName = endDateProperty, Value = null };

            // BeginDate <= [Current Date] and EndDate >= [Current Date]
            var criteria1 = new AndExpression { Expressions = new SimpleExpressionBase[] { baseCondition1, baseCondition2 } };

            // BeginDate <= [Current Date] and EndDate IS NULL
            var criteria2 = new AndExpression { Expressions = new SimpleExpressionBase[] { baseCondition1, nullEndDateCondition } };

            // (BeginDate <= [Current Date] and EndDate >= [Current Date]) OR (BeginDate <= [Current Date] and EndDate IS NULL)
            return new OrExpression { Expressions = new SimpleExpressionBase[] { criteria1, criteria2 } };
        }

        #endregion
    }
}
