/*
 * Backs a route timeline view: it holds four timeline event providers resolved from the Unity
 * container, the timeline's outer bounds and selectable range, display time-zone settings, and the
 * Routes collection that becomes the list's ItemsSource. Assigning DataStore passes the store to
 * the stops and exceptions providers and moves the DataTreeUpdatedEvent subscription from the
 * previous store to the new one. Each time that event fires, HandleDataTreeUpdated raises
 * BeginRouteUpdate, rebuilds Routes from the store's AllRoutes, moves the timeline bounds to the
 * earliest start and latest completion, and raises EndRouteUpdate. Every bindable setter raises
 * PropertyChanged only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventsProviders;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Microsoft.Practices.Unity;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class RouteTimelineViewModel : BaseListViewModel<Route>
    {
        /// <summary>
        /// Null until DataStore is first assigned; HandleDataTreeUpdated reads the store through
        /// DataStore, so it only runs while a store is subscribed.
        /// </summary>
        private RouteDataStore _dataStore;
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// The four bounds default to midnight of the construction day through midnight of the next
        /// day; each initializer reads DateTime.Today on its own.
        /// </summary>
        private DateTime _timelineMinimumTime = DateTime.Today;
        private DateTime _timelineMaximumTime = DateTime.Today + TimeSpan.FromDays(1);
        private DateTime _timelineRangeStartTime = DateTime.Today;
        private DateTime _timelineRangeEndTime = DateTime.Today + TimeSpan.FromDays(1);
        private WorldTimeZone _displayTimeZone;
        private bool _showTimeRangeSelector;
        private bool _showInternationalTimeZones;

        private TimelineEventsProviderBase _routeTimelineEventsProvider;
        private TimelineEventsProviderBase _stopsTimelineEventsProvider;
        private TimelineEventsProviderBase _routeExceptionsTimelineEventsProvider;
        private TimelineEventsProviderBase _routeCurrentPositionTimelineEventsProvider;

        #region constructor

        /// <summary>
        /// Providers are assigned through their property setters, so each raises PropertyChanged
        /// here; Routes is created empty but is not handed to ItemsSource until DataStore is set.
        /// </summary>
        public RouteTimelineViewModel(IUnityContainer container, ICustomLogger logger) : base(new TitleViewModel())
        {
            _container = container;
            _logger = logger;
            _logger.SetLoggerName(GetType());

            // Region time zone and the international display flag are read once at construction
            // and not refreshed afterwards in this class.
            DisplayTimeZone = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone();
            ShowInternationalTimeZones = SingleRegionContext.CurrentDisplayInternationalTimeZones;

            RouteTimelineEventsProvider = _container.Resolve<RouteTimelineEventsProvider>();
            // The DataStore setter casts this provider and the exceptions provider back to these
            // concrete types, so both properties must still hold those types whenever a store is
            // assigned, or the cast yields null and the assignment throws.
            StopsTimelineEventsProvider = _container.Resolve<RouteStopsTimelineEventsProvider>();
            RouteExceptionsTimelineEventsProvider = _container.Resolve<RouteExceptionsTimelineEventsProvider>();
            RouteCurrentPositionTimelineEventsProvider = _container.Resolve<RouteCurrentPositionTimelineEventsProvider>();

            Routes = new ObservableCollectionEx<Route>();
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// The setter has no equality check and raises no PropertyChanged; reassigning the same
        /// store unsubscribes and then resubscribes the same handler.
        /// </summary>
        public RouteDataStore DataStore
        {
            get { return _dataStore; }
            set
            {
                var oldValue = _dataStore;
                _dataStore = value;

                (StopsTimelineEventsProvider as RouteStopsTimelineEventsProvider).DataStore = _dataStore;
                (RouteExceptionsTimelineEventsProvider as RouteExceptionsTimelineEventsProvider).DataStore = _dataStore;

                // The old store is unsubscribed first so its later tree updates stop rebuilding
                // this view model's Routes.
                if (oldValue != null)
                {
                    oldValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(HandleDataTreeUpdated);
                }

                if (_dataStore != null)
                {
                    _dataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(HandleDataTreeUpdated);
                }

                // ItemsSource is pointed at Routes on every assignment, including when the new
                // store is null.
                ItemsSource = Routes;
            }
        }

        /// <summary>
        /// All four provider setters compare by reference, so only a different instance triggers a
        /// notification.
        /// </summary>
        public TimelineEventsProviderBase StopsTimelineEventsProvider
        {
            get
            {
                return _stopsTimelineEventsProvider;
            }
            set
            {
                if (!ReferenceEquals(value, _stopsTimelineEventsProvider))
                {
                    _stopsTimelineEventsProvider = value;
                    OnPropertyChanged("StopsTimelineEventsProvider");
                }
            }
        }

        public TimelineEventsProviderBase RouteTimelineEventsProvider
        {
            get
            {
                return _routeTimelineEventsProvider;
            }
            set
            {
                if (!ReferenceEquals(value, _routeTimelineEventsProvider))
                {
                    _routeTimelineEventsProvider = value;
                    OnPropertyChanged("RouteTimelineEventsProvider");
                }
            }
        }

        public TimelineEventsProviderBase RouteExceptionsTimelineEventsProvider
        {
            get
            {
                return _routeExceptionsTimelineEventsProvider;
            }
            set
            {
                if (!ReferenceEquals(value, _routeExceptionsTimelineEventsProvider))
                {
                    _routeExceptionsTimelineEventsProvider = value;
                    OnPropertyChanged("RouteExceptionsTimelineEventsProvider");
                }
            }
        }

        public TimelineEventsProviderBase RouteCurrentPositionTimelineEventsProvider
        {
            get
            {
                return _routeCurrentPositionTimelineEventsProvider;
            }
            set
            {
                if (!ReferenceEquals(value, _routeCurrentPositionTimelineEventsProvider))
                {
                    _routeCurrentPositionTimelineEventsProvider = value;
                    OnPropertyChanged("RouteCurrentPositionTimelineEventsProvider");
                }
            }
        }

        /// <summary>
        /// The outer bounds are overwritten by HandleDataTreeUpdated whenever the routes carry
        /// start or completion times.
        /// </summary>
        public DateTime TimelineMinimumTime
        {
            get
            {
                return _timelineMinimumTime;
            }
            set
            {
                if (value != _timelineMinimumTime)
                {
                    _timelineMinimumTime = value;
                    OnPropertyChanged("TimelineMinimumTime");
                }
            }
        }

        public DateTime TimelineMaximumTime
        {
            get
            {
                return _timelineMaximumTime;
            }
            set
            {
                if (value != _timelineMaximumTime)
                {
                    _timelineMaximumTime = value;
                    OnPropertyChanged("TimelineMaximumTime");
                }
            }
        }

        /// <summary>
        /// This class never changes the selectable range after construction; only the setters
        /// below, used by other callers or bindings, move it.
        /// </summary>
        public DateTime TimelineRangeStartTime
        {
            get
            {
                return _timelineRangeStartTime;
            }
            set
            {
                if (value != _timelineRangeStartTime)
                {
                    _timelineRangeStartTime = value;
                    OnPropertyChanged("TimelineRangeStartTime");
                }
            }
        }

        public DateTime TimelineRangeEndTime
        {
            get
            {
                return _timelineRangeEndTime;
            }
            set
            {
                if (value != _timelineRangeEndTime)
                {
                    _timelineRangeEndTime = value;
                    OnPropertyChanged("TimelineRangeEndTime");
                }
            }
        }

        public WorldTimeZone DisplayTimeZone
        {
            get { return _displayTimeZone; }
            set
            {
                if (_displayTimeZone != value)
                {
                    _displayTimeZone = value;
                    OnPropertyChanged("DisplayTimeZone");
                }
            }
        }

        public bool ShowInternationalTimeZones
        {
            get { return _showInternationalTimeZones; }
            set
            {
                if (_showInternationalTimeZones != value)
                {
                    _showInternationalTimeZones = value;
                    OnPropertyChanged("ShowInternationalTimeZones");
                }
            }
        }

        /// <summary>
        /// Defaults to false and is not set anywhere in this class.
        /// </summary>
        public bool ShowTimeRangeSelector
        {
            get { return _showTimeRangeSelector; }
            set
            {
                if (_showTimeRangeSelector != value)
                {
                    _showTimeRangeSelector = value;
                    OnPropertyChanged("ShowTimeRangeSelector");
                }
            }
        }

        /// <summary>
        /// Assigned once in the constructor and refilled in place by HandleDataTreeUpdated, so
        /// bindings to this instance stay valid.
        /// </summary>
        public ObservableCollectionEx<Route> Routes { get; private set; }

        #endregion properties

        /// <summary>
        /// These bracket each rebuild in pairs: Begin fires before Routes is cleared and End after
        /// it is refilled, even when the store has no routes.
        /// </summary>
        public event Action BeginRouteUpdate;
        public event Action EndRouteUpdate;

        /// <summary>
        /// The event payload is ignored; the full route list is always re-read from DataStore.
        /// </summary>
        private void HandleDataTreeUpdated(object o)
        {
            _logger.LogDebug("HandleDataTreeUpdated called");

            if (BeginRouteUpdate != null)
            {
                BeginRouteUpdate();
            }

            // Cleared even when the store is empty, leaving Routes empty while the timeline bounds
            // keep their previous values.
            Routes.Clear();

            // Materialized once so Any, the bounds loop and AddRange all see the same snapshot.
            var allRoutes = DataStore.AllRoutes.ToList();

            if (allRoutes.Any())
            {
                // Sentinels detect the case where no route has a time; for example starts of 08:00
                // and 06:30 with completions of 12:00 and null give minTime 06:30 and maxTime
                // 12:00.
                var minTime = DateTime.MaxValue;
                var maxTime = DateTime.MinValue;
                foreach (var route in allRoutes)
                {
                    if (route.StartTime != null && route.StartTime.Value < minTime) minTime = route.StartTime.Value;
                    if (route.CompleteTime != null && route.CompleteTime.Value > maxTime) maxTime = route.CompleteTime.Value;
                }
                // If every StartTime (or CompleteTime) is null the sentinel survives and that
                // bound is left unchanged instead of being set to an extreme.
                if (minTime != DateTime.MaxValue) TimelineMinimumTime = minTime;
                if (maxTime != DateTime.MinValue) TimelineMaximumTime = maxTime;

                // Routes are added only after the bounds are updated, so the new bounds are
                // already in place when the items appear.
                Routes.AddRange(allRoutes, false);
            }

            // Raised whether or not any routes were added, so each BeginRouteUpdate is matched.
            if (EndRouteUpdate != null)
            {
                EndRouteUpdate();
            }
        }
    }
}
