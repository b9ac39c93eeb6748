/*
 * Narrows resource exception retrieval by route and by acknowledgement, then links each returned
 * exception to its route object. Callers set FilterByRoute, Routes and FetchUnacknowledgedOnly
 * before retrieving. Retrieve and RetrieveResults follow the same path. If route filtering is on
 * but no routes are set, they return an empty result without calling the base. Otherwise they
 * rewrite the options in ModifyExpression, run the base retrieval, and attach Route objects in
 * SetRouteReference.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class ResourceExceptionDataService : EntityDataService<ResourceException>
    {
        public ResourceExceptionDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, 
            IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            // Routes starts as an empty list, so the Count checks work until a caller assigns
            // null.
            Routes = new List<Route>();
        }

        /// <summary>
        /// Gets or sets a value indicating whether [filter by route].
        /// </summary>
        public bool FilterByRoute { get; set; }

        /// <summary>
        /// Gets or sets the routes.
        /// </summary>
        public List<Route> Routes { get; set; }

        /// <summary>
        /// Fetches unacknowledged only.
        /// </summary>
        public bool FetchUnacknowledgedOnly { get; set; }

        /// <summary>
        /// Modifies the expression.
        /// </summary>
        /// <param name="options">The options.</param>
        private void ModifyExpression(ref RetrievalOptions options)
        {
            // Collects the extra conditions, which are combined with AND at the end.
            var expressions = new List<SimpleExpressionBase>();
            // Caps the route terms. The term that reaches the cap is added before the break, so
            // 2500 routes give 2000 terms, and exceptions on the other 500 routes are not matched.
            var count = 2000;

            if (FilterByRoute && Routes.Count > 0)
            {
                var routeExpressions = new List<SimpleExpressionBase>();
                foreach (var route in Routes)
                {
                    var equalToExpression = new EqualToExpression { PropertyName = "RouteEntityKey", Value = route.EntityKey };
                    routeExpressions.Add(equalToExpression);
                    if (routeExpressions.Count >= count)
                    {
                        break;
                    }
                }
                // The route terms are joined with OR, so an exception on any one selected route
                // passes.
                expressions.Add(new OrExpression { Expressions = routeExpressions.ToArray() });
            }

            if (FetchUnacknowledgedOnly)
            {
                var equalToExpression = new EqualToExpression { PropertyName = "IsAcknowledged", Value = false };
                expressions.Add(equalToExpression);
            }

            // With no extra conditions, the caller's expression is left untouched. Otherwise it is
            // appended last, giving AND(route OR, IsAcknowledged == false, original).
            if (expressions.Any())
            {
                if (options.Expression != null)
                {
                    expressions.Add(options.Expression);
                }
                options.Expression = new AndExpression { Expressions = expressions.ToArray() };
            }
            // Deleted entities are requested on every call, even when no filter was added.
            options.IncludeDeleted = true;
        }

        /// <summary>
        /// Sets the route reference.
        /// </summary>
        /// <param name="routeExceptions">The route exceptions.</param>
        private void SetRouteReference(IEnumerable<ResourceException> routeExceptions)
        {
            if (routeExceptions != null)
                foreach (var exception in routeExceptions)
                {
                    // Takes the first route in Routes with a matching key, or null if there is
                    // none. When FilterByRoute is false, Routes may be empty and every Route
                    // becomes null. Routes beyond the 2000-term cap still resolve here.
                    exception.Route = Routes.FirstOrDefault(r => r.EntityKey == exception.RouteEntityKey);
                }
        }

        /// <summary>
        /// Retrieves the specified options.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <param name="info">The info.</param>
        /// <returns></returns>
        public override List<ResourceException> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            // An empty route selection under route filtering means nothing can match, so the
            // server is not queried.
            if (FilterByRoute && Routes.Count == 0)
            {
                return new List<ResourceException>();
            }
            ModifyExpression(ref options);
            List<ResourceException> exceptions = base.Retrieve(options, info);
            if (exceptions != null)
            {
                SetRouteReference(exceptions);
                return exceptions;
            }
            // A null from the base retrieval becomes an empty list, so callers never get null.
            return new List<ResourceException>();
        }

        /// <summary>
        /// Retrieves the results.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <param name="info">The info.</param>
        /// <returns></returns>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            if (FilterByRoute && Routes.Count == 0)
            {
                // Same short-circuit as Retrieve, returning an empty Items array instead of null.
                return new RetrievalResults { Items = new DomainEntity[] { } };
            }

            ModifyExpression(ref options);
            var results = base.RetrieveResults(options, info);
            if (results != null && results.Items != null)
            {
                // Cast assumes every item is a ResourceException; any other type throws when
                // SetRouteReference enumerates it.
                SetRouteReference(results.Items.Cast<ResourceException>());
                return results;
            }
            // A null result or null Items both become an empty result.
            return new RetrievalResults { Items = new DomainEntity[] { } };
        }
    }
}
