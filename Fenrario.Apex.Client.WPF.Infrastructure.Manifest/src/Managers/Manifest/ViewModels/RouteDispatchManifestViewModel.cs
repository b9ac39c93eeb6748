namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    using System;
    using System.Windows.Threading;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;

    /// <summary>
    /// Dispatch manifest that republishes ManifestRefreshEvent on a timer and records when the last
    /// refresh happened.
    /// </summary>
    public class RouteDispatchManifestViewModel : RouteManifestViewModel
    {

        #region Constructor

        public RouteDispatchManifestViewModel(IUserMessageService userMessageService, IManifestViewCache manifestViewCache, IEventAggregator eventAggregator, RouteDataStore dataStore, IUnityContainer container, ICustomLogger logger)
            : base(userMessageService, manifestViewCache, eventAggregator, dataStore, container, logger)
        {
            // The timer must exist before ManifestRefreshEventHandler runs below, since that
            // handler stops and restarts it.
            this._autoRefreshTimer = new DispatcherTimer();
            this._autoRefreshTimer.Tick += AutoRefreshTimer_Tick;

            // Go ahead and start the timer
            this._autoRefreshTimer.Start();

            this._container = container;

            // Run the refresh event manually to make sure the time gets set
            this.ManifestRefreshEventHandler(null);

            // Set before InitializeEnterpriseLayout is called.
            this.LayoutIdentifier = ROUTE_DISPATCHING_IDENTIFIER;
            this.InitializeEnterpriseLayout();
        }

        #endregion

        #region Properties

        #region Refresh Properties

        /// <summary>
        /// Backing field used to store the currently selected auto refresh configuration state.
        /// </summary>
        private AutoRefreshInterval _autoRefreshInterval;

        /// <summary>
        /// Gets / sets the auto refresh state.
        /// </summary>
        public AutoRefreshInterval AutoRefreshInterval
        {
            get
            {
                return this._autoRefreshInterval;
            }
            set
            {
                this._autoRefreshInterval = value;

                // Turn off the timer and turn it back on with the new interval
                this._autoRefreshTimer.Stop();
                // The enum's numeric value is read as whole minutes; a member with value 5 gives a
                // five-minute interval.
                this._autoRefreshTimer.Interval = new TimeSpan(0, (int)this.AutoRefreshInterval, 0);

                // Check if auto-refresh should be enabled by comparing to the AutoRefreshOff enum value
                if (this._autoRefreshInterval != AutoRefreshInterval.Never)
                {
                    // Never leaves the timer stopped; any other value restarts the countdown from
                    // the full new interval.
                    this._autoRefreshTimer.Start();
                }

                this.OnPropertyChanged("AutoRefreshInterval");
            }
        }

        /// <summary>
        /// Backing field used to determine if the map should fit to a route on refresh.
        /// </summary>
        private bool _fitMapOnRefresh;

        /// <summary>
        /// Gets / sets whether or not the map should refit to fit routes on a refresh.
        /// </summary>
        public bool FitMapOnRefresh
        {
            get
            {
                return this._fitMapOnRefresh;
            }
            set
            {
                this._fitMapOnRefresh = value;
                this.OnPropertyChanged("FitMapOnRefresh");
            }
        }

        /// <summary>
        /// Backing field for the last refresh time.
        /// </summary>
        private DateTime _lastRefreshTime;

        /// <summary>
        /// Gets / sets the last refresh time.
        /// </summary>
        public DateTime LastRefreshTime
        {
            get
            {
                return this._lastRefreshTime;
            }
            private set
            {
                this._lastRefreshTime = value;
                this.OnPropertyChanged("LastRefreshTime");
            }
        }

        #endregion

        #region Data Store Properties

        /// <summary>
        /// Raises a change event when the datasource is (re)set.
        /// </summary>
        protected override void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue)
        {
            // Base handling runs first; then the refresh subscription moves from the old store to
            // the new one.
            base.HandleDataStoreChanged(oldValue, newValue);

            // Without this, refreshes on a replaced store would still restart this timer and reset
            // LastRefreshTime.
            if (oldValue != null)
            {
                // Clean up original event handler
                oldValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Unsubscribe(this.ManifestRefreshEventHandler);
            }

            if (newValue != null)
            {
                // Register event handler
                newValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Subscribe(this.ManifestRefreshEventHandler);
            }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Performs cleanup on the view model.
        /// </summary>
        protected override void OnDispose()
        {
            // Stopped before being released so no further Tick fires into a disposed view model.
            this._autoRefreshTimer.Stop();
            this._autoRefreshTimer = null;
            
            if (this.DataStore != null)
            {
                // Unsubscribed so the store's aggregator no longer calls back into this instance.
                this.DataStore.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Unsubscribe(this.ManifestRefreshEventHandler);
            }

            base.OnDispose();
        }

        /// <summary>
        /// Auto refreshes the ViewModel's data.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event parameters.</param>
        private void AutoRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Stopped so only one refresh is published per tick. The refresh handler starts it
            // again when the event arrives, so the next tick comes a full interval after the
            // latest refresh, manual or automatic.
            this._autoRefreshTimer.Stop();
            this.DataStore.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Publish(null);
        }

        /// <summary>
        /// Restarts the auto refresh timer and sets the auto refresh time
        /// </summary>
        /// <param name="o"></param>
        private void ManifestRefreshEventHandler(object o)
        {
            // Check if auto-refresh should be enabled by comparing to the AutoRefreshOff enum value
            if (this.AutoRefreshInterval != AutoRefreshInterval.Never)
            {
                // Stop followed by Start resets the countdown, so a manual refresh postpones the
                // next automatic one.
                this._autoRefreshTimer.Stop();
                this._autoRefreshTimer.Start();
            }
            // Recorded in UTC.
            this.LastRefreshTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Backing field for the auto refresh timer.
        /// </summary>
        private DispatcherTimer _autoRefreshTimer;
        private IUnityContainer _container;
        private const string ROUTE_DISPATCHING_IDENTIFIER = "Route Dispatching";

        #endregion
    }
}
