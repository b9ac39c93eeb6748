/*
 * Hosts a map page in an embedded browser and connects its script to the WPF geocoder view model.
 * Script calls JavaScript extension functions registered on the WebView, and each handler reads
 * positional arguments from JSExtInvokeArgs. A handler either forwards the values to the view
 * model bound as DataContext or sets ReturnValue to send a value back to the script. Geocoding
 * results arrive as arrays of JSObject and are parsed into IGeocodeCandidate objects with address,
 * coordinate and quality fields. Coordinates are moved between the page and the view model as
 * integer micro-degrees.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EO.WebBrowser;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    public class WebBrowserMapControl : WebBrowserControl
    {
        /// <summary>
        /// Resolved only outside design mode, so in the designer these three fields stay null.
        /// </summary>
        private readonly IUserMessageService _userMessages;
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Scales degrees to integer micro-degrees, for example 47.6062 * 1000000 = 47606200; the
        /// int cast truncates toward zero, and ±180 degrees (±180000000) fits within Int32.
        /// </summary>
        private const Int32 _coordinateConversionFactor = 1000000;
        public WebBrowserMapControl()
        {
            // The designer has no service locator set up, so resolving services there is skipped.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _userMessages = _container.Resolve<IUserMessageService>();
                _logger = _container.Resolve<ICustomLogger>();
                _logger.SetLoggerName(GetType());
            }

            // LogDebugMessage is available to the page from construction, before loading ends; the
            // other handlers are registered in WebViewOnLoadCompleted.
            WebView.RegisterJSExtensionFunction("LogDebugMessage", LogDebugMessage);

            WebView.LoadCompleted += WebViewOnLoadCompleted;
        }

        /// <summary>
        /// Holds one parsed address component; a new one is made for each array element, so values
        /// from a previous component cannot carry over.
        /// </summary>
        private struct AddressComponent 
        {
            public string longName;
            public string shortName;
            public string type;
        }

        /// <summary>
        /// Yields null if DataContext is not a WebBrowserMapViewModel; the handlers below
        /// dereference it without a check, so a view model must be bound before the page calls
        /// back.
        /// </summary>
        public WebBrowserMapViewModel ViewModel
        {
            get { return DataContext as WebBrowserMapViewModel; }
        }

        protected void OnDisplayMessage(object sender, JSExtInvokeArgs e)
        {
            // Arguments are the question text, the script to run on Yes and the script to run for
            // any other answer.
            var response = _userMessages.AskQuestion(e.Arguments[0].ToString(), string.Empty, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question);
            if (response == MessageBoxResult.Yes)
            {
                // The chosen script is evaluated in the same page, so the page gets the user's
                // answer through its own code.
                WebView.EvalScript(e.Arguments[1].ToString());
            }
            else
            {
                WebView.EvalScript(e.Arguments[2].ToString());
            }
        }

        protected void ShowLocationContextMenu(object sender, JSExtInvokeArgs e)
        {
            ViewModel.ShowContextMenu();
        }

        protected void ShowMapContextMenu(object sender, JSExtInvokeArgs e)
        {
            // Arguments 0 and 1 are latitude and longitude in degrees, converted by GetCoordinate.
            var coordinate = GetCoordinate(e);
            ViewModel.ShowMapContextMenu(coordinate);
        }

        protected void ShowPolygonContextMenu(object sender, JSExtInvokeArgs e)
        {
            var coordinate = GetCoordinate(e);
            ViewModel.ShowPolygonContextMenu(coordinate);
        }

        protected void BoundsChanged(object sender, JSExtInvokeArgs e)
        {
            // Argument order is northeast latitude, northeast longitude, southwest latitude,
            // southwest longitude, each a double in degrees scaled to micro-degrees.
            var northeast = new Coordinate { Latitude = (int)((double)e.Arguments[0] * _coordinateConversionFactor), Longitude = (int)((double)e.Arguments[1] * _coordinateConversionFactor) };
            var southwest = new Coordinate { Latitude = (int)((double)e.Arguments[2] * _coordinateConversionFactor), Longitude = (int)((double)e.Arguments[3] * _coordinateConversionFactor) };
            var viewport = new Viewport(northeast, southwest);
            ViewModel.OnBoundsChanged(viewport);
        }

        protected void OnLogMessage(object sender, JSExtInvokeArgs e)
        {
            // Writes the message to both the trace listeners and the application log at info
            // level.
            Trace.WriteLine(e.Arguments[0].ToString());
            _logger.LogInfo(e.Arguments[0].ToString());
        }

        private void LogDebugMessage(object sender, JSExtInvokeArgs e)
        {
            _logger.LogDebug(e.Arguments[0].ToString());
        }

        protected void UpdateLocation(object sender, JSExtInvokeArgs e)
        {
            // Positional layout: result text, success flag, latitude, longitude, tolerance and a
            // polygon string; the lat and lon casts require boxed doubles.
            var result = e.Arguments[0].ToString();
            var successful = (bool)e.Arguments[1];
            var lat = (double)e.Arguments[2];
            var lon = (double)e.Arguments[3];
            var tolerance = Convert.ToDouble(e.Arguments[4]);
            var polyIn = (string)e.Arguments[5];
            Polygon polygon = null;
            // A null or empty polygon string passes a null polygon to the view model.
            if (!string.IsNullOrEmpty(polyIn))
            {
                polygon = new Polygon(polyIn);
            }
            ViewModel.UpdateLocation(result, successful, lat, lon, tolerance, polygon);

            // Runs only after UpdateLocation returns, so the instructions are cleared after the
            // new location has been applied.
            ViewModel.FireUserInstructionsCleared();
        }

        protected void LoadBingKey(object sender, JSExtInvokeArgs e)
        {
            // The value set on ReturnValue is what the calling script receives.
            e.ReturnValue = "YOUR_BING_MAPS_KEY";
        }

        /// <summary>
        /// Runs each time a page load completes, registering every handler below under the name the
        /// script uses to call it.
        /// </summary>
        private void WebViewOnLoadCompleted(object sender, LoadCompletedEventArgs loadCompletedEventArgs)
        {
            //Register events
            WebView.RegisterJSExtensionFunction("DisplayConfirmation", OnDisplayMessage);
            WebView.RegisterJSExtensionFunction("LogMessage", OnLogMessage);
            WebView.RegisterJSExtensionFunction("UserActionShowLocationContextMenu", ShowLocationContextMenu);
            WebView.RegisterJSExtensionFunction("UserActionShowMapContextMenu", ShowMapContextMenu);
            WebView.RegisterJSExtensionFunction("UserActionBoundsChanged", BoundsChanged);
            WebView.RegisterJSExtensionFunction("UserActionShowPolygonContextMenu", ShowPolygonContextMenu);
            WebView.RegisterJSExtensionFunction("EntityDataServiceUpdateLocation", UpdateLocation);
            WebView.RegisterJSExtensionFunction("GeocoderServiceGeocodeResults", OnGeocodeComplete);
            WebView.RegisterJSExtensionFunction("GeocoderServiceStandardizeAddressResults", OnStandardizeAddressComplete);
            WebView.RegisterJSExtensionFunction("GeocodeLocationHere", GeocodeLocationHere);
            WebView.RegisterJSExtensionFunction("GeocodeHereCaption", GeocodeHereCaption);
            WebView.RegisterJSExtensionFunction("GeocodeHereSaveTooltip", GeocodeHereSaveTooltip);
            WebView.RegisterJSExtensionFunction("GeocodeLocationHereAndSave", GeocodeLocationHereAndSave);
            WebView.RegisterJSExtensionFunction("GeocodeHereAndSaveCaption", GeocodeHereAndSaveCaption);
            WebView.RegisterJSExtensionFunction("GeocodeHereAndSaveTooltip", GeocodeHereAndSaveTooltip);
            WebView.RegisterJSExtensionFunction("ClearPolygon", ClearPolygon);
            WebView.RegisterJSExtensionFunction("ClearPolygonCaption", ClearPolygonCaption);
            WebView.RegisterJSExtensionFunction("ClearPolygonTooltip", ClearPolygonTooltip);
            WebView.RegisterJSExtensionFunction("InsideAdvancedGeofence", InsideAdvancedGeofence);
            WebView.RegisterJSExtensionFunction("AdvancedGeofenceCreated", AdvancedGeofenceCreated);
        }

        /// <summary>
        /// Expects latitude at argument 0 and longitude at argument 1, both boxed doubles; for
        /// example (40.5, -74.25) becomes Latitude 40500000, Longitude -74250000.
        /// </summary>
        protected Coordinate GetCoordinate(JSExtInvokeArgs e)
        {
            var lat = (double)e.Arguments[0];
            var lon = (double)e.Arguments[1];
            return new Coordinate { Latitude = (int)(lat * _coordinateConversionFactor), Longitude = (int)(lon * _coordinateConversionFactor) };
        }

        protected void InsideAdvancedGeofence(object sender, JSExtInvokeArgs e)
        {
            var coordinate = GetCoordinate(e);
            // The view model's result is set on ReturnValue, so the script learns whether the
            // point lies inside the polygon.
            e.ReturnValue = e.ReturnValue = ViewModel.CoordinateIsInPolygon(coordinate);
        }

        protected void AdvancedGeofenceCreated(object sender, JSExtInvokeArgs e)
        {
            //Use the view model to create a new polygon
            ServicePolygon polygon;

            var coordinate = GetCoordinate(e);
            // Only the return value is sent back to the script.
            e.ReturnValue = e.ReturnValue = ViewModel.AdvancedGeofenceCreated(coordinate, out polygon);
        }

        protected void ClearPolygon(object sender, JSExtInvokeArgs e)
        {
            ViewModel.ServiceLocationViewModel.ClearPolygon();
        }

        protected void ClearPolygonCaption(object sender, JSExtInvokeArgs e)
        {
            // Caption and tooltip handlers return localized resource strings for the page to show
            // on its menu commands.
            e.ReturnValue = e.ReturnValue = Views.Resources.WebBrowserMapView.ClearPolygonCommandCaption;
        }

        protected void ClearPolygonTooltip(object sender, JSExtInvokeArgs e)
        {
            e.ReturnValue = e.ReturnValue = Views.Resources.WebBrowserMapView.ClearPolygonCommandTooltip;
        }

        protected void GeocodeLocationHere(object sender, JSExtInvokeArgs e)
        {
            var coordinate = GetCoordinate(e);
            ViewModel.GeocodeHere(coordinate);
        }

        protected void GeocodeHereCaption(object sender, JSExtInvokeArgs e)
        {
            e.ReturnValue = e.ReturnValue = Views.Resources.GeocoderView.GeocodeHereCaption;
        }

        protected void GeocodeHereSaveTooltip(object sender, JSExtInvokeArgs e)
        {
            // Returns the GeocodeHereTooltip resource.
            e.ReturnValue = e.ReturnValue = Views.Resources.GeocoderView.GeocodeHereTooltip;
        }

        protected void GeocodeLocationHereAndSave(object sender, JSExtInvokeArgs e)
        {
            var coordinate = GetCoordinate(e);
            ViewModel.GeocodeHereAndSave(coordinate);
        }

        protected void GeocodeHereAndSaveCaption(object sender, JSExtInvokeArgs e)
        {
            e.ReturnValue = e.ReturnValue = Views.Resources.GeocoderView.GeocodeHereSaveCaption;
        }

        protected void GeocodeHereAndSaveTooltip(object sender, JSExtInvokeArgs e)
        {
            e.ReturnValue = e.ReturnValue = Views.Resources.GeocoderView.GeocodeHereSaveTooltip;
        }

        private void OnStandardizeAddressComplete(object sender, JSExtInvokeArgs e)
        {
            try
            {

                // With no arguments nothing is reported to the view model at all.
                if (e.Arguments.Length == 0) 
                    return;
                // The cast throws if argument 0 is not a JSObject array, and the catch below logs
                // it.
                var arrValues = (JSObject[])e.Arguments[0];

                //If no response, return null candidate
                if (arrValues == null)
                {
                    // A null array is reported as a null address, so the view model still receives
                    // a completion.
                    ViewModel.StandardizeAddressCompleted(null);
                    return;
                }

                //Otherwise, the response should contain a valid candidate
                IGeocodeCandidate candidate = new GoogleGeocodeCandidate
                {
                    Address = new Address(), 
                    Coordinate = new Coordinate()
                };

                // Only the first result is parsed; an empty array makes this indexing throw, which
                // is caught and logged without notifying the view model.
                ParseResponse(arrValues[0], candidate);

                ViewModel.StandardizeAddressCompleted(candidate.Address);
            }catch(Exception ex)
            {
                // Only the stack trace is logged, not the exception message.
                _logger.LogError(ex.StackTrace);
            }
        }

        private void OnGeocodeComplete(object sender, JSExtInvokeArgs e)
        {
            try { 
                // With no arguments or a null array, RetrieveCandidatesCompleted is not called.
                if (e.Arguments.Length == 0) return;
                var arrValues = (JSObject[])e.Arguments[0];
                if(arrValues == null) return;

                //Iterate through the set of candidates
                foreach (var jsObjectValue in arrValues)
                {
                    // Each candidate starts with fresh Address and Coordinate objects, so fields
                    // missing from the response keep their defaults.
                    IGeocodeCandidate candidate = new GoogleGeocodeCandidate
                    {
                        Address = new Address(), Coordinate = new Coordinate()
                    };
                    ParseResponse(jsObjectValue, candidate);

                    //Set the distance
                    var distance = ViewModel.DistanceToCurrentServiceLocation(candidate);
                    if (distance != null)
                    {
                        // Rounded to four decimals with Math.Round's default midpoint-to-even
                        // rule, for example 1.234567 becomes 1.2346.
                        candidate.Distance = new Distance
                        {
                            Value = Math.Round(distance.Value, 4),
                            Unit = distance.Unit
                        };
                    }

                    // Candidates are appended to the existing collection; this handler never
                    // clears it.
                    ViewModel.GoogleCandidates.Add(candidate);
                }

                // Reached only when every candidate parses; after an exception, candidates already
                // added stay in the list and completion is not signalled.
                ViewModel.RetrieveCandidatesCompleted();
            }catch(Exception ex)
            {
                _logger.LogError(ex.StackTrace);
            }
        }

        private void ParseResponse(JSObject value, IGeocodeCandidate candidate)
        {
            JSObject jsonObj = value;
            // Property names are read first so absent keys are skipped rather than indexed.
            var names = jsonObj.GetPropertyNames().ToList();

            if (names.Contains("address_components"))
            {
                ParseResponseAddressComponent(jsonObj["address_components"], candidate);
            }

            if (names.Contains("geometry"))
            {
                ParseResponseGeometry(jsonObj["geometry"], candidate);
            }
        }

        /// <summary>
        /// Member names match the geocoder's location_type strings, and
        /// ParseResponseGeometryQuality compares against them through ToString.
        /// </summary>
        private enum LocationType
        {
            ROOFTOP,
            RANGE_INTERPOLATED,
            GEOMETRIC_CENTER,
            APPROXIMATE
        }

        private void ParseResponseGeometry(object value, IGeocodeCandidate candidate)
        {
            // The cast throws for a non-JSObject value; null returns with the candidate unchanged.
            JSObject jsonObj = (JSObject)value;
            if (jsonObj == null) return;
            var names = jsonObj.GetPropertyNames().ToList();

            //Google geometry contains values for several properties: location, location type, view_port, 
            //and the optional bounds (bounds type "bounds" always comes with a "location_type:APPROXIMATE")
            if (names.Contains("convertedLocation"))
            {
                ParseResponseGeometryCoordinates(jsonObj["convertedLocation"], candidate);
            }

            if (names.Contains("location_type"))
            {
                ParseResponseGeometryQuality(jsonObj["location_type"], candidate);
            }
        }

        private void ParseResponseGeometryCoordinates(object value, IGeocodeCandidate candidate)
        {
            JSObject jsonObj = (JSObject)value;
            if (jsonObj == null)  return;

            var names = jsonObj.GetPropertyNames().ToList();
            double? lat = null;
            double? lon = null;

            if (names.Contains("lat"))
            {
                // The product is computed as a double here and truncated to int only once both
                // values are present.
                lat = _coordinateConversionFactor * (double)jsonObj["lat"];
            }

            if (names.Contains("lng"))
            {
                lon = _coordinateConversionFactor * (double)jsonObj["lng"];
            }

            // Both lat and lng are required; if either is missing, the candidate keeps its default
            // coordinate.
            if (!lat.HasValue || !lon.HasValue) return;

            candidate.Coordinate.Latitude = (int)lat.Value;
            candidate.Coordinate.Longitude = (int)lon.Value;
        }

        private void ParseResponseGeometryQuality(object value, IGeocodeCandidate candidate)
        {
            // The first match sets Quality and returns; matching is exact and case-sensitive.
            if (value.ToString().Equals(LocationType.ROOFTOP.ToString()))
            {
                //Exact Match
                candidate.Quality = (int)GoogleGeocodeCandidate.GoogleGeocodeAccuracy.RoofTop;
                return;
            }
            if (value.ToString().Equals(LocationType.RANGE_INTERPOLATED.ToString()))
            {
                
                candidate.Quality = (int)GoogleGeocodeCandidate.GoogleGeocodeAccuracy.Range_Interpolated;
                return;
            }
            if (value.ToString().Equals(LocationType.GEOMETRIC_CENTER.ToString()))
            {
                candidate.Quality = (int)GoogleGeocodeCandidate.GoogleGeocodeAccuracy.Geometric_Center;
                return;
            }
            if (value.ToString().Equals(LocationType.APPROXIMATE.ToString()))
            {
                //Close Match
                candidate.Quality = (int)GoogleGeocodeCandidate.GoogleGeocodeAccuracy.Approximate;
                return;
            }
            else
            {
                // An unknown location type is only logged, and Quality keeps whatever value it
                // had.
                var message = string.Format("An unexpected Geocode Accuracy was encountered: {0}", value.ToString());
                _logger.LogError(message);
            }

        }

        private void ParseResponseAddressComponent(object value, IGeocodeCandidate candidate)
        {
            // A null candidate or a null components array leaves the address untouched.
            if (candidate == null)  return;
            var jsonArray = (JSObject[])value;
            if (jsonArray == null) return;

            foreach (var jsonObj in jsonArray)
            {
                var names = jsonObj.GetPropertyNames().ToList();

                var addressComponent = new AddressComponent();
                //Google address components can contain one or more types, where type is one of the following possible values:
                //{"street_number"|"route"|"sublocality"|"sublocality_level_1"|"sublocality_level_2"|"sublocality_level_3"|"sublocality_level_4"|"locality"|
                //"admin_area_level_1"|"admin_area_level_2"|"admin_area_level_3"|"admin_area_level_4"|"admin_area_level_5"|"postal_code"|"country"}
                if (names.Contains("types"))
                {
                    //Only one value is used: out of the potential set imagined, we only use a handful
                    foreach (var jsType in (JSObject[]) jsonObj["types"])
                    {
                        // The first type in the list that IsValidAddressComponentType accepts is
                        // used; for example ["locality","political"] yields "locality". If none
                        // match, type stays null and the component is ignored.
                        if (!IsValidAddressComponentType(jsType))
                            continue;
                        addressComponent.type = jsType.ToString();
                        break;
                    }
                }
                //"long_name" refers to the unabbreviated name of the address component
                if (names.Contains("long_name"))
                {
                    addressComponent.longName = (jsonObj["long_name"]).ToString();
                }
                //"short_name" refers to the abbreviated name of the address component
                if (names.Contains("short_name"))
                {
                    addressComponent.shortName = (jsonObj["short_name"]).ToString();
                }
                //
                //Translate the Google API version of the address component into apex format:
                //
                //Address Line 1 is the street number and street address
                //refer to: https://developers.google.com/maps/documentation/geocoding/intro
                //{"street_number"|"route"|"sublocality"|"sublocality_level_1"|"sublocality_level_2"|"sublocality_level_3"|"sublocality_level_4"|"locality"|
                //"admin_area_level_1"|"admin_area_level_2"|"admin_area_level_3"|"admin_area_level_4"|"admin_area_level_5"|"postal_code"|"country"}
                if (addressComponent.type != null)
                {
                    if (addressComponent.type.Equals("street_number"))
                    {
                        // The number is put in front of the existing line, so with AddressLine1
                        // starting null or empty, street_number "12" then route "Main St" gives
                        // "12 Main St", and the reverse order gives the same.
                        candidate.Address.AddressLine1 = string.Format("{0} {1}", addressComponent.shortName, candidate.Address.AddressLine1);
                    }
                    else if (addressComponent.type.Equals("route"))
                    {
                        // The route is added after whatever is already there, so a number parsed
                        // earlier keeps its "12 " prefix.
                        candidate.Address.AddressLine1 = string.Format("{0}{1}", candidate.Address.AddressLine1, addressComponent.longName);

                        //Apps can use localized addresses and the routes are presented with their full locale-dependent names,
                        //such as N.Broadway, Siebeneichener Stra?e.
                        //Reverse geocoding results in an address path (road name) that best reflects the locale of the coordinates.
                    }
                    else if (addressComponent.type.Equals("point_of_interest"))
                    {
                        //The point of interest name is set as the PointOfInterestName
                        candidate.PointOfInterestName = addressComponent.longName;
                    }
                    else if (addressComponent.type.Equals("administrative_area_level_3"))
                    {
                        // Admin levels are shifted: administrative_area_level_3 goes to
                        // AdminDivision4 and locality to AdminDivision3.
                        candidate.Address.Locality.AdminDivision4 = addressComponent.longName;
                    }
                    else if (addressComponent.type.Equals("locality"))
                    {
                        candidate.Address.Locality.AdminDivision3 = addressComponent.longName;
                    }
                    else if (addressComponent.type.Equals("administrative_area_level_2"))
                    {
                        candidate.Address.Locality.AdminDivision2 = addressComponent.longName;
                    }
                    else if (addressComponent.type.Equals("administrative_area_level_1"))
                    {
                        // Level 1 and the postal code use the short name, while the other
                        // divisions use the long name.
                        candidate.Address.Locality.AdminDivision1 = addressComponent.shortName;
                    }
                    else if (addressComponent.type.Equals("postal_code"))
                    {
                        candidate.Address.Locality.PostalCode = addressComponent.shortName;
                    }
                    else if (addressComponent.type.Equals("country"))
                    {
                        //Get the ISO 3166-1 alpha-3 code for the country part of the address. If not found, set it to the country's short name.
                        var countryAbbr = ViewModel.GetISO3CountryAbbr(addressComponent.longName);
                        // If the lookup returns null, the short name is stored instead.
                        candidate.Address.Locality.AdminDivision5 = countryAbbr == null ? addressComponent.shortName : countryAbbr;
                    }
                }

            }
        }

        private static bool IsValidAddressComponentType(JSObject value)
        {
            // Only these nine type strings are accepted, compared exactly by each value's
            // ToString.
            return value.ToString().Equals("street_number") || value.ToString().Equals("route") || value.ToString().Equals("point_of_interest")
                || value.ToString().Equals("administrative_area_level_3") || value.ToString().Equals("locality")
                || value.ToString().Equals("administrative_area_level_2") || value.ToString().Equals("administrative_area_level_1")
                || value.ToString().Equals("postal_code") || value.ToString().Equals("country");
        }
    }
}
