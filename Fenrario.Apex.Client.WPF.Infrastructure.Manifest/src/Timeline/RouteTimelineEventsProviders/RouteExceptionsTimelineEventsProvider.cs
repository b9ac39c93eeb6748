/*
 * Supplies exception events for routes that are in progress, from a per-route cache or from a
 * batched query. A route with no cached entry is queued. A timer fires 200 ms later and sends
 * every queued route in one MultiRetrieveGrouped call, then reports and caches the results route
 * by route. The timer's Elapsed handler runs apart from the caller's thread, so the queue and the
 * cache are touched only under their locks. A ManifestRefreshEvent from the assigned DataStore
 * empties the cache, so later requests query again.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventsProviders
{
    internal class RouteExceptionsTimelineEventsProvider : TimelineEventsProviderBase
    {
        /// <summary>
        /// One style instance is shared by every exception event this provider creates.
        /// </summary>
        private readonly RouteTimelineExceptionEventStyle _exceptionStyle = new RouteTimelineExceptionEventStyle();

        /// <summary>
        /// Pending routes, kept free of duplicates by QueueRouteForExceptionsRetrieval and drained
        /// all at once by the timer handler.
        /// </summary>
        private readonly List<Route> _bufferedRetrievalQueue;
        private readonly System.Timers.Timer _bufferedRetrievalTimer;
        private const int _bufferedRetrievalInterval = 200; // in milliseconds

        /// <summary>
        /// Cache of fetched exceptions per route. It is read by ProvideTimelineEvents, filled by
        /// the timer handler and emptied on manifest refresh.
        /// </summary>
        private readonly Dictionary<Route, List<ResourceException>> _retrievedRouteExceptions = new Dictionary<Route, List<ResourceException>>();

        private readonly ResourceExceptionDataService _exceptionDataService;

        public RouteExceptionsTimelineEventsProvider(ResourceExceptionDataService exceptionsDataService)
        {
            _exceptionDataService = exceptionsDataService;

            _bufferedRetrievalQueue = new List<Route>();

            // The timer is only configured here. QueueRouteForExceptionsRetrieval starts it, and
            // the Elapsed handler stops it on every run.
            _bufferedRetrievalTimer = new System.Timers.Timer();
            _bufferedRetrievalTimer.Elapsed += BufferedRetrievalTimerOnElapsed;
            _bufferedRetrievalTimer.Interval = _bufferedRetrievalInterval;
        }

        private RouteDataStore _dataStore;

        public RouteDataStore DataStore
        {
            get { return _dataStore; }
            // The setter moves the refresh subscription from the old store to the new one, so only
            // the current store's refresh clears the cache. Assigning null just unsubscribes.
            set
            {
                var previousDataStore = _dataStore;

                _dataStore = value;

                if (previousDataStore != null)
                {
                    previousDataStore.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Unsubscribe(ManifestRefreshEventHandler);
                }

                if (_dataStore != null)
                {
                    _dataStore.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Subscribe(ManifestRefreshEventHandler);
                }
            }
        }

        public override void ProvideTimelineEvents(object eventsSource)
        {
            var route = eventsSource as Route;

            // Only in-progress routes get exceptions. Any other phase reports null instead of a
            // list.
            if (route.Phase == RoutePhase.InProgress)
            {
                List<ResourceException> exceptions;
                bool cached;
                // The lock guards against the timer thread adding entries during the lookup.
                lock (_retrievedRouteExceptions)
                {
                    cached = _retrievedRouteExceptions.TryGetValue(route, out exceptions);
                }

                // A cache hit reports its events at once. A miss reports nothing now; the events
                // arrive later from the timer thread.
                if (cached)
                {
                    var items = exceptions.Select(exception =>
                    {
                        var evtStyle = _exceptionStyle;

                        return new TimelineEvent(exception.Timestamp, null, exception, evtStyle);
                    }).ToList();

                    FireTimelineEventsProvided(route, items);
                }
                else
                {
                    QueueRouteForExceptionsRetrieval(route);
                }
            }
            else
            {
                FireTimelineEventsProvided(route, null);
            }
        }

        private void QueueRouteForExceptionsRetrieval(Route route)
        {
            lock (_bufferedRetrievalQueue)
            {
                // The Contains check keeps a route from being fetched twice in one batch. Routes
                // added while the timer is pending join the same batch.
                if (!_bufferedRetrievalQueue.Contains(route))
                {
                    _bufferedRetrievalQueue.Add(route);
                    _bufferedRetrievalTimer.Start();
                }
            }
        }

        private void BufferedRetrievalTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            // Stopping first keeps the timer from elapsing again until another route is queued.
            _bufferedRetrievalTimer.Stop();

            var multiRetrievalOptions = new List<RetrievalOptions>();

            var queue = new List<Route>();

            // The queue is copied and cleared under the lock, so routes queued during the slower
            // retrieval below wait for the next batch.
            lock (_bufferedRetrievalQueue)
            {
                queue.AddRange(_bufferedRetrievalQueue);

                _bufferedRetrievalQueue.Clear();
            }

            // One query per route, in queue order. Each asks for page 0, holding up to 500
            // exceptions whose RouteEntityKey equals the route's EntityKey.
            multiRetrievalOptions.AddRange(queue.Select(route => new RetrievalOptions
            {
                PageIndex = 0,
                PageSize = 500,
                Paged = true,
                ReturnTotalPages = true,
                ReturnTotalItems = true,
                Type = nameof(ResourceException),
                Expression = new EqualToExpression { PropertyName = nameof(ResourceException.RouteEntityKey), Value = route.EntityKey },
                PropertyInclusionMode = PropertyInclusionMode.ExcludeAll
            }));
            var multiRouteRetrievalResults = _exceptionDataService.MultiRetrieveGrouped(multiRetrievalOptions.ToArray());

            var index = 0;

            // Results are paired with routes by position. For a queue of [A, B], the first result
            // list goes to A and the second to B.
            foreach (var resultList in multiRouteRetrievalResults)
            {
                var retrievedRoute = queue[index++];

                var items = resultList.Select(exception =>
                    {
                        var evtStyle = _exceptionStyle;

                        return new TimelineEvent(exception.Timestamp, null, exception, evtStyle);
                    }).ToList();

                // Events are reported before the list is cached.
                FireTimelineEventsProvided(retrievedRoute, items);

                lock (_retrievedRouteExceptions)
                {
                    // An existing entry is kept, not replaced; Add would throw on a duplicate key.
                    if (!_retrievedRouteExceptions.ContainsKey(retrievedRoute))
                    {
                        _retrievedRouteExceptions.Add(retrievedRoute, resultList);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the cache does not re-report anything. Routes are fetched again only when they
        /// are next requested.
        /// </summary>
        private void ManifestRefreshEventHandler(object obj)
        {
            lock (_retrievedRouteExceptions)
            {
                _retrievedRouteExceptions.Clear();
            }
        }
    }
}
