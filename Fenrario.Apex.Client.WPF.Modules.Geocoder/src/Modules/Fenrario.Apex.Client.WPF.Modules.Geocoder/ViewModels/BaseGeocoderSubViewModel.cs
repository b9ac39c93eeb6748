using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Services;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels {
    /// <summary>
    /// This class handles behavior when a location has been changed on the main grid.
    /// </summary>
    public abstract class BaseGeocoderSubViewModel : BaseViewModel {

        #region Events

        /// <summary>
        /// Service location changing event
        /// </summary>
        public event EventHandler CurrentServiceLocationChanging;

        /// <summary>
        /// Service location changed event on a timer, meaning we ignore multiple events in a short time
        /// </summary>
        public event EventHandler CurrentServiceLocationChanged;

        #endregion

        #region Fields

        protected readonly ICustomLogger _logger;

        protected bool RefreshCandidateListsOnLocationContentChanged = true;

        private ServiceLocation _currentServiceLocation;
        private string _currentServiceLocationFormattedAddress;
        private string _currentServiceLocationGeocodeQuality;
        private ServiceLocationEntityListViewModel _serviceLocationViewModel;
        private DispatcherTimer _currentServiceLocationChangedTimer;
        private EventArgs _currentServiceLocationChangedArgs;
        private bool _currentServiceLocationInRadiusMode;
        private bool _changingLocation;
        private bool _canChangeGeofence;

        #endregion

        /// <summary>
        /// Creates a new base view model with the given logger and settings
        /// </summary>
        /// <param name="logger">Logger for logging</param>
        /// <param name="viewSettings">Settings for all view to bind against</param>
        public BaseGeocoderSubViewModel(ICustomLogger logger, GeocoderViewSettings viewSettings)
            : this(logger, new TitleViewModel(), viewSettings) {
        }

        /// <summary>
        /// Creates a new base view model with the given logger and settings
        /// </summary>
        /// <param name="logger">Logger for logging</param>
        /// <param name="titleInfo">View title information</param>
        /// <param name="viewSettings">Settings for all view to bind against</param>
        public BaseGeocoderSubViewModel(ICustomLogger logger, ITitleViewModel titleInfo, GeocoderViewSettings viewSettings)
            : base(titleInfo) {
            _logger = logger;
            ViewSettings = viewSettings;

            this.InitializeCommands();

            // Listen for changing locations
            _currentServiceLocationChangedTimer = new DispatcherTimer();
            // Debounce window for CurrentServiceLocationChanged; DispatcherTimer ticks on the
            // dispatcher of the thread that creates it.
            _currentServiceLocationChangedTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            _currentServiceLocationChangedTimer.Tick += new EventHandler(CurrentServiceLocationChangedTimerTick);

            // The field starts false, so this assignment switches the initial state to radius mode
            // and raises PropertyChanged for it.
            this.CurrentServiceLocationInRadiusMode = true;
        }

        #region Properties

        /// <summary>
        /// Settings for all view to bind against
        /// </summary>
        public GeocoderViewSettings ViewSettings { get; private set; }

        /// <summary>
        /// View model of the main grid
        /// </summary>
        public ServiceLocationEntityListViewModel ServiceLocationViewModel {
            get {
                return _serviceLocationViewModel;
            }
            set {
                // Unhook from events
                if (null != _serviceLocationViewModel) {
                    _serviceLocationViewModel.FocusItemChanged -= ServiceLocationViewModel_FocusItemChanged;
                    _serviceLocationViewModel.CurrentServiceLocationContentChanged -= ServiceLocationViewModel_CurrentServiceLocationContentChanged;
                }

                // Hook to new events
                _serviceLocationViewModel = value;
                _serviceLocationViewModel.FocusItemChanged += ServiceLocationViewModel_FocusItemChanged;
                _serviceLocationViewModel.CurrentServiceLocationContentChanged += ServiceLocationViewModel_CurrentServiceLocationContentChanged;

                // Notify try for the service location - view model was set
                this.OnPropertyChanged("ServiceLocationViewModel");
            }
        }

        /// <summary>
        /// Main map view model
        /// </summary>
        public WebBrowserMapViewModel WebBrowserMapViewModel { get; set; }

        /// <summary>Command to re-geocode the selected service location</summary>
        public virtual ICommand GeocodeHereCommand { get; protected set; }
        /// <summary>Command to re-geocode the selected service location and save</summary>
        public virtual ICommand GeocodeHereAndSaveCommand { get; protected set; }
        
        /// <summary>Command to set the current service location to a simple geofence</summary>
        public ICommand ChangeToSimpleGeofence { get; protected set; }
        /// <summary>Command to set the current service location to an advanced geofence</summary>
        public ICommand ChangeToAdvancedGeofence { get; protected set; }

        /// <summary>
        /// Helper method to navigate the map.
        /// </summary>
        /// <param name="args">Optional arguments to send to the map.</param>
        public void Navigate(NavigateMapEventArgs args) {
            if (null != this.WebBrowserMapViewModel) {
                this.WebBrowserMapViewModel.FireNavigateOnMapEvent(args);
            }
        }

        /// <summary>
        /// Helps change the visibility of objects on the map.
        /// </summary>
        /// <param name="args">Arguments</param>
        public void ChangeVisibility(ChangeVisibilityEventArgs args) {
            if (null != this.WebBrowserMapViewModel) {
                this.WebBrowserMapViewModel.FireChangeVisibilityEvent(args);
            }
        }

        public ServiceLocation CurrentServiceLocation {
            get { return _currentServiceLocation; }
            set {
                // Assigning the value that is already current raises no events and does not
                // restart the timer.
                if (_currentServiceLocation == value) {
                    return;
                }

                _currentServiceLocation = value;
                // While true, the geofence commands return without acting, so bindings reacting to
                // the radius mode set below cannot rewrite the new location's service area.
                _changingLocation = true;
                // With no location, the view shows radius mode and geofence changes are disabled.
                if (null == _currentServiceLocation) {
                    this.CurrentServiceLocationFormattedAddress = null;
                    this.CurrentServiceLocationGeocodeQuality = null;
                    this.CurrentServiceLocationInRadiusMode = true;
                    this.CanChangeGeofence = false;
                }
                else {
                    this.CurrentServiceLocationFormattedAddress = _currentServiceLocation.Address.ToString();
                    // The quality text combines the localized accuracy, method and attention
                    // reason, in that order.
                    this.CurrentServiceLocationGeocodeQuality = string.Format(ProjectResources.GeocodeQualityFormat, _currentServiceLocation.GeocodeAccuracy.ToLocalizedString(), _currentServiceLocation.GeocodeMethod.ToLocalizedString(), _currentServiceLocation.GeocodeAttentionReason.ToLocalizedString());
                    // Only a simple geofence counts as radius mode; any other geofence type is
                    // shown as polygon mode.
                    this.CurrentServiceLocationInRadiusMode = (_currentServiceLocation.GeofenceType == GeofenceType.Simple);
                    this.CanChangeGeofence = true;
                }
                _changingLocation = false;

                // The dependent properties are already updated here, so listeners to
                // PropertyChanged and CurrentServiceLocationChanging read a consistent address,
                // quality and geofence mode.
                this.OnPropertyChanged("CurrentServiceLocation");
                // CurrentServiceLocationChanging is raised immediately on every change, unlike
                // CurrentServiceLocationChanged, which waits for the debounce timer.
                if (null != this.CurrentServiceLocationChanging) {
                    this.CurrentServiceLocationChanging(this, new EventArgs());
                }

                // Stored for the timer tick, which raises CurrentServiceLocationChanged with
                // whatever arguments the most recent change left here.
                _currentServiceLocationChangedArgs = new EventArgs();
                _currentServiceLocationChangedTimer.Stop();
                // Restarting the timer debounces CurrentServiceLocationChanged: each change within
                // 500 ms pushes the event back, so changes at 0, 200 and 400 ms raise it only
                // once, near 900 ms, with the arguments of the last change.
                _currentServiceLocationChangedTimer.Start();
            }
        }

        public string CurrentServiceLocationFormattedAddress {
            get { return _currentServiceLocationFormattedAddress; }
            set {
                if (_currentServiceLocationFormattedAddress != value) {
                    _currentServiceLocationFormattedAddress = value;
                    this.OnPropertyChanged("CurrentServiceLocationFormattedAddress");
                }
            }
        }

        public string CurrentServiceLocationGeocodeQuality {
            get { return _currentServiceLocationGeocodeQuality; }
            set {
                if (_currentServiceLocationGeocodeQuality != value) {
                    _currentServiceLocationGeocodeQuality = value;
                    this.OnPropertyChanged("CurrentServiceLocationGeocodeQuality");
                }
            }
        }

        /// <summary>
        /// In radius mode (true) or polygon mode (false)
        /// </summary>
        public bool CurrentServiceLocationInRadiusMode {
            get { return _currentServiceLocationInRadiusMode; }
            set {
                if (_currentServiceLocationInRadiusMode != value) {
                    _currentServiceLocationInRadiusMode = value;
                    this.OnPropertyChanged("CurrentServiceLocationInRadiusMode");
                }
            }
        }

        /// <summary>
        /// True if has a radius or polygon and can thus be changed
        /// </summary>
        public bool CanChangeGeofence {
            get { return _canChangeGeofence; }
            set {
                if (_canChangeGeofence != value) {
                    _canChangeGeofence = value;
                    this.OnPropertyChanged("CanChangeGeofence");
                }
            }
        }

        /// <summary>Command to fit the current service location</summary>
        public ICommand FitCurrentServiceLocationCommand { get; private set; }
        /// <summary>Command to center the map on the current service location</summary>
        public ICommand CenterCurrentServiceLocationCommand { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Calls the browser to fit the map to the current location
        /// </summary>
        protected void FireFitCurrentLocationOnMapMapEvent() {
            var nmea = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Fit);
            nmea.GeocodePoints.Add(this.CurrentServiceLocation);
            this.Navigate(nmea);
        }

        /// <summary>
        /// Calls the browser to center the map on the current location
        /// </summary>
        protected void FireCenterCurrentLocationOnMapEvent() {
            var nmea = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Center);
            nmea.GeocodePoints.Add(this.CurrentServiceLocation);
            this.Navigate(nmea);
        }

        /// <summary>
        /// Sets the current location to the given information
        /// </summary>
        /// <param name="coordinate">Coordinate to set location to</param>
        /// <param name="method">How the location was geocoded</param>
        /// <param name="accuracy">Accuracy to set the location to</param>
        /// <param name="options">Options for map actions</param>
        /// <param name="shouldSave">True to force a save and ordering</param>
        protected void GeocodeCurrentLocation(Coordinate coordinate, GeocodeMethod method, GeocodeAccuracy accuracy, NavigateMapEventOption options, bool shouldSave) {
            // update the actual model
            ServiceLocation loc = this.ServiceLocationViewModel.FocusedItem;
            // Without a focused item there is nothing to geocode, and nothing is saved or redrawn.
            if (null == loc) {
                return;
            }
            loc.GeocodeMethod = method;
            loc.Coordinate = coordinate;
            loc.GeocodeAccuracy = accuracy;
            // Marked as changed before any save, so the save command and the grid treat the edited
            // location as dirty.
            this.ServiceLocationViewModel.HasChanges = true;

            if (shouldSave) {
                // save
                this.ServiceLocationViewModel.SaveServiceLocationCommand.Execute(null);
            }
            else {
                // update location info on the map
                this.RefreshCandidateListsOnLocationContentChanged = false;
                this.ServiceLocationViewModel.FireCurrentServiceLocationContentChanged(options);
                this.RefreshCandidateListsOnLocationContentChanged = true;
            }
        }

        #endregion

        /// <summary>
        /// Release managed objects
        /// </summary>
        protected override void OnDispose() {
            // Base
            base.OnDispose();

            // Stop the timer
            if (null != _currentServiceLocationChangedTimer) {
                // Stopped and released so no CurrentServiceLocationChanged is raised after
                // disposal.
                _currentServiceLocationChangedTimer.Stop();
                _currentServiceLocationChangedTimer = null;
            }

            // Unhook from events
            if (null != _serviceLocationViewModel) {
                // Unhooked so the grid view model no longer calls back into this disposed
                // instance.
                _serviceLocationViewModel.FocusItemChanged -= ServiceLocationViewModel_FocusItemChanged;
                _serviceLocationViewModel.CurrentServiceLocationContentChanged -= ServiceLocationViewModel_CurrentServiceLocationContentChanged;
            }
        }

        #region Private Methods

        /// <summary>
        /// Location changed, update the map
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Arguments</param>
        void ServiceLocationViewModel_FocusItemChanged(object sender, EventArgs args) {
            // Passes the focused item through the property so focus changes get the same updates
            // and debounce as direct assignment.
            this.CurrentServiceLocation = _serviceLocationViewModel.FocusedItem;
        }

        /// <summary>
        /// When the content of the focused location changes
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ServiceLocationViewModel_CurrentServiceLocationContentChanged(object sender, System.EventArgs e) {
            // Refreshes only the displayed text; radius mode and CanChangeGeofence keep the values
            // set when the location was focused.
            this.CurrentServiceLocationFormattedAddress = _currentServiceLocation.Address.ToString();
            this.CurrentServiceLocationGeocodeQuality = string.Format(ProjectResources.GeocodeQualityFormat, _currentServiceLocation.GeocodeAccuracy.ToLocalizedString(), _currentServiceLocation.GeocodeMethod.ToLocalizedString(), _currentServiceLocation.GeocodeAttentionReason.ToLocalizedString());
            if (null != this.CurrentServiceLocationChanging) {
                this.CurrentServiceLocationChanging(this, e);
            }

            // Content edits go through the same debounce as focus changes, so the two can collapse
            // into a single CurrentServiceLocationChanged.
            _currentServiceLocationChangedArgs = e;
            _currentServiceLocationChangedTimer.Stop();
            _currentServiceLocationChangedTimer.Start();
        }

        /// <summary>
        /// Raises the changed event once the timer has elapsed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        void CurrentServiceLocationChangedTimerTick(object sender, EventArgs e) {
            // Stopping first makes the timer fire once per burst of changes instead of repeating
            // every 500 ms.
            _currentServiceLocationChangedTimer.Stop();

            if (null != this.CurrentServiceLocationChanged) {
                this.CurrentServiceLocationChanged(this, _currentServiceLocationChangedArgs);
            }
        }

        #region Command Methods
        private void InitializeCommands() {
            this.FitCurrentServiceLocationCommand = new DelegateCommandEx(FitCurrentServiceLocationExecute, FitCurrentServiceLocationCanExecute);
            this.CenterCurrentServiceLocationCommand = new DelegateCommandEx(CenterCurrentServiceLocationExecute, CenterCurrentServiceLocationCanExecute);
            this.ChangeToSimpleGeofence = new DelegateCommandEx(ChangeToSimpleGeofenceExecute, ChangeToSimpleGeofenceCanExecute);
            this.ChangeToAdvancedGeofence = new DelegateCommandEx(ChangeToAdvancedGeofenceExecute, ChangeToAdvancedGeofenceCanExecute);
        }

        #region Fit Location
        private bool FitCurrentServiceLocationCanExecute() {
            return true;
        }

        private void FitCurrentServiceLocationExecute() {
            this.FireFitCurrentLocationOnMapMapEvent();
        }
        #endregion

        #region Center Location
        private bool CenterCurrentServiceLocationCanExecute() {
            return true;
        }

        private void CenterCurrentServiceLocationExecute() {
            this.FireCenterCurrentLocationOnMapEvent();
        }
        #endregion

        #region Change Geofence
        private bool ChangeToSimpleGeofenceCanExecute() {
            // Switching to a simple geofence is offered only in polygon mode, and switching to an
            // advanced one only in radius mode.
            return !this.CurrentServiceLocationInRadiusMode;
        }

        private bool ChangeToAdvancedGeofenceCanExecute() {
            return this.CurrentServiceLocationInRadiusMode;
        }

        private void ChangeToSimpleGeofenceExecute() {
            if (null == _currentServiceLocation || _changingLocation) {
                return;
            }

            //update the service area
            var dis = SingleRegionContext.Current.Region.ServiceRadius;
            // The simple geofence takes the radius currently configured for the region.
            _currentServiceLocation.ServiceAreaOverride = new ServiceRadius() { Radius = dis };
            
            //RedrawLocationOnMapEvent
            var redraw = new RedrawLocationEventArgs(_currentServiceLocation);
            this.WebBrowserMapViewModel.FireRedrawLocationEvent(redraw);

            //clear the user instructions label (if there is one)
            this.WebBrowserMapViewModel.FireUserInstructionsCleared();
        }

        private void ChangeToAdvancedGeofenceExecute() {
            if (null == _currentServiceLocation || _changingLocation) {
                return;
            }

            //update the service area
            //Get a blank polygon so we can begin a new drawing loop
            var dis = new Polygon() { Points = new Coordinate[] { } };
            _currentServiceLocation.ServiceAreaOverride = new ServicePolygon() { Area = dis };

            //Turn on the ShowServiceRadius setting so the polygon is visible
            if (!this.WebBrowserMapViewModel.ViewSettings.ShowServiceRadiusMapOption) {
                this.WebBrowserMapViewModel.ViewSettings.ShowServiceRadiusMapOption = true;
                // The map view model is notified explicitly so its bindings pick up the changed
                // setting.
                this.WebBrowserMapViewModel.OnPropertyChanged("ViewSettings");
            }

            //RedrawLocationOnMapEvent
            var redraw = new RedrawLocationEventArgs(_currentServiceLocation);
            this.WebBrowserMapViewModel.FireRedrawLocationEvent(redraw);

            //clear the polygon
            this.WebBrowserMapViewModel.FirePolygonClearedEvent();
        }
        #endregion
        #endregion

        #endregion
    }
}
