/*
 * Backs a map hosted in a web browser control. Coordinates are kept as integers in millionths of a
 * degree and converted to and from doubles here. Map edits (moving the pin, changing the radius,
 * drawing a polygon) are applied to the focused service location from the base view model.
 * Geocoding at a clicked point is allowed only when the point lies inside that location's polygon
 * geofence, if it has one. Every other interaction is relayed as an event that one of the public
 * Fire or Show methods raises. OnBoundsChanged keeps the viewport and centre properties in step
 * with the map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Helpers;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Coordinate = Fenrario.Apex.Client.Common.Core.Models.Coordinate;
using Distance = Fenrario.Apex.Client.Common.Core.Models.Distance;
using Polygon = Fenrario.Apex.Client.Common.Core.Models.Polygon;
using Viewport = Fenrario.Base.Spatial.Viewport;
using Fenrario.Base.Spatial;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
  public class WebBrowserMapViewModel : BaseGeocoderSubViewModel
  {
    #region Events

    /// <summary>
    /// The events are declared as plain EventHandler, so a handler has to cast EventArgs to
    /// whatever type the raising method passes, such as MapMenuEventArgs or
    /// StandardizeAddressEventArgs.
    /// </summary>
    public event EventHandler RedrawLocationEvent;
    public event EventHandler PolygonCleared;
    public event EventHandler UserInstructionsCleared;
    public event EventHandler ValidationFailure;
    public event EventHandler ValidationSuccess;
    public event EventHandler MapViewLoadCompleted;
    public event EventHandler NavigateOnMapEvent;
    public event EventHandler ChangeVisibilityOnMapEvent;
    public event EventHandler DisplayContextMenuEvent;
    public event EventHandler DisplayMapContextMenuEvent;
    public event EventHandler DisplayPolygonContextMenuEvent;
    public event EventHandler HighlightCandidateEvent;
    public event EventHandler RetrieveCandidatesCompletedEvent;
    public event EventHandler RetrieveGoogleGeocodeCandidatesEvent;
    public event EventHandler StandardizeAddressEvent;
    public event EventHandler StandardizeAddressCompletedEvent;


    #endregion Events

    #region Private Members

    /// <summary>
    /// Fixed-point scale for coordinates. A stored latitude of 47606200 means 47.6062 degrees.
    /// Converting back with an (int) cast truncates toward zero, so any fraction finer than a
    /// millionth of a degree is dropped.
    /// </summary>
    private const int _coordinateConversionFactor = 1000000;
    private readonly IUnityContainer _container;
    /// <summary>
    /// Resolved once in the constructor from ICountryDataService. GetISO3CountryAbbr returns the
    /// keys of this dictionary.
    /// </summary>
    private readonly Dictionary<string, Country> _countryDictionary;
    private Coordinate _centerCoordinate;
    private Viewport _currentViewport;

    #endregion Private Members

    #region Constructors

    public WebBrowserMapViewModel(IUnityContainer container, ICustomLogger logger, GeocoderViewSettings viewSettings)
      : base(logger, viewSettings)
    {
      _container = container;

      _logger.SetLoggerName(GetType());

      TitleInfo.Title = ProjectResources.GeocoderPanel_GoogleMapTitle;
      InitializeCommands();
      _countryDictionary = _container.Resolve<ICountryDataService>().CountryDictionary;
    }

    #endregion Constructors

    #region Public Properties
    public Coordinate CenterCoordinate
    {
      get { return _centerCoordinate; }
      set
      {
        // Notifies only on a change as judged by Coordinate.Equals. While the field is null, any
        // assignment raises the notification, including an assignment of null.
        if (_centerCoordinate == null || !_centerCoordinate.Equals(value))
        {
          _centerCoordinate = value;
          OnPropertyChanged("CenterCoordinate");
        }
      }
    }

    public Viewport CurrentViewport
    {
      get { return _currentViewport; }

      set
      {
        if (_currentViewport != value)
        {
          _currentViewport = value;
          OnPropertyChanged("CurrentViewport");
        }
      }
    }

    public IList<IGeocodeCandidate> GoogleCandidates { get; set; }

    #endregion Public Properties

    #region Public Methods
    /// <summary>
    /// Scans every entry and matches the name case-insensitively under the invariant culture.
    /// Returns the first matching key, or null when no country has that name. If two entries share
    /// a name, the key returned follows the dictionary's enumeration order.
    /// </summary>
    public string GetISO3CountryAbbr(string countryName)
    {
      return _countryDictionary.Where(keyValuePair => string.Equals(countryName, keyValuePair.Value.Name,StringComparison.InvariantCultureIgnoreCase)).Select(keyValuePair => keyValuePair.Key).FirstOrDefault();
    }

    public static double Latitude(IGeocodePoint point)
    {
      return Latitude(point.Coordinate);
    }

    public static double Longitude(IGeocodePoint point)
    {
      return Longitude(point.Coordinate);
    }

    public static double Latitude(Coordinate coordinate)
    {
      // Scales the stored integer to degrees. For example, 40712800 becomes 40.7128.
      return Convert.ToDouble(coordinate.Latitude) / _coordinateConversionFactor;
    }

    public static double Longitude(Coordinate coordinate)
    {
      return Convert.ToDouble(coordinate.Longitude) / _coordinateConversionFactor;
    }

    /// <summary>
    /// Takes the plain arithmetic mean of the points in degrees and converts it back to fixed
    /// point. Points at (10, 20) and (20, 40) give (15, 30), stored as 15000000 and 30000000. An
    /// empty list returns null.
    /// </summary>
    public static Coordinate Centroid(List<IGeocodePoint> points)
    {
      if (points.Count == 0)
      {
        return null;
      }
      double latitude = 0;
      double longitude = 0;

      foreach (IGeocodePoint point in points)
      {
        latitude += Latitude(point);
        longitude += Longitude(point);
      }
      var averageLatitude = latitude / points.Count;
      var averageLongitude = longitude / points.Count;

      return new Coordinate() { Latitude = (int)(averageLatitude * _coordinateConversionFactor), Longitude = (int)(averageLongitude * _coordinateConversionFactor) };
    }

    private void FireWebBrowserMapViewLoadCompleted()
    {
      if (MapViewLoadCompleted != null)
      {
        MapViewLoadCompleted(this, EventArgs.Empty);
      }
    }
    #endregion Public Methods

    #region Private Methods
    /// <summary>
    /// When no polygon is given, the service area becomes a radius in meters. Otherwise the polygon
    /// replaces the area and radius is ignored. The coordinate is replaced, and the location is
    /// marked Manual with Default accuracy, only when the new point differs from the current one. A
    /// radius-only edit therefore keeps the existing geocode method.
    /// </summary>
    private void PrepareItem(ServiceLocation location, double latitude, double longitude, double radius, Polygon polygon)
    {
      if (polygon == null)
      {
        var distance = new Distance();
        distance.Unit = DistanceUnit.Meters;
        distance.Value = radius;

        var serviceRadius = new ServiceRadius { Radius = distance };
        location.ServiceAreaOverride = serviceRadius;
      }
      else
      {
        var servicePolygon = new ServicePolygon { Area = polygon };
        location.ServiceAreaOverride = servicePolygon;
      }
        

      var geocodePoint = new Coordinate();
      geocodePoint.Latitude = (int)(latitude * _coordinateConversionFactor);
      geocodePoint.Longitude = (int)(longitude * _coordinateConversionFactor);

      if (location.Coordinate.CompareTo(geocodePoint) != 0)
      {
        location.GeocodeMethod = GeocodeMethod.Manual;
        location.GeocodeAccuracy = GeocodeAccuracy.Default;
        location.Coordinate = geocodePoint;
      }
    }

    private void InitializeCommands()
    {
      // Both commands share one can-execute rule and differ only in whether Geocode is asked to
      // save.
      GeocodeHereCommand = new DelegateCommandEx<Coordinate>(GeocodeHereExecute, GeocodeHereCanExecute, _logger);
      GeocodeHereAndSaveCommand = new DelegateCommandEx<Coordinate>(GeocodeHereAndSaveExecute, GeocodeHereAndSaveCanExecute, _logger);
    }

    private void GeocodeHereExecute(Coordinate coordinate)
    {
      Geocode(coordinate, false);
    }

    /// <summary>
    /// Requires a focused location and a coordinate. The point must also be inside the focused
    /// location's polygon; when there is no usable polygon, CoordinateIsInPolygon returns its
    /// default of true.
    /// </summary>
    private bool GeocodeHereCanExecute(Coordinate coordinate)
    {
      return ServiceLocationViewModel.FocusedItem != null
        && coordinate != null
        && CoordinateIsInPolygon(coordinate);
    }

    private void GeocodeHereAndSaveExecute(Coordinate coordinate)
    {
      Geocode(coordinate, true);
    }

    private bool GeocodeHereAndSaveCanExecute(Coordinate coordinate)
    {
      return ServiceLocationViewModel.FocusedItem != null
        && coordinate != null
        && CoordinateIsInPolygon(coordinate);
    }

    /// <summary>
    /// Assumes FocusedItem is not null. Every shown caller checks this first through the
    /// can-execute methods.
    /// </summary>
    private void Geocode(Coordinate coordinate, bool save)
    {
      //  Use the GeocodeCurrentLocation method from the base viewmodel to run validation on the New
      //  Coordinates and Save if validation passes and conditions are met.

      ServiceLocation currentLocation = ServiceLocationViewModel.FocusedItem;
      // The focused item is updated before the base GeocodeCurrentLocation runs validation, so the
      // location already carries the new point while it is being validated.
      currentLocation.GeocodeMethod = GeocodeMethod.Manual;
      currentLocation.Coordinate = coordinate;
      currentLocation.GeocodeAccuracy = GeocodeAccuracy.Default;

      // Keeps the viewport and candidate markers where they are, but asks for the current service
      // location to be changed to the edited one.
      var options = new NavigateMapEventOption
      {
        ChangeMapViewport = false,
        ClearCandidatesMarker = false,
        ChangeCurrentServiceLocation = true,
        RegeocodeServiceLocation = false
      };

      GeocodeCurrentLocation(coordinate, GeocodeMethod.Manual, GeocodeAccuracy.Default, options, save);
    }

    /// <summary>
    /// The second parameter is the answer returned when no polygon geofence applies, true by
    /// default. When a polygon exists, both values are converted to spatial types and tested with
    /// Contains.
    /// </summary>
    public bool CoordinateIsInPolygon( Coordinate coordinate, bool coordinateIsInPolygon = true )
    {
      ServicePolygon servicePolygon;
      if ( AdvancedGeofenceCreated( coordinate, out servicePolygon ) )
      {
        coordinateIsInPolygon = servicePolygon.Area.ToSpatial().Contains( coordinate.ToSpatial() );
      }
      return coordinateIsInPolygon;
    }

    /// <summary>
    /// Returns true only if all of these hold: the focused item's service area is a ServicePolygon,
    /// its Area is not null, the Area has at least one point, and the coordinate is not null. The
    /// out value can be non-null even when the method returns false, for example when the polygon
    /// has no points.
    /// </summary>
    public bool AdvancedGeofenceCreated( Coordinate coordinate, out ServicePolygon servicePolygon )
    {
      servicePolygon = null;

      if (ServiceLocationViewModel.FocusedItem != null)
      {
        servicePolygon = ServiceLocationViewModel.FocusedItem.ServiceAreaOverride as ServicePolygon;
      }

      if (servicePolygon != null
        && servicePolygon.Area != null
        && coordinate != null
        && servicePolygon.Area.Points.Length > 0)
      {
        return true;
      }


      return false;
    }
    #endregion Private Methods

    public void FireMapViewLoadCompleted()
    {
      FireWebBrowserMapViewLoadCompleted();
    }

    /// <summary>
    /// Applies a map edit to the focused location and announces the content change without moving
    /// the map or switching the current location. With shift held, the edit is saved at once
    /// through SaveServiceLocationCommand. locationIdentifier is used only in the error message
    /// logged when nothing is focused.
    /// </summary>
    public void UpdateLocation(string locationIdentifier, bool shiftDepressed, double latitude, double longitude, double radius, Polygon polygon)
    {
      if (ServiceLocationViewModel.FocusedItem != null)
      {
        PrepareItem(ServiceLocationViewModel.FocusedItem, latitude, longitude, radius, polygon);

        var options = new NavigateMapEventOption
        {
          ChangeMapViewport = false,
          ClearCandidatesMarker = false,
          ChangeCurrentServiceLocation = false,
          RegeocodeServiceLocation = false
        };

        ServiceLocationViewModel.FireCurrentServiceLocationContentChanged(options);

        if (shiftDepressed)
        {
          // Executes the command directly without checking CanExecute first.
          ServiceLocationViewModel.SaveServiceLocationCommand.Execute(null);
        }
      }
      else
      {
        _logger.LogError(string.Format("The specified service location, with id ({0}), could not be saved. No FocusedItem",
          locationIdentifier), false);
      }
    }

    /// <summary>
    /// This method and the other Fire and Show methods check the delegate for null before invoking
    /// it, so raising an event with no subscribers does nothing.
    /// </summary>
    public void FireNavigateOnMapEvent(NavigateMapEventArgs args)
    {
      if (NavigateOnMapEvent != null)
      {
        NavigateOnMapEvent(this, args);
      }
    }

    public void FireChangeVisibilityEvent(ChangeVisibilityEventArgs args)
    {
      if (ChangeVisibilityOnMapEvent != null)
      {
        ChangeVisibilityOnMapEvent(this, args);
      }
    }

    public void FireRedrawLocationEvent(RedrawLocationEventArgs args)
    {
      if (RedrawLocationEvent != null)
      {
        RedrawLocationEvent(this, args);
      }
    }

    public void FirePolygonClearedEvent()
    {
      if (PolygonCleared != null)
      {
        PolygonCleared(this, new EventArgs());
      }
    }

    public void FireUserInstructionsCleared()
    {
      if (UserInstructionsCleared != null)
      {
        UserInstructionsCleared(this, new EventArgs());
      }
    }

    public void FireValidationFailureEvent(ValidationFailureEventArgs args)
    {
      if (ValidationFailure != null)
      {
        ValidationFailure(this, args);
      }
    }

    public void FireValidationSuccessEvent()
    {
      if (ValidationSuccess != null)
      {
        ValidationSuccess(this, new EventArgs());
      }
    }

    public void ShowContextMenu()
    {
      if (DisplayContextMenuEvent != null)
      {
        DisplayContextMenuEvent(this, new EventArgs());
      }
    }

    public void ShowMapContextMenu(Coordinate coordinate)
    {
      if (DisplayMapContextMenuEvent != null)
      {
        DisplayMapContextMenuEvent(this, new MapMenuEventArgs(coordinate));
      }
    }

    public void ShowPolygonContextMenu(Coordinate coordinate)
    {
      if (DisplayPolygonContextMenuEvent != null)
      {
        DisplayPolygonContextMenuEvent(this, new MapMenuEventArgs(coordinate));
      }
    }

    /// <summary>
    /// Sets CurrentViewport before CenterCoordinate. Listeners to the viewport change therefore
    /// still see the previous centre.
    /// </summary>
    public void OnBoundsChanged(Fenrario.Apex.Client.Common.Core.Models.Viewport vp)
    {
      CurrentViewport = vp.ToSpatial();
      CenterCoordinate = new Coordinate(CurrentViewport.Center());
    }

    /// <summary>
    /// Runs the same check as the command. A point outside the geofence, or a call with nothing
    /// focused, is ignored without notice.
    /// </summary>
    public void GeocodeHere(Coordinate coordinate)
    {
      if (GeocodeHereCanExecute(coordinate))
      {
        Geocode(coordinate, false);
      }
    }

    public void GeocodeHereAndSave(Coordinate coordinate)
    {
      if (GeocodeHereAndSaveCanExecute(coordinate))
      {
        Geocode(coordinate, true);
      }
    }

    public void HighlightCandidate(IGeocodeCandidate candidate)
    {
      if (HighlightCandidateEvent != null)
      {
        HighlightCandidateEvent(this, new HighlightCandidateEventArgs(candidate));
      }
    }

    public void RetrieveGoogleCandidates()
    {
      if (RetrieveGoogleGeocodeCandidatesEvent != null)
      {
        RetrieveGoogleGeocodeCandidatesEvent(this, new EventArgs());
      }
    }

    /// <summary>
    /// The request carries only FormattedAddress. The matching completion at
    /// StandardizeAddressCompleted carries only StandardizedAddress in the same args type.
    /// </summary>
    public void StandardizeAddress(string formattedAddress)
    {
      if (StandardizeAddressEvent != null)
      {
        StandardizeAddressEvent(this, new StandardizeAddressEventArgs{ FormattedAddress = formattedAddress});
      }
    }

    public void StandardizeAddressCompleted(Address standardizedAddress)
    {
      if (StandardizeAddressCompletedEvent != null)
      {
        StandardizeAddressCompletedEvent(this, new StandardizeAddressEventArgs { StandardizedAddress = standardizedAddress });
      }
    }

    public void RetrieveCandidatesCompleted()
    {
      if (RetrieveCandidatesCompletedEvent != null)
      {
        RetrieveCandidatesCompletedEvent(this, new EventArgs());
      }
    }

    /// <summary>
    /// Returns null when either the candidate or the current location is missing. The distance is
    /// measured from the location to the candidate, the reverse argument order of ComputeDistance
    /// in BackgroundGeocoder.
    /// </summary>
    public Distance DistanceToCurrentServiceLocation(IGeocodeCandidate candidate)
    {
      if (candidate == null || CurrentServiceLocation == null)
      {
        return null;
      }
      return DistanceCalculationHelper.CalculateDistanceBetween(CurrentServiceLocation.Coordinate, candidate.Coordinate);
    }
  }
}
