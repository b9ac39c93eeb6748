/*
 * Replays a route's recorded positions on a map, one position at a time. Populate loads the
 * position history into a single PlaybackRoute, sets Route (fetching stops when the entity has
 * none), moves to the last position and fits the map. Setting IsPlaying starts or stops a
 * DispatcherTimer whose ticks advance CurrentPosition, at an interval chosen from the persisted
 * PlaybackSpeed. Every change to CurrentPosition goes through GoToPosition, which recenters the
 * map only when the position leaves the viewport. Event aggregator subscriptions keep Route in
 * step with updated route entities and ask for stop data for it; OnDispose removes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Route = Fenrario.Apex.Client.Common.Core.Models.Route;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels
{
    public class PlaybackMapViewModel : MapViewModel
    {
        #region Member Variables

        private readonly ICustomLogger _logger;

        private readonly IPlaybackDataService _playbackDataService;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUserMessageService _userMessageService;
        /// <summary>
        /// Created once with Send priority and driven only by IsPlaying,
        /// UpdateProgressTimerInterval and the tick handler; OnDispose stops it and sets it to
        /// null.
        /// </summary>
        private DispatcherTimer _playbackTimer;
        /// <summary>
        /// PlaybackSpeed and PlaybackColor read and write straight through to this settings object
        /// rather than keeping their own copies.
        /// </summary>
        private readonly PlaybackMapViewSettings _playbackSettings;
        private readonly IEntityRefreshDataService<Route> _routeRefreshService;
        private readonly IEntityDataService<Route> _routeDataService;

        private Route _route;
        private bool _isPlaying;

        /// <summary>
        /// Milliseconds between ticks for each speed; for example VeryFast at 400 ms steps 2.5
        /// positions per second, while VerySlow at 2000 ms steps one every two seconds.
        /// </summary>
        private const int _verySlowPlaybackInterval = 2000;
        private const int _slowPlaybackInterval = 1600;
        private const int _normalPlaybackInterval = 1200;
        private const int _fastPlaybackInterval = 800;
        private const int _veryFastPlaybackInterval = 400;

        #endregion // Member Variables

        #region Constructors

        /// <summary>
        /// Order matters here: the timer and _playbackSettings must exist before
        /// UpdateProgressTimerInterval runs, because it reads _playbackTimer.IsEnabled and
        /// PlaybackSpeed.
        /// </summary>
        public PlaybackMapViewModel(
            MappingPersistableSettings mappingSettings,
            IPlaybackDataService playbackDataService,
            IUserMessageService userMessageService,
            IEventAggregator eventAggregator,
            IEntityRefreshDataService<Route> routeRefreshService,
            IEntityDataService<Route> routeDataService,
            ICustomLogger customLogger)
        {
            _logger = customLogger;
            // The logger is named after the runtime type, so a subclass logs under its own name.
            _logger.SetLoggerName(GetType());

            UpdateTitle(ProjectResources.PlaybackMapViewTitle);

            _playbackDataService = playbackDataService;
            _userMessageService = userMessageService;
            _routeRefreshService = routeRefreshService;
            _routeDataService = routeDataService;
            _eventAggregator = eventAggregator;

            _playbackTimer = new DispatcherTimer(DispatcherPriority.Send);
            _playbackTimer.Tick += PlaybackTimer_Tick;

            _playbackSettings = mappingSettings.PlaybackMapViewSettings;
            // One PlaybackRoute instance lives for the whole view model; Populate refills it
            // instead of replacing it, and PlaybackRoutes holds that same instance.
            PlaybackRoute = new PlaybackRoute();
            PlaybackRoutes = new ObservableCollectionEx<PlaybackRoute> { PlaybackRoute };

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(HandleUpdatedRoutes);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Subscribe(HandleRequestPropertyOptions);

            CurrentViewportChanged += CurrentViewportChangedHandler;

            UpdateProgressTimerInterval();
            InitializeCommands();
        }

        #endregion // Constructors

        #region Public_Control_Methods

        /// <summary>
        /// Both empty-history cases show the same error and leave the previous route and playback
        /// data untouched.
        /// </summary>
        public void Populate(Route route)
        {
            // If the route does not have any position history, bail out
            if (!route.HasPositionHistory)
            {
                _userMessageService.ShowErrorMessage(ProjectResources.NoPlaybackHistoryErrorMessage,
                                                     ProjectResources.PlaybackErrorTitle);
                return;
            }

            // Get position history from the backend service
            var positions = _playbackDataService.RetrieveRoutePositionHistory(route);
            if (positions.Count == 0)
            {
                _userMessageService.ShowErrorMessage(ProjectResources.NoPlaybackHistoryErrorMessage,
                                                     ProjectResources.PlaybackErrorTitle);
                return;
            }

            PlaybackRoute.Populate(positions);
            NotifyPlaybackRouteUpdate();

            // A route with no stops and no depots is treated as bare and fetched again by key with
            // RoutesWithStops options.
            if (route.Stops == null && route.OriginDepot == null && route.DestinationDepot == null)
            {
                // This simple route entity will be enriched and later replaced
                var options = ManifestPropertyOptionsTool.RoutesWithStops;
                route =
                    _routeDataService.RetrieveEntityByKey(route.EntityKey, options, false, null);

                // Still no stops after fetching, so only the playback path is fitted and no
                // refresh is scheduled.
                if (route.Stops == null || !route.Stops.Any())
                {
                    // No stops, no depots; show the path as is.
                    Route = route;
                    GoToPosition(PlaybackRoute.ResourceEvents.Last());
                    Fit(new List<object> {PlaybackRoute}, false, true);
                    UpdateTitle(string.Format(ProjectResources.PlaybackMapViewTitleWithRouteFormat, Route));
                    return;
                }
            }

            // Populate the UI components
            Route = route;

            // Schedule a refresh of this route
            if (Route.Stops == null)
                _routeRefreshService.Refresh(new List<long> {Route.EntityKey}, null);

            // Playback opens on the latest recorded position rather than the first.
            GoToPosition(PlaybackRoute.ResourceEvents.Last());
            Fit(new List<object> { Route, PlaybackRoute }, false, true);
            UpdateTitle(string.Format(ProjectResources.PlaybackMapViewTitleWithRouteFormat, Route));

        }

        #endregion // Public_Control_Methods

        #region Public_Properties

        /// <summary>
        /// Raises a change only when the new value differs under !=, so setting the same route
        /// again does nothing.
        /// </summary>
        public Route Route
        {
            get { return _route; }
            private set
            {
                if (_route != value)
                {
                    _route = value;
                    OnPropertyChanged("Route");
                }
            }
        }

        /// <summary>
        /// The current position is stored on PlaybackRoute, not here; the setter does nothing while
        /// PlaybackRoute is null.
        /// </summary>
        public ResourceEvent CurrentPosition
        {
            get { return PlaybackRoute == null ? null : PlaybackRoute.CurrentPosition; }
            private set
            {
                if (PlaybackRoute != null)
                {
                    PlaybackRoute.CurrentPosition = value;
                    // Refreshes PlaybackRoutes so anything reading the shared PlaybackRoute sees
                    // the new current position.
                    NotifyPlaybackRouteUpdate();
                    OnPropertyChanged("CurrentPosition");
                }
            }
        }

        /// <summary>
        /// Only a real change acts, so setting false while already stopped does not touch the
        /// timer.
        /// </summary>
        public bool IsPlaying
        {
            get { return _isPlaying; }
            private set
            {
                if (_isPlaying != value)
                {
                    _isPlaying = value;
                    if (_isPlaying)
                    {
                        // If at the end, rewind
                        if (CurrentPosition == PlaybackRoute.ResourceEvents.Last())
                            GoToPosition(PlaybackRoute.ResourceEvents.First());

                        _playbackTimer.Start();
                    }
                    else
                    {
                        _playbackTimer.Stop();
                    }

                    OnPropertyChanged("IsPlaying");
                }
            }
        }

        public PlaybackRoute PlaybackRoute { get; private set; }

        public ObservableCollectionEx<PlaybackRoute> PlaybackRoutes { get; private set; }

        /// <summary>
        /// Fast and VeryFast turn satellite imagery off and disable it; slower speeds re-enable the
        /// option only at zoom 12 or above, without turning UseSatelliteImagery back on.
        /// </summary>
        public PlaybackSpeed PlaybackSpeed
        {
            get { return _playbackSettings.PlaybackSpeed; }
            set
            {
                if (_playbackSettings.PlaybackSpeed != value)
                {
                    _playbackSettings.PlaybackSpeed = value;
                    OnPropertyChanged("PlaybackSpeed");

                    if (_playbackSettings.PlaybackSpeed == PlaybackSpeed.Fast ||
                        _playbackSettings.PlaybackSpeed == PlaybackSpeed.VeryFast)
                    {
                        UseSatelliteImagery = false;
                        SatelliteImageryEnabled = false;
                    }
                    else
                    {
                        if (CurrentZoomLevel >= 12) 
                            SatelliteImageryEnabled = true;
                    }
                }

                // Runs even when the speed is unchanged, so setting the same value still
                // re-applies the interval.
                UpdateProgressTimerInterval();
            }
        }

        /// <summary>
        /// A colour change refreshes PlaybackRoutes, since the route instance itself is not
        /// replaced.
        /// </summary>
        public Color PlaybackColor
        {
            get { return _playbackSettings.PlaybackColor; }
            set
            {
                if (_playbackSettings.PlaybackColor != value)
                {
                    _playbackSettings.PlaybackColor = value;
                    NotifyPlaybackRouteUpdate();
                    OnPropertyChanged("PlaybackColor");
                }
            }
        }

        #endregion // Public_Properties

        #region Commands

        public ICommand PlayPauseCommand { get; private set; }

        public ICommand GoToStartCommand { get; private set; }

        public ICommand GoToEndCommand { get; private set; }

        public ICommand GoToPreviousPositionCommand { get; private set; }

        public ICommand GoToNextPositionCommand { get; private set; }

        public ICommand RefreshPlaybackDataCommand { get; private set; }

        public ICommand FitPlaybackPathCommand { get; private set; }

        #endregion // Commands

        #region Protected_Methods

        /// <summary>
        /// The timer is stopped before it is released so no tick arrives after disposal.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            _playbackTimer.Stop();
            _playbackTimer = null;

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(HandleUpdatedRoutes);
            _eventAggregator.GetEvent<RequestPropertyOptionsEvent<Route>>().Unsubscribe(HandleRequestPropertyOptions);

            //  don't unsubscribe from CurrentViewportChanged in this method, since OnDispose() may
            //  be called before certain other control cleanup is complete; let the Garbage Collector
            //  handle it
        }

        #endregion // Protected_Methods

        #region Private_Methods

        /// <summary>
        /// Every command can run only while the playback route has at least one position.
        /// </summary>
        private void InitializeCommands()
        {
            PlayPauseCommand = new DelegateCommandEx(PlayPauseExecute, PlayPauseCanExecute, _logger);
            GoToStartCommand = new DelegateCommandEx(GoToStartExecute, GoToStartCanExecute, _logger);
            GoToEndCommand = new DelegateCommandEx(GoToEndExecute, GoToEndCanExecute, _logger);
            GoToPreviousPositionCommand = new DelegateCommandEx(GoToPreviousPositionExecute, GoToPreviousPositionCanExecute, _logger);
            GoToNextPositionCommand = new DelegateCommandEx(GoToNextPositionExecute, GoToNextPositionCanExecute, _logger);
            RefreshPlaybackDataCommand = new DelegateCommandEx(RefreshPlaybackDataExecute, RefreshPlaybackDataCanExecute, _logger, true);
            FitPlaybackPathCommand = new DelegateCommandEx(FitPlaybackPathExecute, FitPlaybackPathCanExecute, _logger);
        }

        /// <summary>
        /// Stops playback first; routes in the StagedAndDispatched phase keep their existing
        /// history, and otherwise the view jumps to the newest position.
        /// </summary>
        private void RefreshPositionHistory()
        {
            IsPlaying = false;

            if (Route != null && Route.Phase != RoutePhase.StagedAndDispatched)
            {
                PlaybackRoute.Populate(_playbackDataService.RetrieveRoutePositionHistory(Route));
                GoToPosition(PlaybackRoute.ResourceEvents.Last());
            }
        }

        /// <summary>
        /// Recentering only when the position is outside the viewport keeps the map still while
        /// stepping through nearby positions.
        /// </summary>
        private void GoToPosition(ResourceEvent position)
        {
            CurrentPosition = position;
            if (!CurrentViewport.Contains(CurrentPosition.GetCoordinate().ToSpatial()))
                CenterOn(CurrentPosition);
        }

        /// <summary>
        /// At the last index nothing happens; if CurrentPosition is not in the list, IndexOf gives
        /// -1, so the step lands on index 0.
        /// </summary>
        private void GoToNextPosition()
        {
            int index = PlaybackRoute.ResourceEvents.IndexOf(CurrentPosition);

            if (index != PlaybackRoute.ResourceEvents.Count - 1)
                GoToPosition(PlaybackRoute.ResourceEvents[index + 1]);
        }

        /// <summary>
        /// At index 0 nothing happens, so stepping back stops at the first position.
        /// </summary>
        private void GoToPreviousPosition()
        {
            int index = PlaybackRoute.ResourceEvents.IndexOf(CurrentPosition);

            if (index != 0)
                GoToPosition(PlaybackRoute.ResourceEvents[index - 1]);
        }

        private void UpdateProgressTimerInterval()
        {
            // If changing this value, it needs to be stopped and started again, which can be worked around by toggling IsEnabled
            bool wasEnabled = _playbackTimer.IsEnabled;

            if (wasEnabled)
                _playbackTimer.Stop();

            int interval;
            // Maps the speed to its constant; any value not listed falls back to the normal 1200
            // ms interval.
            switch (PlaybackSpeed)
            {
                case PlaybackSpeed.VerySlow:
                    interval = _verySlowPlaybackInterval;
                    break;
                case PlaybackSpeed.Slow:
                    interval = _slowPlaybackInterval;
                    break;
                case PlaybackSpeed.Fast:
                    interval = _fastPlaybackInterval;
                    break;
                case PlaybackSpeed.VeryFast:
                    interval = _veryFastPlaybackInterval;
                    break;
                default:
                    interval = _normalPlaybackInterval;
                    break;
            }

            // The TimeSpan arguments are days, hours, minutes, seconds and milliseconds, so Slow
            // gives 1.6 seconds.
            _playbackTimer.Interval = new TimeSpan(0, 0, 0, 0, interval);
            if (wasEnabled)
                _playbackTimer.Start();
        }

        /// <summary>
        /// Gates every command so that navigation never indexes an empty or missing event list.
        /// </summary>
        private bool PlaybackRouteHasPositions()
        {
            return PlaybackRoute != null && PlaybackRoute.ResourceEvents != null && PlaybackRoute.ResourceEvents.Count > 0;
        }

        /// <summary>
        /// Called after each change to the shared PlaybackRoute, because its position, data or
        /// colour changes while the collection item stays the same.
        /// </summary>
        private void NotifyPlaybackRouteUpdate()
        {
            PlaybackRoutes.Reset();
        }

        private bool PlayPauseCanExecute()
        {
            return PlaybackRouteHasPositions();
        }

        /// <summary>
        /// Toggling to true rewinds first when the current position is the last one; see IsPlaying.
        /// </summary>
        private void PlayPauseExecute()
        {
            IsPlaying = !IsPlaying;
        }

        private bool GoToStartCanExecute()
        {
            return PlaybackRouteHasPositions();
        }

        /// <summary>
        /// Each jump or step command stops playback first, so a manual move is not immediately
        /// overtaken by a tick.
        /// </summary>
        private void GoToStartExecute()
        {
            IsPlaying = false;
            GoToPosition(PlaybackRoute.ResourceEvents[0]);
        }

        private bool GoToEndCanExecute()
        {
            return PlaybackRouteHasPositions();
        }

        private void GoToEndExecute()
        {
            IsPlaying = false;
            GoToPosition(PlaybackRoute.ResourceEvents.Last());
        }

        private bool GoToPreviousPositionCanExecute()
        {
            return PlaybackRouteHasPositions();
        }

        private void GoToPreviousPositionExecute()
        {
            IsPlaying = false;
            GoToPreviousPosition();
        }

        private bool GoToNextPositionCanExecute()
        {
            return PlaybackRouteHasPositions();
        }

        private void GoToNextPositionExecute()
        {
            IsPlaying = false;
            GoToNextPosition();
        }

        private bool RefreshPlaybackDataCanExecute()
        {
            return PlaybackRouteHasPositions();
        }

        /// <summary>
        /// Schedules a refresh of the route entity as well as reloading its position history, so
        /// stops and the path both update.
        /// </summary>
        private void RefreshPlaybackDataExecute()
        {
            if (Route != null)
                _routeRefreshService.Refresh(new List<long> {Route.EntityKey}, null);

            RefreshPositionHistory();
        }

        private bool FitPlaybackPathCanExecute()
        {
            return PlaybackRouteHasPositions();
        }

        /// <summary>
        /// Fits only the recorded path, unlike Populate, which also fits the route and its stops
        /// when there are any.
        /// </summary>
        private void FitPlaybackPathExecute()
        {
            Fit(PlaybackRoute, false, true);
        }

        /// <summary>
        /// Replaces Route with the updated instance that Equals it; if several match, the last one
        /// in the list wins.
        /// </summary>
        private void HandleUpdatedRoutes(List<Route> routes)
        {
            if (Route != null)
            {
                foreach (Route route in routes)
                {
                    if (route.Equals(Route))
                        Route = route;
                }
            }
        }

        /// <summary>
        /// Adds RoutesWithStops only for this view's route key, and the break ensures it is added
        /// once even if the key appears twice.
        /// </summary>
        private void HandleRequestPropertyOptions(RequestPropertyOptionsPayLoad<Route> payload)
        {
            if (Route != null && payload.EntityKeys != null)
            {
                foreach (long entityKey in payload.EntityKeys)
                {
                    if (entityKey == Route.EntityKey)
                    {
                        payload.AddPropertyOptions(entityKey, ManifestPropertyOptionsTool.RoutesWithStops, 0);
                        break;
                    }
                }
            }
        }

        #endregion // Private_Methods

        /// <summary>
        /// Reaching the last position sets IsPlaying to false, which stops the timer; otherwise
        /// playback advances exactly one position per tick.
        /// </summary>
        private void PlaybackTimer_Tick(object sender, EventArgs e)
        {
            int index = PlaybackRoute.ResourceEvents.IndexOf(CurrentPosition);

            if (index == PlaybackRoute.ResourceEvents.Count - 1)
            {
                IsPlaying = false;
                return;
            }

            GoToPosition(PlaybackRoute.ResourceEvents[index + 1]);
        }

        /// <summary>
        /// Applies the same rule as the PlaybackSpeed setter after each viewport change, so
        /// satellite imagery stays off while playing at Fast or VeryFast.
        /// </summary>
        private void CurrentViewportChangedHandler()
        {
            if (_playbackSettings != null)
            {
                if (_playbackSettings.PlaybackSpeed == PlaybackSpeed.Fast ||
                    _playbackSettings.PlaybackSpeed == PlaybackSpeed.VeryFast)
                {
                    UseSatelliteImagery = false;
                    SatelliteImageryEnabled = false;
                }
            }
        }
    }
}
