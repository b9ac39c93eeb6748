/*
 * Converts a route's stops into timeline events: spans for waits, service and other stays, and
 * points for diversions. Each span uses a style picked by the stop's type. When a route's Stops is
 * null, nothing is reported. The route is queued instead, and 200 ms after the timer starts, the
 * queued routes' nodes are found in DataStore and handed to a single RetrieveChildren call.
 * DataStore must be set; without it ProvideTimelineEvents does nothing and the timer handler
 * cannot resolve nodes.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventsProviders
{
    internal class RouteStopsTimelineEventsProvider : TimelineEventsProviderBase
    {
        /// <summary>
        /// Serviceable stops get three styles of their own: service time, wait time and mid-route
        /// depot. Route delay, unknown and restricted stops reuse _nonServiceableStopStyle.
        /// </summary>
        private readonly RouteTimelineServiceableStopServiceTimeStyle _serviceableStopStyle = new RouteTimelineServiceableStopServiceTimeStyle();
        private readonly RouteTimelineNonServiceableStopStyle _nonServiceableStopStyle = new RouteTimelineNonServiceableStopStyle();
        private readonly RouteTimelineServiceableStopWaitTimeStyle _waitAtStopStyle = new RouteTimelineServiceableStopWaitTimeStyle();
        private readonly RouteTimelineMidRouteDepotStopStyle _midRouteDepotStopStyle = new RouteTimelineMidRouteDepotStopStyle();
        private readonly RouteTimelineDiversionStopStyle _diversionStopStyle = new RouteTimelineDiversionStopStyle();

        /// <summary>
        /// Routes waiting for their stops to load, kept free of duplicates and drained by the timer
        /// handler.
        /// </summary>
        private readonly List<Route> _bufferedRetrievalQueue;
        private readonly System.Timers.Timer _bufferedRetrievalTimer;
        private const int _retrievalQueueProcessInterval = 200; // in milliseconds

        public RouteStopsTimelineEventsProvider()
        {
            _bufferedRetrievalQueue = new List<Route>();

            _bufferedRetrievalTimer = new System.Timers.Timer();
            // The timer is started by QueueRouteForStopRetrieval and stopped on each Elapsed.
            _bufferedRetrievalTimer.Elapsed += BufferedRetrievalTimerOnElapsed;
            _bufferedRetrievalTimer.Interval = _retrievalQueueProcessInterval;
        }

        public RouteDataStore DataStore { get; set; }

        public override void ProvideTimelineEvents(object eventsSource)
        {
            // Without a store nothing is reported and no retrieval is queued.
            if (this.DataStore == null)
                return;

            Route route = eventsSource as Route;

            // A null Stops means the stops are not loaded yet, and no events are reported for this
            // call. A loaded but empty list reports an empty list.
            if (route.Stops == null)
            {
                QueueRouteForStopRetrieval(route);

                return;
            }

            var items = new List<TimelineEvent>();

            foreach (var stop in route.Stops)
            {
                // Cancelled stops produce no events at all.
                if (stop.IsCancelled)
                {
                    continue;
                }

                if (stop.Type == ClientStopType.ServiceableStop)
                {
                    var serviceableStop = stop.ServiceableStopValue;

                    // This branch assumes arrival, service start and total service time are all
                    // set. A gap before service becomes a wait span; for example, arrival at 09:50
                    // and service start at 10:00 give a wait from 09:50 to 10:00.
                    if (serviceableStop.ArrivalTime.Value != serviceableStop.ServiceStartTime.Value)
                    {
                        // Markup the stop wait time, pre-service id arrival at stop != service start time
                        items.Add(new TimelineEvent(serviceableStop.ArrivalTime.Value, serviceableStop.ServiceStartTime.Value, stop, _waitAtStopStyle));
                    }

                    // Departure is service start plus total service time. For example, 10:00 plus
                    // 15 minutes gives 10:15, so the service span runs from 10:00 to 10:15.
                    var departureTIme = serviceableStop.ServiceStartTime.Value + serviceableStop.TotalServiceTime.Value;

                    items.Add(new TimelineEvent(serviceableStop.ServiceStartTime.Value, departureTIme, stop, _serviceableStopStyle));
                }
                else if (stop.Type == ClientStopType.NonServiceableStop)
                {
                    var nonServiceableStop = stop.NonServiceableStopValue;

                    // Zero-length visits are left out here, and likewise for depot, delay, unknown
                    // and restricted stops.
                    if (nonServiceableStop.ArrivalTime.Value != nonServiceableStop.DepartureTime.Value)
                    {
                        // Markup non-service to departure, if arrival and departure are the same, don't bother with a line item
                        items.Add(new TimelineEvent(nonServiceableStop.ArrivalTime.Value, nonServiceableStop.DepartureTime.Value, stop, _nonServiceableStopStyle));
                    }
                }
                else if (stop.Type == ClientStopType.MidRouteDepotStop)
                {
                    var midRouteDepotStop = stop.MidRouteDepotStopValue;

                    if (midRouteDepotStop.ArrivalTime.Value != midRouteDepotStop.DepartureTime.Value)
                    {
                        // Markup non-service to departure, if arrival and departure are the same, don't bother with a line item
                        items.Add(new TimelineEvent(midRouteDepotStop.ArrivalTime.Value, midRouteDepotStop.DepartureTime.Value, stop, _midRouteDepotStopStyle));
                    }
                }
                else if (stop.Type == ClientStopType.RouteDelayStop)
                {
                    var routeDelayStop = stop.RouteDelayStopValue;

                    if (routeDelayStop.ArrivalTime.Value != routeDelayStop.DepartureTime.Value)
                    {
                        // Markup non-service to departure, if arrival and departure are the same, don't bother with a line item
                        items.Add(new TimelineEvent(routeDelayStop.ArrivalTime.Value, routeDelayStop.DepartureTime.Value, stop, _nonServiceableStopStyle));
                    }
                }
                else if (stop.Type == ClientStopType.UnknownStop)
                {
                    // Unknown and restricted stop events carry the typed stop value as their data
                    // item. The other span types carry the wrapping stop.
                    var unknownStop = stop.UnknownStopValue;

                    if (unknownStop.ArrivalTime.Value != unknownStop.DepartureTime.Value)
                    {
                        // Markup non-service to departure, if arrival and departure are the same, don't bother with a line item
                        items.Add(new TimelineEvent(unknownStop.ArrivalTime.Value, unknownStop.DepartureTime.Value, unknownStop, _nonServiceableStopStyle));
                    }
                }
                else if (stop.Type == ClientStopType.RestrictedStop)
                {
                    var restrictedStop = stop.RestrictedStopValue;

                    if (restrictedStop.ArrivalTime.Value != restrictedStop.DepartureTime.Value)
                    {
                        // Markup non-service to departure, if arrival and departure are the same, don't bother with a line item
                        items.Add(new TimelineEvent(restrictedStop.ArrivalTime.Value, restrictedStop.DepartureTime.Value, restrictedStop, _nonServiceableStopStyle));
                    }
                }
                else if (stop.Type == ClientStopType.DiversionStop)
                {
                    // A diversion is always added, as a point at its arrival time, with no
                    // equality check.
                    var divStop = stop.DiversionStopValue;
                    items.Add(new TimelineEvent(divStop.ArrivalTime.Value, null, divStop, _diversionStopStyle));
                }
            }

            // A stop type that matches no branch adds nothing.
            FireTimelineEventsProvided(route, items);
        }

        private void QueueRouteForStopRetrieval(Route route)
        {
            lock (_bufferedRetrievalQueue)
            {
                // The Contains check keeps a route from being queued twice before the timer drains
                // the queue.
                if (!_bufferedRetrievalQueue.Contains(route))
                {
                    _bufferedRetrievalQueue.Add(route);
                    _bufferedRetrievalTimer.Start();
                }
            }
        }

        private void BufferedRetrievalTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            _bufferedRetrievalTimer.Stop();

            List<IDataTreeNode> nodes = null;

            lock (_bufferedRetrievalQueue)
            {
                // An empty queue leaves nodes null, so RetrieveChildren is skipped.
                if (_bufferedRetrievalQueue.Any())
                {
                    // Each queued route is mapped to its data tree node through
                    // DataStore.FindNodeForItem while the lock is held.
                    nodes = _bufferedRetrievalQueue.Select<Route, IDataTreeNode>(DataStore.FindNodeForItem).ToList();

                    _bufferedRetrievalQueue.Clear();
                }
            }

            if (nodes != null)
            {
                // This runs outside the lock, so new routes can be queued while children are being
                // retrieved.
                this.DataStore.RetrieveChildren(nodes, true);
            }
        }
    }
}
