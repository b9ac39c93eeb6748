/*
 * Edits a location's geocode: its coordinate, the geocode accuracy, attention reason and method,
 * and a service area. The service area is either a radius around the coordinate (Simple geofence)
 * or a polygon (Advanced). Populate loads a Location and leaves every editor read-only, and
 * Prepare writes the state back into a Location. The commands open and close edit sessions for the
 * coordinate, radius and polygon, taking a snapshot at the start so Cancel can restore it. The
 * radius value and the map's ServiceRadius object are kept in step in both directions, and the
 * polygon is copied from the polygon edit view model through its change events.
 */
#region Using Directives

using Microsoft.Practices.Prism.Commands;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Base.Measurement;
using Fenrario.Base.Spatial;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using Polygon = Fenrario.Base.Spatial.Polygon;
using ServiceRadius = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models.ServiceRadius;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Besides the map state from MapViewModel, holds one shared coordinate that the marker, the
    /// radius circle and coordinate validation all read, plus three editing flags that Validate
    /// treats as open sessions blocking a save.
    /// </summary>
    public class GeocodeViewModel : MapViewModel, IGeocodeViewModel
    {
        #region Private Members

        private GeocodeAccuracy _geocodeAccuracy;
        private GeocodeAttentionReason _geocodeAttentionReason;
        private GeocodeMethod _geocodeMethod;
        private bool _coordinateEditingEnabled;
        private bool _radiusEditingEnabled;
        private bool _polygonEditingEnabled;
        /// <summary>
        /// Latitude and Longitude read and write through this object. OnMapMarkerLocationChanged
        /// replaces the reference, so later setter writes change whatever object was passed there.
        /// </summary>
        private Coordinate _coordinate;
        private ICustomLogger _logger;
        private IMappingService _mappingService;
        private UserSession _userSession;
        /// <summary>
        /// Rebuilt as a new object whenever the radius value, unit or center changes, because the
        /// MapServiceRadius setter detects changes by reference.
        /// </summary>
        private ServiceRadius _mapServiceRadius;
        private double _serviceRadiusValue;
        /// <summary>
        /// Has no setter; it is assigned only in Populate from the loaded item's radius unit, and
        /// Prepare writes it back unchanged.
        /// </summary>
        private DistanceUnit _serviceRadiusUnit;
        /// <summary>
        /// _currentLatitude, _currentLongitude and _currentServiceRadiusValue are snapshots taken
        /// when an edit command starts, and are restored by the matching cancel command.
        /// </summary>
        private double _currentLatitude;
        private double _currentLongitude;
        private double _currentServiceRadiusValue;
        private GeofenceType _selectedGeofenceType;
        private bool _inRadiusMode;
        private bool _showServiceRadius;
        private bool _showPolygon;
        private Polygon _polygon;
        /// <summary>
        /// Reference to the polygon as it was when EditPolygonCommand ran, restored by
        /// CancelPolygonCommand.
        /// </summary>
        private Polygon _currentPolygon;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// The polygon edit view model is injected and owned here for its events; its handlers copy
        /// the drawn polygon into this view model.
        /// </summary>
        public GeocodeViewModel(ICustomLogger logger, IUserMessageService userMessageService,
            IMappingService mappingService, UserSession userSession, MapPolygonEditViewModel polygonViewModel)
        {
            _logger = logger;
            _logger.SetLoggerName(GetType());
            _mappingService = mappingService;
            UserMessageService = userMessageService;
            Markers = new ObservableCollectionEx<MapPoint>();
            _userSession = userSession;
            PolygonEditViewModel = polygonViewModel;
            // With this flag true, PolygonEditViewModelOnValidationPolygonChanged closes the
            // polygon edit session as soon as a validation polygon arrives.
            PolygonEditViewModel.SetToReadOnlyOnDrawingComplete = true;
            PolygonEditViewModel.PolygonChanged += PolygonEditViewModelOnPolygonChanged;
            PolygonEditViewModel.ValidationPolygonChanged += PolygonEditViewModelOnValidationPolygonChanged;

            // Runs last because every command receives _logger, which must already be assigned.
            InitializeCommands();
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Raised after a successful geocode and after a manual coordinate is confirmed; Populate
        /// and the cancel commands do not raise it.
        /// </summary>
        public event EventHandler GeocodeChanged;

        /// <summary>
        /// Gets the accuracy of the geocoded address.
        /// </summary>
        /// <value>The accuracy of the geocoded address.</value>
        public GeocodeAccuracy GeocodeAccuracy
        {
            get
            {
                return _geocodeAccuracy;
            }
            set
            {
                // Like the other simple setters here, only a real change stores the value and
                // raises PropertyChanged, so reassigning the same enum value is silent.
                if (GeocodeAccuracy != value)
                {
                    _geocodeAccuracy = value;
                    OnPropertyChanged("GeocodeAccuracy");
                }
            }
        }

        /// <summary>
        /// Gets the attention reason of the geocoded address.
        /// </summary>
        /// <value>The attention reason of the geocoded address.</value>
        public GeocodeAttentionReason GeocodeAttentionReason
        {
            get
            {
                return _geocodeAttentionReason;
            }
            set
            {
                if (GeocodeAttentionReason != value)
                {
                    _geocodeAttentionReason = value;
                    OnPropertyChanged("GeocodeAttentionReason");
                }
            }
        }

        /// <summary>
        /// Gets the method of the geocoded address.
        /// </summary>
        /// <value>The method of the geocoded address.</value>
        public GeocodeMethod GeocodeMethod
        {
            get
            {
                return _geocodeMethod;
            }
            set
            {
                if (GeocodeMethod != value)
                {
                    _geocodeMethod = value;
                    OnPropertyChanged("GeocodeMethod");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the coordinate can be editable.
        /// </summary> Edit coordinates of new customer on the map or change the latitude and longitude
        /// <value> true if latitude and longitude are editable; otherwise false.</value>
        public bool CoordinateEditingEnabled
        {
            get
            {
                return _coordinateEditingEnabled;
            }

            set
            {
                if (CoordinateEditingEnabled != value)
                {
                    _coordinateEditingEnabled = value;
                    OnPropertyChanged("CoordinateEditingEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the service radius is editable.
        /// </summary> Edit the size of service radius of new customer on the map or change the size of service radius value
        /// <value> true if service radius is editable; otherwise false.</value>
        public bool RadiusEditingEnabled
        {
            get
            {
                return _radiusEditingEnabled;
            }

            set
            {
                if (_radiusEditingEnabled != value)
                {
                    _radiusEditingEnabled = value;
                    OnPropertyChanged("RadiusEditingEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the polygon is editable.
        /// </summary> Edit the polygon shape of new customer on the map.
        /// <value> true if polygon is editable; otherwise false.</value>
        public bool PolygonEditingEnabled
        {
            get
            {
                return _polygonEditingEnabled;
            }

            set
            {
                if (_polygonEditingEnabled != value)
                {
                    _polygonEditingEnabled = value;
                    OnPropertyChanged("PolygonEditingEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets the latitude of the target coordinate.
        /// </summary>
        /// <value>The latitude of the target coordinate.</value>
        public double Latitude
        {
            get
            {
                return _coordinate.LatitudeAsDouble;
            }
            set
            {
                // Doubles are compared exactly. The setter writes into _coordinate in place and
                // does not move the marker; callers follow up with OnMapMarkerLocationChanged.
                if (Latitude != value)
                {
                    _coordinate.LatitudeAsDouble = value;

                    // Rebuilds the circle at the new center so it follows the coordinate. The
                    // field is written directly, so UpdateServiceRadiusValue is not triggered.
                    _mapServiceRadius = new ServiceRadius(ServiceRadiusValue,
                        _serviceRadiusUnit, _coordinate);

                    OnPropertyChanged("MapServiceRadius");
                    OnPropertyChanged("Latitude", false, true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the longitude of the target coordinate.
        /// </summary>
        /// <value>The longitude of the target coordinate.</value>
        public double Longitude
        {
            get
            {
                return _coordinate.LongitudeAsDouble;
            }
            set
            {
                if (Longitude != value)
                {
                    _coordinate.LongitudeAsDouble = value;

                    // Same rebuild as in Latitude: the circle keeps its value and unit and moves
                    // to the new center.
                    _mapServiceRadius = new ServiceRadius(ServiceRadiusValue,
                        _serviceRadiusUnit, _coordinate);
                    OnPropertyChanged("MapServiceRadius");
                    OnPropertyChanged("Longitude", false, true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the service radius.
        /// </summary>
        /// <value>The service radius value.</value>
        public double ServiceRadiusValue
        {
            get
            {
                return _serviceRadiusValue;
            }
            set
            {
                // Changing the value rebuilds the circle through UpdateMapServiceRadius, which
                // writes the backing field and not MapServiceRadius, so the two properties do not
                // call each other in a loop. For example, 5 with a mile unit becomes a new
                // ServiceRadius(5, miles, _coordinate).
                if (_serviceRadiusValue != value)
                {
                    _serviceRadiusValue = value;
                    UpdateMapServiceRadius();

                    OnPropertyChanged("ServiceRadiusValue");
                }
            }
        }

        /// <summary>
        /// Gets the localized version of the service radius unit.
        /// </summary>
        /// <value>The localized service radius unit.</value>
        public string ServiceRadiusLocalizedUnit
        {
            get
            {
                return _serviceRadiusUnit.ToLocalizedString();
            }
        }

        /// <summary>
        /// Gets or sets the service radius.
        /// </summary>
        /// <value>The service radius.</value>
        public ServiceRadius MapServiceRadius
        {
            get
            {
                return _mapServiceRadius;
            }
            set
            {
                // A new object with equal values still counts as a change. When the map hands back
                // a resized radius, its value is copied into ServiceRadiusValue's backing field
                // without rebuilding the circle.
                if (ReferenceEquals(_mapServiceRadius, value) == false)
                {
                    _mapServiceRadius = value;

                    UpdateServiceRadiusValue();

                    OnPropertyChanged("MapServiceRadius");
                }
            }
        }

        /// <summary>
        /// Gets or sets the service geofence type.
        /// </summary>
        /// <value>The selected geofence type.</value>
        public GeofenceType SelectedGeofenceType
        {
            get
            {
                return _selectedGeofenceType;
            }
            set
            {
                // Switching type discards the shown shape. Setting Polygon to null also clears the
                // polygon edit view model through Populate(null), and then an edit session opens
                // for the new type.
                if (_selectedGeofenceType != value)
                {
                    _selectedGeofenceType = value;

                    // Only Simple counts as radius mode; every other geofence type is handled as a
                    // polygon.
                    InRadiusMode = (value == GeofenceType.Simple);

                    ShowServiceRadius = false;
                    ShowPolygon = false;
                    Polygon = null;
                    if (InRadiusMode)
                    {
                        PolygonEditViewModel.Mode = PolygonEditMode.ReadOnly;
                        PolygonEditingEnabled = false;
                        RadiusEditingEnabled = true;
                    }
                    else
                    {
                        RadiusEditingEnabled = false;
                        PolygonEditingEnabled = true;
                        // If entering Drawing mode throws, the error is only logged.
                        // PolygonEditingEnabled stays true, so Validate keeps reporting an open
                        // polygon edit.
                        try
                        {
                            PolygonEditViewModel.Mode = PolygonEditMode.Drawing;
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex.Message);
                        }
                    }

                    OnPropertyChanged("SelectedGeofenceType");
                }
            }
        }

        /// <summary>
        /// Gets or sets if is on Radius mode.
        /// </summary>
        /// <value>The InRadiusMode.</value>
        public bool InRadiusMode
        {
            get
            {
                return _inRadiusMode;
            }
            set
            {
                if (_inRadiusMode != value)
                {
                    _inRadiusMode = value;
                    OnPropertyChanged("InRadiusMode");
                }
            }
        }

        /// <summary>
        /// Gets or sets if show the service radius or not.
        /// </summary>
        /// <value>The ShowServiceRadius.</value>
        public bool ShowServiceRadius
        {
            get
            {
                return _showServiceRadius;
            }
            set
            {
                if (_showServiceRadius != value)
                {
                    _showServiceRadius = value;
                    OnPropertyChanged("ShowServiceRadius");
                }
            }
        }

        /// <summary>
        /// Gets or sets if show the polygon or not.
        /// </summary>
        /// <value>The ShowPolygon.</value>
        public bool ShowPolygon
        {
            get
            {
                return _showPolygon;
            }

            set
            {
                if (_showPolygon != value)
                {
                    _showPolygon = value;
                    OnPropertyChanged("ShowPolygon");
                }
            }
        }

        /// <summary>
        /// Gets or sets the map's polygon edit view model.
        /// </summary>
        /// <value>The polygon edit view model.</value>
        public MapPolygonEditViewModel PolygonEditViewModel { get; set; }

        /// <summary>
        /// Gets or sets the polygon.
        /// </summary>
        /// <value>The polygon.</value>
        public Polygon Polygon
        {
            get
            {
                return _polygon;
            }
            set
            {
                // A reference comparison decides whether PropertyChanged fires.
                if (ReferenceEquals(_polygon, value) == false)
                {
                    _polygon = value;
                    OnPropertyChanged("Polygon");
                }
                // Runs even when the reference is unchanged, so assigning the same polygon again
                // still pushes it into the edit view model, as CancelPolygonCommandExecute relies
                // on.
                PolygonEditViewModel.Populate(value);
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Populates the specified item after loaded it from the database
        /// </summary>
        /// <param name="item">The item to populate from</param>
        /// <param name="editState">The edit state</param>
        public void Populate(Location item, EntityEditState editState)
        {
            // Mutates the caller's item: a missing coordinate is replaced with a new empty one
            // before its components are read.
            if (item.Coordinate == null)
            {
                item.Coordinate = new Common.Core.Models.Coordinate();
            }

            // Copies the components into the existing _coordinate instead of replacing it, so
            // these raw writes bypass the setters. That is why Latitude and Longitude are
            // announced by hand and the circle is rebuilt later in the radius branch.
            _coordinate.Latitude = item.Coordinate.Latitude;
            _coordinate.Longitude = item.Coordinate.Longitude;
            OnPropertyChanged("Latitude");
            OnPropertyChanged("Longitude");

            // A new entity always starts as not geocoded, whatever geocode values the item
            // carries.
            if (editState == EntityEditState.New)
            {
                GeocodeAccuracy = GeocodeAccuracy.Unknown;
                GeocodeAttentionReason = GeocodeAttentionReason.NotGeocoded;
                GeocodeMethod = GeocodeMethod.Unknown;
            }
            else
            {
                GeocodeAccuracy = item.GeocodeAccuracy;
                GeocodeAttentionReason = item.GeocodeAttentionReason;
                GeocodeMethod = item.GeocodeMethod;
            }

            Markers.Clear();
            // A zero on either axis counts as no coordinate; for example, latitude 0 and longitude
            // 12 leave Markers empty.
            if (Latitude != 0 && Longitude != 0)
            {
                var point = new MapPoint(_coordinate);
                Markers.Add(point);
            }

            // Only a ServicePolygon override selects Advanced. Any other override, including null,
            // falls to Simple and uses item.ServiceRadius.
            var servicePolygon = item.ServiceAreaOverride as ServicePolygon;
            if (servicePolygon != null)
            {
                // The setter acts only on a real change, and then it opens an edit session and
                // nulls Polygon. The lines below and the flag resets further down undo those side
                // effects so the loaded state is shown read-only.
                SelectedGeofenceType = GeofenceType.Advanced;

                InRadiusMode = false;
                ShowServiceRadius = false;
                ShowPolygon = true;

                // A polygon with no Area or no Points loads as no polygon, which
                // ValidateCoordinate later rejects in polygon mode.
                if (servicePolygon.Area != null && servicePolygon.Area.Points != null)
                {
                    Polygon = servicePolygon.Area.ToSpatial();
                }
                else
                {
                    Polygon = null;
                }
            }
            else
            {
                SelectedGeofenceType = GeofenceType.Simple;

                InRadiusMode = true;
                ShowServiceRadius = true;
                ShowPolygon = false;

                // The unit is assigned before the value so the rebuilt circle uses the loaded
                // unit.
                _serviceRadiusUnit = item.ServiceRadius.Unit;

                // When the value is unchanged, the ServiceRadiusValue setter would do nothing, so
                // the circle is rebuilt directly to pick up the new unit and center.
                if (ServiceRadiusValue == item.ServiceRadius.Value)
                {
                    UpdateMapServiceRadius();
                }
                else
                {
                    ServiceRadiusValue = item.ServiceRadius.Value;
                }
            }

            // A freshly loaded location always starts with every edit session closed, which
            // Validate needs in order to pass.
            CoordinateEditingEnabled = false;
            RadiusEditingEnabled = false;
            PolygonEditingEnabled = false;

            PolygonEditViewModel.Mode = PolygonEditMode.ReadOnly;

            // Reset after all the property assignments above, so loading never leaves the view
            // dirty.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares the specified item to be saved to the database.
        /// </summary>
        /// <param name="item">The item to populate into.</param>
        public void Prepare(Location item)
        {
            // Like Populate, this creates a coordinate on the item when it has none, before
            // writing into it.
            if (item.Coordinate == null)
            {
                item.Coordinate = new Common.Core.Models.Coordinate();
            }

            item.Coordinate.Latitude = _coordinate.Latitude;
            item.Coordinate.Longitude = _coordinate.Longitude;
            item.GeocodeAccuracy = GeocodeAccuracy;
            item.GeocodeAttentionReason = GeocodeAttentionReason;
            item.GeocodeMethod = GeocodeMethod;
            // Radius mode writes the radius and clears any polygon override. Polygon mode writes
            // the override and leaves item.ServiceRadius as it was.
            if (InRadiusMode)
            {
                item.ServiceRadius = new Common.Core.Models.Distance { Unit = _serviceRadiusUnit, Value = ServiceRadiusValue };
                item.ServiceAreaOverride = null;
            }
            else
            {
                // Wraps the confirmed Polygon, set by Populate or UpdatePolygon, and not the
                // polygon currently being edited.
                item.ServiceAreaOverride = new ServicePolygon { Area = new Fenrario.Apex.Client.Common.Core.Models.Polygon(Polygon) };
            }

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates the bound values.
        /// </summary>
        /// <returns>The resulting validation.</returns>
        public override ValidationResult Validate()
        {
            // Checks run in a fixed order and the first failure is returned: coordinate, radius
            // value in radius mode, open edit sessions, then polygon shape. In polygon mode, a
            // missing polygon is reported as a coordinate outside the polygon.
            ValidationResult result = ValidateCoordinate();

            if (!result.IsValid)
            {
                return result;
            }

            if (InRadiusMode)
            {
                // Validate the value.
                result = Location.ServiceRadiusValueValidator.Validate(ServiceRadiusValue, System.Globalization.CultureInfo.CurrentUICulture);

                if (!result.IsValid)
                {
                    return result;
                }
            }

            // Any open edit session blocks a save until it is confirmed or cancelled. The
            // coordinate session is reported first, then the radius, then the polygon.
            if (CoordinateEditingEnabled)
            {
                return new ValidationResult(false, ProjectResources.EditCoordinateError);
            }

            if (RadiusEditingEnabled)
            {
                return new ValidationResult(false, ProjectResources.EditServiceRadiusError);
            }

            if (PolygonEditingEnabled)
            {
                return new ValidationResult(false, ProjectResources.EditPolygonError);
            }

            if (!InRadiusMode)
            {
                // Reads the edit view model's polygon, not this view model's Polygon, and requires
                // it to pass IsSimple.
                if (PolygonEditViewModel.Polygon == null || PolygonEditViewModel.Polygon.IsSimple() == false)
                {
                    return new ValidationResult(false, ProjectResources.PolygonAreaNotValidError);
                }
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Each command is built in InitializeCommands; its handler ties it to the fields and flags
        /// above.
        /// </summary>
        public ICommand GeocodeLocationCommand { get; private set; }
        public ICommand ModifyCoordinateCommand { get; private set;}
        public ICommand CancelModifyCoordinateCommand { get; private set; }
        public ICommand EditGeocodeCommand { get; private set; }
        public ICommand ConfirmRadiusCommand { get; private set; }
        public ICommand CancelRadiusCommand { get; private set; }
        public ICommand EditRadiusCommand { get; private set; }
        public ICommand EditPolygonCommand { get; private set; }
        public ICommand ConfirmPolygonCommand { get; private set; }
        public ICommand CancelPolygonCommand { get; private set; }
        public ICommand ClearPolygonCommand { get; private set; }

        /// <summary>
        /// Gets or sets whether the current user has save permission.
        /// true if the current user has save permission; otherwise false.
        /// </summary>
        public bool HasSavePermission { get; set; }

        /// <summary>
        /// Holds at most one marker: OnMapMarkerLocationChanged and Populate clear it before adding
        /// the single point.
        /// </summary>
        public ObservableCollectionEx<MapPoint> Markers { get; set; }
        public IUserMessageService UserMessageService { get; set; }

        /// <summary>
        /// This function is called when the marker changed on the map or the Latitude/Longitude value updated.
        /// </summary>
        /// <param name="coordinate">The latitude and longitude for the center of location.</param>
        public void OnMapMarkerLocationChanged(Coordinate coordinate)
        {
            if (Markers == null)
            {
                return;
            }

            if (coordinate.Latitude != 0 && coordinate.Longitude != 0)
            {
                // Adopts the given object as the shared coordinate and rebuilds the circle around
                // it. The map is notified of the circle only in radius mode, though the field is
                // refreshed either way.
                _coordinate = coordinate;
                _mapServiceRadius = new ServiceRadius(ServiceRadiusValue, _serviceRadiusUnit, _coordinate);
                if (InRadiusMode)
                {
                    OnPropertyChanged("MapServiceRadius");
                }

                OnPropertyChanged("Latitude", false, false);
                OnPropertyChanged("Longitude", false, false);
                Markers.Clear();
                var point = new MapPoint(coordinate);
                Markers.Add(point);
            }
            else
            {
                if (Markers.Count > 0)
                {
                    Markers.Remove(Markers[0]);
                }
            }
        }

        #endregion Public Methods

        #region Priviate Methods

        private void FireGeocodeChanged()
        {
            // Checks for null so raising the event with no subscribers does nothing.
            if (GeocodeChanged != null)
            {
                GeocodeChanged(this, EventArgs.Empty);
            }
        }

        private void InitializeCommands()
        {
            // Its parameter is the owning view model, which is read by reflection in
            // GeocodeLocationExecute. The cancel, clear and geocode commands have no can-execute
            // check.
            GeocodeLocationCommand = new DelegateCommandEx<object>(GeocodeLocationExecute, _logger);
            ModifyCoordinateCommand = new DelegateCommandEx(ModifyCoordinateExecute, CanModifyCoordinateExecute, _logger);
            EditGeocodeCommand = new DelegateCommandEx(EditGeocodeInformationExecute, CanEditGeocodeInformationExecute, _logger);
            CancelModifyCoordinateCommand = new DelegateCommandEx(CancelModifyCoordinateExecute, _logger);

            ConfirmRadiusCommand = new DelegateCommandEx(ConfirmRadiusCommandExecute, ConfirmRadiusCommandCanExecute, _logger);
            CancelRadiusCommand = new DelegateCommandEx(CancelRadiusCommandExecute, _logger);
            EditRadiusCommand = new DelegateCommandEx(EditRadiusCommandExecute, EditRadiusCommandCanExecute, _logger);

            EditPolygonCommand = new DelegateCommandEx(EditPolygonCommandExecute, EditPolygonCommandCanExecute, _logger);
            ConfirmPolygonCommand = new DelegateCommandEx(ConfirmPolygonCommandExecute, ConfirmPolygonCommandCanExecute, _logger);
            ClearPolygonCommand = new DelegateCommandEx(ClearPolygonCommandExecute, _logger);
            CancelPolygonCommand = new DelegateCommandEx(CancelPolygonCommandExecute, _logger);
        }

        /// <summary>
        /// Keeps the edited value, because ServiceRadiusValue already updated the circle while
        /// typing, and shows the circle again.
        /// </summary>
        private void ConfirmRadiusCommandExecute(object obj)
        {
            RadiusEditingEnabled = false;
            ShowServiceRadius = true;
        }

        private bool ConfirmRadiusCommandCanExecute(object obj)
        {
            // The radius can be confirmed only while the value passes the same validator Validate
            // uses.
            return Location.ServiceRadiusValueValidator.Validate(ServiceRadiusValue, System.Globalization.CultureInfo.CurrentUICulture).IsValid;
        }

        private void CancelRadiusCommandExecute(object obj)
        {
            RadiusEditingEnabled = false;
            // Restoring the snapshot through the setter also rebuilds the circle at the old size.
            ServiceRadiusValue = _currentServiceRadiusValue;
            ShowServiceRadius = true;
        }

        private void EditRadiusCommandExecute(object obj)
        {
            // The snapshot is taken before the session opens; the circle stays hidden until it is
            // confirmed or cancelled.
            _currentServiceRadiusValue = ServiceRadiusValue;

            ShowServiceRadius = false;
            RadiusEditingEnabled = true;
        }

        private bool EditRadiusCommandCanExecute(object obj)
        {
            // Needs save permission and is blocked while the coordinate is being edited.
            return (HasSavePermission && !CoordinateEditingEnabled);
        }

        private void ConfirmPolygonCommandExecute(object obj)
        {
            PolygonEditingEnabled = false;
            ShowPolygon = true;
            // The mode is set to ReadOnly before UpdatePolygon copies the edit view model's
            // polygon.
            PolygonEditViewModel.Mode = PolygonEditMode.ReadOnly;
            UpdatePolygon();
        }

        private bool ConfirmPolygonCommandCanExecute(object obj)
        {
            // Always allows confirming; Validate checks the polygon shape at save time instead.
            return true;
        }

        private void EditPolygonCommandExecute(object obj)
        {
            _currentPolygon = Polygon;
            PolygonEditingEnabled = true;
            ShowPolygon = false;
            // An existing polygon opens in Editing mode and a missing one in Drawing mode, so the
            // user draws a new shape.
            PolygonEditViewModel.Mode = Polygon != null ? PolygonEditMode.Editing : PolygonEditMode.Drawing;
        }

        private bool EditPolygonCommandCanExecute(object obj)
        {
            return true;
        }

        private void CancelPolygonCommandExecute(object obj)
        {
            PolygonEditingEnabled = false;
            ShowPolygon = true;
            // Assigning the snapshot through the setter pushes it back into the edit view model,
            // even when the reference is unchanged.
            Polygon = _currentPolygon;
            PolygonEditViewModel.Mode = PolygonEditMode.ReadOnly;
        }

        private void ClearPolygonCommandExecute(object obj)
        {
        }

        /// <summary>
        /// Sets the current geocode information to manual.
        /// </summary>
        /// <param name="obj">The view.</param>
        private void ModifyCoordinateExecute(object obj)
        {
            // Confirming a hand-placed coordinate marks the geocode as manually corrected with
            // unknown accuracy and no attention reason, then moves the marker and raises
            // GeocodeChanged.
            GeocodeAccuracy = GeocodeAccuracy.Unknown;
            GeocodeAttentionReason = GeocodeAttentionReason.None;
            GeocodeMethod = GeocodeMethod.ManuallyCorrected;
            CoordinateEditingEnabled = false;
            OnMapMarkerLocationChanged(_coordinate);
            FireGeocodeChanged();
        }

        /// <summary>
        /// Determines whether the coordinates can be modified.
        /// </summary>
        /// <param name="obj">The view.</param>
        /// <returns>true if the coordinates can be modified; otherwise false.</returns>
        private bool CanModifyCoordinateExecute(object obj)
        {
            // In polygon mode the coordinate must also lie inside the confirmed polygon before it
            // can be confirmed.
            return ValidateCoordinate().IsValid;
        }

        /// <summary>
        /// Cancels the modifying coordinate information.
        /// </summary>
        /// <param name="obj">The view.</param>
        private void CancelModifyCoordinateExecute(object obj)
        {
            CoordinateEditingEnabled = false;
            // Each setter rebuilds the circle; the marker is moved once the restore is done.
            Latitude = _currentLatitude;
            Longitude = _currentLongitude;
            OnMapMarkerLocationChanged(_coordinate);
        }

        /// <summary>
        /// Determines whether the geocode information can be edited.
        /// </summary>
        /// <param name="obj">The view.</param>
        /// <returns>true if the information can be edited; otherwise false.</returns>
        private bool CanEditGeocodeInformationExecute(object obj)
        {
            // Blocked while a radius or polygon edit is open, as well as without save permission.
            return (HasSavePermission && !RadiusEditingEnabled && !PolygonEditingEnabled);
        }

        /// <summary>
        /// Starts editing the geocode information.
        /// </summary>
        /// <param name="obj">The view.</param>
        private void EditGeocodeInformationExecute(object obj)
        {
            // The snapshot is taken here so CancelModifyCoordinateExecute can restore it.
            _currentLatitude = Latitude;
            _currentLongitude = Longitude;

            CoordinateEditingEnabled = true;
        }

        /// <summary>
        /// Vaidates the coordinates.
        /// </summary>
        /// <returns>The resulting validation.</returns>
        private ValidationResult ValidateCoordinate()
        {
            // Containment is checked against the confirmed Polygon, and a null polygon fails.
            // Range checks follow, latitude before longitude, in the current UI culture.
            if (!InRadiusMode)
            {
                if (Polygon == null || !Polygon.Contains(_coordinate))
                {
                    return new ValidationResult(false, ProjectResources.CoordinateMustBeWithinPolygonError);
                }
            }

            ValidationResult result = Location.CoordinateLatitudeValidator.Validate(Latitude, System.Globalization.CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            result = Location.CoordinateLongitudeValidator.Validate(Longitude, System.Globalization.CultureInfo.CurrentUICulture);

            return result;
        }

        private object GetObjField(object obj, string propertyName)
        {
            // Reads a public instance property by name through reflection; the caller casts the
            // result to the type it expects.
            return obj.GetType().GetProperty(propertyName).GetValue(obj, null);
        }

        /// <summary>
        /// Geocodes the location of the customer.
        /// </summary>
        /// <param name="obj">The view model object.</param>
        private void GeocodeLocationExecute(object obj)
        {
            // A null command parameter does nothing. Otherwise the parameter must expose
            // AddressViewModel and Description properties.
            if (obj != null)
            {
                IAddressViewModel viewModels = (IAddressViewModel)GetObjField(obj, "AddressViewModel");

                // Asks for all properties on arc, point-of-interest and point-address candidates.
                GeocodeOptions options = new GeocodeOptions
                {
                    NetworkArcCandidatePropertyInclusionMode = PropertyInclusionMode.AllProperties,
                    NetworkPOICandidatePropertyInclusionMode = PropertyInclusionMode.AllProperties,
                    NetworkPointAddressCandidatePropertyInclusionMode = PropertyInclusionMode.AllProperties
                };

                Address adr = new Address()
                {
                    AddressLine1 = viewModels.AddressLine1,
                    AddressLine2 = viewModels.AddressLine2,
                    CrossStreet = viewModels.CrossStreet,
                };

                Locality locality = new Locality()
                {
                    AdminDivision1 = viewModels.LocalityViewModel.AdminDivision1,
                    AdminDivision2 = viewModels.LocalityViewModel.AdminDivision2,
                    AdminDivision3 = viewModels.LocalityViewModel.AdminDivision3,
                    AdminDivision4 = viewModels.LocalityViewModel.AdminDivision4,
                    AdminDivision5 = viewModels.LocalityViewModel.AdminDivision5,
                    CountryISO3Abbr = viewModels.LocalityViewModel.CountryISO3Abbr,
                    PostalCode = viewModels.LocalityViewModel.PostalCode
                };

                adr.Locality = locality;

                var criteria = new GeocodeCriteria
                {
                    NamedPlaces = new[]
                    {
                        new NamedPlace
                        {
                            PlaceAddress = adr,
                            PlaceName = (string)GetObjField(obj, "Description")
                        }
                    }
                };

                // Sends the single named place in the current region, with the user session's Guid
                // as the session header.
                GeocodeRequest request = new GeocodeRequest
                {
                    regionContext = SingleRegionContext.Current,
                    criteria = criteria,
                    options = options,
                    SessionHeader = new SessionHeader
                    {
                        SessionGuid = _userSession.Guid
                    }
                };

                // The call is synchronous. UpdateGeocodeInformation runs inside the try, so its
                // exceptions are also logged and shown as a geocoding error, and IsBusy is cleared
                // on both paths.
                try
                {
                    IsBusy = true;
                    GeocodeResponse response = _mappingService.Geocode(request);
                    IsBusy = false;
                    UpdateGeocodeInformation(response);
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    _logger.LogError(ex.Message);
                    UserMessageService.ShowErrorMessage(ProjectResources.GeocodingError);
                }
            }
        }

        /// <summary>
        /// Updates the geocode information from the specified response.
        /// </summary>
        /// <param name="response">The geocode response.</param>
        private void UpdateGeocodeInformation(GeocodeResponse response)
        {
            // Uses only the first result set and its first candidate. An empty result set leaves
            // every value unchanged and raises no event.
            var geocodeResult = response.GeocodeResult;
            if (geocodeResult.Any())
            {
                var result = geocodeResult.First();
                var results = result.Results;

                if (results.Any())
                {
                    Coordinate coordinate = results.First().Coordinate.ToSpatial();
                    // The setters write the candidate's components into the existing _coordinate,
                    // then the marker moves. A candidate with a zero on either axis removes the
                    // marker instead.
                    Latitude = coordinate.LatitudeAsDouble;
                    Longitude = coordinate.LongitudeAsDouble;
                    OnMapMarkerLocationChanged(_coordinate);

                    GeocodeAccuracy = results.First().Quality;
                    GeocodeAttentionReason = result.AttentionReason;
                    // A service geocode always records this method value, whatever the candidate's
                    // quality.
                    GeocodeMethod = GeocodeMethod.FenrarioAnywherePreprocessing;

                    FireGeocodeChanged();
                }
                else
                {
                    // When there is no candidate, the coordinate is kept but accuracy and method
                    // are reset, the service's attention reason is recorded, and GeocodeChanged is
                    // not raised.
                    GeocodeAccuracy = GeocodeAccuracy.Unknown;
                    GeocodeMethod = GeocodeMethod.Unknown;
                    GeocodeAttentionReason = result.AttentionReason;
                }
            }
        }

        /// <summary>
        /// Updates the map service radius when the radius value updated.
        /// </summary>
        private void UpdateMapServiceRadius()
        {
            // Always creates a new object so the map sees a new reference; the MapServiceRadius
            // setter is bypassed, so ServiceRadiusValue is not written back.
            _mapServiceRadius = new ServiceRadius(_serviceRadiusValue, _serviceRadiusUnit, _coordinate);
            OnPropertyChanged("MapServiceRadius");
        }

        /// <summary>
        /// Updates the service radius value when the map service radius updated.
        /// </summary>
        private void UpdateServiceRadiusValue()
        {
            // Takes the value from the object the map assigned, ignoring its unit;
            // _serviceRadiusUnit keeps the unit loaded by Populate.
            _serviceRadiusValue = MapServiceRadius.Radius.Value;
            OnPropertyChanged("ServiceRadiusValue");
        }

        /// <summary>
        /// Updates the service polygon.
        /// </summary>
        private void UpdatePolygon()
        {
            // Writes the field directly so the Polygon setter's Populate call does not push the
            // polygon back into the view model it came from.
            _polygon = PolygonEditViewModel.Polygon;
            OnPropertyChanged("Polygon");
        }

        /// <summary>
        /// Handles when the polygon has changed.
        /// </summary>
        private void PolygonEditViewModelOnPolygonChanged()
        {
            // Changes made while drawing or editing are ignored; they are copied in by
            // ConfirmPolygonCommandExecute or by the validation-polygon handler.
            if (PolygonEditViewModel.Mode == PolygonEditMode.ReadOnly)
            {
                PolygonEditingEnabled = false;
                ShowPolygon = true;
                UpdatePolygon();
            }
        }

        private void PolygonEditViewModelOnValidationPolygonChanged()
        {
            // The constructor sets this flag to true, so a completed validation polygon closes the
            // edit session. The polygon is copied either way.
            if (PolygonEditViewModel.SetToReadOnlyOnDrawingComplete)
            {
                PolygonEditingEnabled = false;
                ShowPolygon = true;
            }
            UpdatePolygon();
        }
        #endregion Priviate Methods
    }


}
