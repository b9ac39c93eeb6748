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
    /// <summary>
    /// Data service for route notes that narrows queries by the selected routes and by
    /// acknowledgement, and links each fetched note to its route.
    /// </summary>
    public class RouteNoteDataService : EntityDataService<RouteNote>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="RouteNoteDataService" /> class.
        /// </summary>
        /// <param name="eventAggregator"></param>
        /// <param name="queryService"></param>
        /// <param name="regionContext"></param>
        /// <param name="container"></param>
        /// <param name="userMessageService"></param>
        /// <param name="logger"></param>
        public RouteNoteDataService(IEventAggregator eventAggregator, IQueryService queryService,
            SingleRegionContext regionContext, IUnityContainer container,
            IUserMessageService userMessageService, ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            // Starts empty so the Count checks work before any route is selected.
            Routes = new List<Route>();
        }

        /// <summary>
        ///     Gets or sets whether to fetch items filtered by a set of routes or all items.
        /// </summary>
        public bool FilterByRoute { get; set; }

        /// <summary>
        /// Gets or sets the selected list of route.
        /// </summary>
        public List<Route> Routes { get; set; }

        /// <summary>
        ///     Gets or sets whether to fetch only unacknowledged route-notes.
        /// </summary>
        public bool FetchUnacknowledgedOnly { get; set; }

        /// <summary>
        ///     Filters the route-notes by their associated routes.
        /// </summary>
        /// <param name="options"></param>
        private void ModifyExpression(ref RetrievalOptions options)
        {
            //Add all The expressions to the list and then aggregate all of them using and expression.
            var expressionsList = new List<SimpleExpressionBase>();

            if (FilterByRoute && Routes.Count > 0)
            {
                var assignedDeviceExpressionList = new List<SimpleExpressionBase>();
                foreach (var route in Routes)
                {
                    var equalRouteExpression = new EqualToExpression
                    {
                        PropertyName = "RouteEntityKey",
                        Value = route.EntityKey
                    };

                    assignedDeviceExpressionList.Add(equalRouteExpression);

                    // If there are no expressions on the selected routes then we do not want to consider more than
                    // 2000 expressions as the query would be huge and could result in an IIS Internal Server Error.
                    if (assignedDeviceExpressionList.Count > 2000)
                    {
                        break;
                    }
                }

                // A match on any one selected route is enough, and this OR is then ANDed with the
                // other filters.
                expressionsList.Add(new OrExpression
                {
                    Expressions = assignedDeviceExpressionList.ToArray()
                });
            }

            if (FetchUnacknowledgedOnly)
            {
                var ackExpression = new EqualToExpression
                {
                    PropertyName = "IsAcknowledged",
                    Value = false
                };
                expressionsList.Add(ackExpression);
            }

            // Only if there is atleast one expression then only update the retrieveoptions.
            if (!expressionsList.Any()) return;
            // The caller's own expression joins the AND, so these filters can only narrow what it
            // would return.
            if (options.Expression != null)
            {
                expressionsList.Add(options.Expression);
            }
            options.Expression = new AndExpression { Expressions = expressionsList.ToArray() };
        }

        /// <summary>
        ///     Sets the route reference in the<see cref="RouteNote" />.
        /// </summary>
        /// <param name="routeNotes"></param>
        private void SetRouteReference(IEnumerable<RouteNote> routeNotes)
        {
            foreach (var note in routeNotes)
            {
                // A note whose key matches no selected route gets a null Route, and each note
                // scans the whole route list.
                note.Route = Routes.FirstOrDefault(r => r.EntityKey == note.RouteEntityKey);
            }
        }
        
        /// <summary>
        ///     Retrieves<see cref="RouteNote" />s from the local store.
        /// </summary>
        /// <param name="options">Allows to specify advanced retrieval options.</param>
        /// <param name="info">Retrieval information.</param>
        public override List<RouteNote> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Without this early return, an empty selection would add no route filter and fetch
            // every note, so an empty route list yields no notes instead.
            if (FilterByRoute && Routes.Count == 0)
            {
                return new List<RouteNote>();
            }
            ModifyExpression(ref options);
            var notes = base.Retrieve(options, info);
            SetRouteReference(notes);
            return notes;
        }

        /// <summary>
        ///     Retrieves <see cref="RetrievalResults" /> from the local store.
        /// </summary>
        /// <param name="options">Allows to specify advanced retrieval options.</param>
        /// <param name="info">Retrieval information.</param>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Users with enhanced messaging always get an empty result, never null, as does route
            // filtering with no routes selected.
            if (UserPermissions.HasEnhancedMessaging || (FilterByRoute && Routes.Count == 0))
            {
                return new RetrievalResults { Items = new DomainEntity[] { } };
            }

            ModifyExpression(ref options);
            var result = base.RetrieveResults(options);
            if (result != null)
            {
                // Cast throws if any returned item is not a RouteNote.
                SetRouteReference(result.Items.Cast<RouteNote>());
            }

            return result;
        }
    }
}
