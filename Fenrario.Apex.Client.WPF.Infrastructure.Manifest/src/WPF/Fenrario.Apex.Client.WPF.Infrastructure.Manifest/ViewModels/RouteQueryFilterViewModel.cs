/*
 * Supplies the query filter for routes. It offers a fixed set of route view configurations taken
 * from the Unity container. When a routing session is set, it narrows the base filter's
 * expressions to that session. The constructor registers the canned configurations allowed by the
 * user's routing and dispatch permissions, then makes the default canned configuration active.
 * BuildExpressions appends an equality test on the session's entity key to whatever the base class
 * produced. A change in the region context's date range or time zone simply runs the query again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class RouteQueryFilterViewModel : FilterViewModel<QueryRoute>
    {
        #region Properties
        /// <summary>
        /// Optional. When null, queries are not restricted to any routing session.
        /// </summary>
        public DailyRoutingSession RoutingSession { get; set; }

        /// <summary>
        /// This method will allow us to create the default restrictions for Routing Session
        /// </summary>
        public List<SimpleExpressionBase> RoutingSessionExpression
        {
            get
            {
                // Matches routes whose RoutingSessionEntityKey equals the session's key. A new
                // list is built on each read, so adding to the returned list does not change later
                // reads.
                EqualToExpression routingSessionNameExpression = new EqualToExpression()
                {
                    PropertyName = "RoutingSessionEntityKey",
                    Value = RoutingSession.EntityKey
                };
                return new List<SimpleExpressionBase>() { routingSessionNameExpression };
            }
        }

        protected override Guid DefaultViewConfigurationKey
        {
            get
            {
                // This is the same guid key that names the all-routes configuration resolved in
                // BuildCannedViewConfigurations.
                return RouteType.All.ToGuidKey();
            }
        }
        #endregion

        #region CTOR
        public RouteQueryFilterViewModel(ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, ITitleViewModel titleViewModel,
            CorePersistableSettings persistableSettings, IUserMessageService userMessageService, ICustomLogger logger)
            : base(serverPersistableDataService, eventAggregator, container, titleViewModel, persistableSettings, userMessageService, logger)
        {
            // The canned configurations are registered before the default canned configuration is
            // chosen on the next line.
            this.BuildCannedViewConfigurations();
            this.ActiveViewConfiguration = this.GetDefaultCannedViewConfiguration();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Create list of expression for the date range, route set, and routing session selected
        /// </summary>
        /// <returns></returns>
        protected override List<SimpleExpressionBase> BuildExpressions()
        {
            // Starts from the base class's expressions and appends to that same list, so the
            // session test is combined with the base criteria rather than replacing them.
            List<SimpleExpressionBase> expressions = base.BuildExpressions();

            // The session expression reads RoutingSession.EntityKey, so it is added only when a
            // session is set.
            if (this.RoutingSession != null)
            {
                // search based on routing session
                expressions.AddRange(this.RoutingSessionExpression);
            }

            return expressions;
        }

        /// <summary>
        /// This method will update the date range
        /// </summary>
        /// <param name="payload">Region Context Payload</param>
        protected override void UpdateDateRangeTimezone(RegionContextChangedEventPayload payload)
        {
            // Let's query it.
            base.ExecuteQueryExecute(null);
        }

        /// <summary>
        /// Build filters and views
        /// </summary>
        private void BuildCannedViewConfigurations()
        {
            // Register xml configurations
            EntityViewConfiguration<QueryRoute> someRouteConfiguration = this.Container.Resolve<EntityViewConfiguration<QueryRoute>>(RouteType.All.ToGuidKey().ToString());
            // Each configuration is resolved from the container under the string form of its
            // RouteType guid key, then added under its own Key and Name. The all-routes and
            // generic-optimization views are added for every user.
            this.AddCannedViewConfiguration(someRouteConfiguration.Key, someRouteConfiguration.Name, someRouteConfiguration);

            EntityViewConfiguration<QueryRoute> someGenericRouteConfiguration = this.Container.Resolve<EntityViewConfiguration<QueryRoute>>(RouteType.GenericOptimizationRoutes.ToGuidKey().ToString());
            this.AddCannedViewConfiguration(someGenericRouteConfiguration.Key, someGenericRouteConfiguration.Name, someGenericRouteConfiguration);

            // The unplanned-routes view is added only for users with routing permission.
            if (UserPermissions.HasRouting)
            {
                EntityViewConfiguration<QueryRoute> someRouteForOptimizationConfiguration = this.Container.Resolve<EntityViewConfiguration<QueryRoute>>(RouteType.UnplannedRoutes.ToGuidKey().ToString());
                this.AddCannedViewConfiguration(someRouteForOptimizationConfiguration.Key, someRouteForOptimizationConfiguration.Name, someRouteForOptimizationConfiguration);
            }

            // if user doesn't have Routing permission, then Dispatch is not enabled
            if (UserPermissions.HasDispatch)
            {
                // The optimized-routes view is added only for users with dispatch permission.
                EntityViewConfiguration<QueryRoute> someOptimizedRouteConfiguration = this.Container.Resolve<EntityViewConfiguration<QueryRoute>>(RouteType.OptimizedRoutes.ToGuidKey().ToString());
                this.AddCannedViewConfiguration(someOptimizedRouteConfiguration.Key, someOptimizedRouteConfiguration.Name, someOptimizedRouteConfiguration);
            }
        }
        #endregion
    }
}
