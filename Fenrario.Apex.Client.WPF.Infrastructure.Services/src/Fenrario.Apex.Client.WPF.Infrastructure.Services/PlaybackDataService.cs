using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// The PlaybackDataService exposes methods related to retrieving resource events
    /// and resource event sets.
    /// </summary>
    public class PlaybackDataService : IPlaybackDataService
    {
        #region Private Fields

        private readonly IEntityDataService<ResourceEventSet> _resourceEventSetDataService;
        private readonly ICustomLogger _logger;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Instantiates the Playback Data Service and retains references to 
        /// the resource event set data service used for retrieving the resource event set
        /// that correspond with a given <see cref="Route"/>. A reference to the logging service
        /// is also retained and used accordingly.
        /// </summary>
        /// <param name="resourceEventSetDataService">The resource event set data service instance
        /// that will be used for retrieving resource event sets.</param>
        /// <param name="logger">The logging service that will be
        /// retained and used by the instance.</param>
        public PlaybackDataService(IEntityDataService<ResourceEventSet> resourceEventSetDataService, ICustomLogger logger)
        {
            _resourceEventSetDataService = resourceEventSetDataService;
            _logger = logger;
            _logger.SetLoggerName(GetType());
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// This method retrieves and returns a set of resource events in a list that relates to the specified route.
        /// Each <code>ResourceEvent</code> represents a point in time with an event such as driver stopping at, or passing
        /// through a stop, start a route, arrive at a depot etc. If no resource events are found for the route, an empty list
        /// is returned.
        /// </summary>
        /// <param name="route">The route for which the positional history should be retrieved.</param>
        /// <returns>A list of resource events representing stops, departures, moving positions etc. Each event is ordered and contains a reference
        /// to the next, where relevant. The overall list may have few available events or start with stop at a depot, etc. The number of events depends on the activity and data available for the
        /// route.</returns>
        public List<ResourceEvent> RetrieveRoutePositionHistory(Route route)
        {
            _logger.LogDebug("Getting position history for Route " + route);

            // The route must not be null, since its key is read here.
            var qb = new EqualToExpression { PropertyName = "EntityKey", Value = route.ResourceEventsEntityKey };
			EqualToExpression criteria = qb;
			var queryParameters = new RetrievalOptions
			{
				PropertyInclusionMode = PropertyInclusionMode.Custom,
				Type = typeof(ResourceEventSet).Name,
				Paged = false,
				Expression = new AndExpression {Expressions = new SimpleExpressionBase[] {criteria}}
			};

			// Only the first matching set is used; when none matches, an empty list is returned.
			var resourceEventSet = _resourceEventSetDataService.Retrieve(queryParameters).FirstOrDefault();

            if (resourceEventSet == null)
                return new List<ResourceEvent>();

            return UpdateAndFilterRoutePosition(resourceEventSet);
        }

        /// <summary>
        /// Merges both decoded event lists into one timeline and numbers each event by its position
        /// in it.
        /// </summary>
        private List<ResourceEvent> UpdateAndFilterRoutePosition(ResourceEventSet eventSet)
        {
            var decodedMovingEvents = eventSet.DecodePositionResourceEvents();
            // Only moving events are kept from the position decode; stationary events are added
            // from their own decode.
            decodedMovingEvents.RemoveAll(e => !e.Moving);
            var decodedStationaryEvents = eventSet.DecodeStationaryResourceEvents();
            var totalResourceEvents = new List<ResourceEvent>();
            totalResourceEvents.AddRange(decodedMovingEvents);
            totalResourceEvents.AddRange(decodedStationaryEvents);
            // Sorting by StartTimestamp makes Index and NextEvent follow time order; List.Sort is
            // unstable, so events with equal timestamps may end up in either order.
            totalResourceEvents.Sort((a, b) => a.StartTimestamp.CompareTo(b.StartTimestamp));

            // The loop stops one short so that i + 1 stays in range; the last event gets no
            // NextEvent here and is handled below. For three events, indexes are 0, 1 and 2,
            // TotalPositions is 3, and 0 links to 1 and 1 to 2.
            for (var i = 0; i < totalResourceEvents.Count - 1; i++)
            {
                totalResourceEvents[i].Index = i;
                totalResourceEvents[i].TotalPositions = totalResourceEvents.Count;
                totalResourceEvents[i].NextEvent = totalResourceEvents[i + 1];
            }

            // Guards the empty case, where Count - 1 would be -1.
            if (totalResourceEvents.Any())
            {
                totalResourceEvents[totalResourceEvents.Count - 1].Index = totalResourceEvents.Count - 1;
                totalResourceEvents[totalResourceEvents.Count - 1].TotalPositions = totalResourceEvents.Count;
            }

            return totalResourceEvents;
        }

        #endregion Public Methods
    }
}
