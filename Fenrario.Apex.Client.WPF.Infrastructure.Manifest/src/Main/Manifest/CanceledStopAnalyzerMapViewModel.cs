/*
 * Drives a map that shows one route at a time, together with that route's canceled stops and a
 * playback track of its recorded positions. Plot and unplot requests only edit the data store's
 * PlottedRoutes collection. HandleDataStoreChanged subscribes to that collection, and
 * PlottedRoutesCollectionChangedHandler turns each change into a new Route value and a rebuilt
 * CanceledStops list; when the route differs, it also builds a new PlaybackRoute. Position history
 * is fetched on a background thread and applied on the UI thread only if Route still holds the
 * same route by then. Route, PlaybackRoute and CanceledStops are bindable properties whose setters
 * are private.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CanceledStopAnalyzerMapViewModel : ManifestMapViewModel
    {
        #region Fields.

        /// <summary>
        /// Loads a route's position history; it is called only from the background task in
        /// UpdatePlaybackRoute.
        /// </summary>
        private readonly IPlaybackDataService _playbackDataService;
        /// <summary>
        /// Shows the error dialog when a route has no playback history.
        /// </summary>
        private readonly IUserMessageService _userMessageService;

        /// <summary>
        /// The single route currently shown; it is written only by the collection-change handler
        /// and by UnplotAllExecute.
        /// </summary>
        private Route _route;
        private PlaybackRoute _playbackRoute;
        /// <summary>
        /// Created once in the constructor and afterwards cleared and refilled in place, so
        /// bindings to this collection instance stay attached.
        /// </summary>
        private ObservableCollectionEx<ServiceableStop> _canceledStops;

        #endregion // Fields.

        #region Constructors.

        /// <summary>
        /// Constructor.
        /// </summary>
        public CanceledStopAnalyzerMapViewModel(CorePersistableSettings coreSettings,
                                                ManifestPersistableSettings manifestSettings,
                                                IEventAggregator eventAggregator,
                                                IPlaybackDataService playbackDataService,
                                                IUserMessageService userMessageService,
                                                ICustomLogger logger)
            : base(coreSettings, manifestSettings, eventAggregator, logger)
        {
            _playbackDataService = playbackDataService;
            _userMessageService = userMessageService;

            CanceledStops = new ObservableCollectionEx<ServiceableStop>();
        }

        #endregion // Constructors.

        #region ManifestMapViewModel Members.

        public override bool CanPlotItems(IEnumerable<DomainEntity> items)
        {
            // Only a single entity can be plotted on this single-route map; two or more entities
            // return false at once.
            if (items.Count() > 1)
                return false;

            DomainEntity item = items.First();
            if (item is Route || item is Stop)
            {
                Route route;
                // A stop is resolved to its owning route, so both cases are checked against the
                // data store the same way.
                if (item is Route)
                    route = (Route)item;
                else
                    route = ((Stop)item).Route;

                // verify the route is in the datastore before allowing plotting
                return CanceledStopAnalyzerDataStore.Routes.Contains(route);
            }

            // Entities that are neither routes nor stops fall back to the base rules.
            return base.CanPlotItems(items);
        }

        /// <summary>
        /// Plots the specified <see paramref="items"/>.
        /// </summary>
        /// <param name="items">The items to plot.</param>
        public override void PlotItems(IEnumerable<DomainEntity> items)
        {
            DomainEntity entity = items.First();
            // Only the first item decides which route is shown, and a stop stands for its route.
            if (entity is Stop)
                entity = (entity as Stop).Route;

            // When the requested route is already shown, PlottedRoutes is left untouched, so no
            // collection change is raised and playback is not fetched again.
            if (entity is Route && Route != entity)
            {
                // since this is a single route map, unplot all others.
                CanceledStopAnalyzerDataStore.PlottedRoutes.Clear();
                CanceledStopAnalyzerDataStore.PlottedRoutes.Add(entity as Route);
            }

            // The base class still receives the original items, so a plotted stop reaches it as a
            // stop rather than as its route.
            base.PlotItems(items);
        }

        /// <summary>
        /// Unplots the specified <see paramref="entities"/>.
        /// </summary>
        /// <param name="items">The entities to unplot.</param>
        public override void UnplotItems(IEnumerable<DomainEntity> items)
        {
            // Any item that is the shown route, or a stop on it, empties PlottedRoutes; the
            // handler then finds no plotted route and sets Route and PlaybackRoute to null.
            foreach (DomainEntity item in items)
            {
                if ((item is Route && Route == item) ||
                    (item is Stop && ((Stop)item).Route == Route))
                {
                    CanceledStopAnalyzerDataStore.PlottedRoutes.Clear();
                }
            }

            base.UnplotItems(items);
        }

        /// <summary>
        /// Returns a typed <see cref="CanceledStopAnalyzerDataStore">CanceledStopAnalyzerDataStore</see>.
        /// </summary>
        public CanceledStopAnalyzerDataStore CanceledStopAnalyzerDataStore
        {
            // Yields null when DataStore holds another store type, because the as operator returns
            // null instead of throwing.
            get { return DataStore as CanceledStopAnalyzerDataStore; }
        }

        #endregion // ManifestMapViewModel Members.

        #region Properties.

        public Route Route
        {
            get
            {
                return _route;
            }
            private set
            {
                // PropertyChanged is raised on every assignment, even when the value is unchanged.
                _route = value;
                OnPropertyChanged("Route");
            }
        }

        public PlaybackRoute PlaybackRoute
        {
            get
            {
                return _playbackRoute;
            }
            private set
            {
                _playbackRoute = value;
                OnPropertyChanged("PlaybackRoute");
            }
        }

        public ObservableCollectionEx<ServiceableStop> CanceledStops
        {
            get
            {
                return _canceledStops;
            }
            private set
            {
                _canceledStops = value;
                OnPropertyChanged("CanceledStops");
            }
        }

        #endregion // Properties.

        #region Overridden Methods.

        /// <summary>
        /// Unplots all items.
        /// </summary>
        protected override void UnplotAllExecute()
        {
            // Clears only Route; PlottedRoutes, PlaybackRoute and CanceledStops keep their current
            // contents.
            Route = null;
        }

        /// <summary>
        /// Decides whether the unplot all command can execute.
        /// </summary>
        /// <returns>True if route is not null, false otherwise.</returns>
        protected override bool UnplotAllCanExecute()
        {
            // The unplot-all command is enabled exactly while a route is shown.
            return (Route != null);
        }

        /// <summary>
        /// Handles the change in data store.
        /// </summary>
        /// <param name="oldValue">The old value for the <see cref="DataStore">DataStore</see> property.</param>
        /// <param name="newValue">The new value for the <see cref="DataStore">DataStore</see> property.</param>
        protected override void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue)
        {
            // Unhooking the old store stops its later PlottedRoutes changes from driving this view
            // model; both stores are cast to CanceledStopAnalyzerDataStore.
            if (oldValue != null)
                ((CanceledStopAnalyzerDataStore)oldValue).PlottedRoutes.CollectionChanged -= PlottedRoutesCollectionChangedHandler;

            if (newValue != null)
                ((CanceledStopAnalyzerDataStore)newValue).PlottedRoutes.CollectionChanged += PlottedRoutesCollectionChangedHandler;

            // The subscriptions are switched before the base class handles the new store.
            base.HandleDataStoreChanged(oldValue, newValue);
        }

        /// <summary>
        /// Zooms out until all items are in view.
        /// </summary>
        protected override void FitMapToAllItemsExecute()
        {
            // Fits the view to the shown route only; with no route the command does nothing.
            if (Route != null)
                Fit(Route,false, true);
        }

        #endregion // Overridden Methods.

        #region Private Methods.

        /// <summary>
        /// Handles the update to the collection of plotted routes.
        /// </summary>
        private void PlottedRoutesCollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The first plotted route wins; an empty collection yields null, which blanks the map.
            Route newRoute = null;

            if (CanceledStopAnalyzerDataStore.PlottedRoutes.Any())
                newRoute = CanceledStopAnalyzerDataStore.PlottedRoutes.First();

            // True when either side is null or the two routes differ. Example: Route is A and the
            // collection is raised again holding [A], giving false, so playback is kept and only
            // the canceled stops are rebuilt. With Route A and an empty collection the result is
            // true, so UpdatePlaybackRoute runs and sets PlaybackRoute to null.
            bool plottedRouteIsChanging = Route == null || newRoute == null || !Route.Equals(newRoute);

            // Route must be assigned before UpdatePlaybackRoute and UpdateCanceledStops, because
            // both read it.
            Route = newRoute;

            if (plottedRouteIsChanging)
                UpdatePlaybackRoute();

            // Canceled stops are rebuilt on every change, even for the same route, so the list
            // reflects the route's current stops.
            UpdateCanceledStops();
        }

        private void UpdateCanceledStops()
        {
            // The list is emptied first, so a null route or a route without stops leaves it empty.
            CanceledStops.Clear();

            if (Route != null && Route.Stops != null && Route.Stops.Length > 0)
            {
                // Keeps only serviceable stops that are canceled and whose cancellation came from
                // the client application or a mobile device; cancellations from any other source
                // are left out.
                CanceledStops.AddRange(Route.Stops.OfType<ServiceableStop>()
                    .Where(s => s.IsCancelled && 
                        (s.CancelSource == ManipulationSource.ClientApplication || 
                         s.CancelSource == ManipulationSource.MobileDevice)), false);

            }
        }

        /// <summary>
        /// Builds a playback object based on the selected route.
        /// </summary>
        private void UpdatePlaybackRoute()
        {
            if (Route != null)
            {
                // A route without position history is reported at once and gets no background
                // fetch.
                if (!Route.HasPositionHistory)
                {
                    _userMessageService.ShowErrorMessage(ProjectResources.NoPlaybackHistoryErrorMessage,
                           ProjectResources.PlaybackErrorTitle);

                    PlaybackRoute = null;
                    return;
                }

                // Captures the route at call time, so the background work and the UI callback use
                // the same instance even if Route changes meanwhile.
                Route route = Route;

                ThreadHelper.RunInBackground(() =>
                {
                    List<ResourceEvent> routePositions = _playbackDataService.RetrieveRoutePositionHistory(route);

                    // The result sets bound properties and may show a dialog, so it is applied
                    // through RunOnUI.
                    ThreadHelper.RunOnUI(() =>
                    {
                        // Drops a stale result: if another route was plotted while this history
                        // was loading, that route's own fetch sets PlaybackRoute.
                        if (!Equals(route, Route))
                            return;

                        // A route flagged as having history can still return no events, and this
                        // case is reported the same way as missing history.
                        if (routePositions.Count == 0)
                        {
                            _userMessageService.ShowErrorMessage(ProjectResources.NoPlaybackHistoryErrorMessage,
                                   ProjectResources.PlaybackErrorTitle);

                            PlaybackRoute = null;
                            return;
                        }

                        PlaybackRoute playbackRoute = new PlaybackRoute();
                        playbackRoute.Populate(routePositions);
                        // Playback starts positioned at the last recorded event.
                        playbackRoute.CurrentPosition = playbackRoute.ResourceEvents.Last();

                        PlaybackRoute = playbackRoute;
                    });
                });
            }
            else
                PlaybackRoute = null;
        }

        #endregion // Private Methods.
    }
}
