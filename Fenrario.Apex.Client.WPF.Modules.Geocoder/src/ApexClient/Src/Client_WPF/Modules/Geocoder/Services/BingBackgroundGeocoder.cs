/*
 * Geocodes either a typed query string or the selected service location through an HTTP REST call,
 * and turns the JSON reply into BingGeocodeCandidate objects. RetrieveCandidates builds the query
 * text, gets the server URL and license key from the vendor data service, reads the whole response
 * and passes it to ParseGeocodeResponse. ParseGeocodeResponse maps each returned resource through
 * the ParseLocation helpers into one candidate. ProcessCandidates then clears GeocodeCandidates
 * and refills it, computing a distance for each candidate it keeps. A non-null QueryAddressString
 * takes precedence over CurrentServiceLocation, and failures while fetching or parsing are logged
 * and produce null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Services
{
    public class BingBackgroundGeocoder : BackgroundGeocoder
    {
        /// <summary>
        /// Keeps the logger, session and data services for later calls; the container and logger
        /// also go to the base class.
        /// </summary>
        public BingBackgroundGeocoder(IUnityContainer container, ICustomLogger logger, ICountryDataService countryDataService, IVendorDataService vendorDataService, UserSession userSession)
            : base(container, logger)
        {
            _logger = logger;
            _userSession = userSession;
            _countryDataService = countryDataService;
            _vendorDataService = vendorDataService;

            // Default request size, sent as the maxResults query parameter on every call.
            MaxCandidates = 5;
        }

        // Public Properties (3)

        public ObservableCollection<IGeocodeCandidate> GeocodeCandidates { get; set; }
        public int MaxCandidates { get; set; }
        /// <summary>
        /// When non-null, this text is geocoded instead of the current service location, after its
        /// commas are removed; an empty string is still non-null and is sent as it is.
        /// </summary>
        public string QueryAddressString { get; set; }

        // Public Methods (1)

        public override void ProcessCandidates(List<IGeocodeCandidate> candidates)
        {
            // Clearing first makes the collection show only the latest batch; a null candidates
            // list leaves it empty.
            if (GeocodeCandidates != null)
            {
                GeocodeCandidates.Clear();
            }

            if (candidates != null)
            {
                foreach (var candidate in candidates)
                {
                    // Candidates of any other type are dropped without a distance being computed.
                    if (candidate is BingGeocodeCandidate)
                    {
                        // The distance is computed even when GeocodeCandidates is unbound and the
                        // candidate is not stored.
                        ComputeDistance(candidate);

                        if (GeocodeCandidates != null)
                        {
                            GeocodeCandidates.Add(candidate);
                        }
                    }
                }
            }
        }

        // Protected Methods (1)

        protected override List<IGeocodeCandidate> RetrieveCandidates()
        {
            string queryAddress = QueryAddressString;
            if (queryAddress == null)
            {
                // With neither a query string nor a selected location there is nothing to send, so
                // null is returned rather than an empty list.
                if (CurrentServiceLocation == null)
                {
                    _logger.LogInfo("Request to Retrieve Geocode Candidate List was not made, because a Service Location has not been selected.");
                    return null;
                }

                // Example: Description "Main Office" and AddressString "12 Elm St\r\nSpringfield"
                // give "Main Office, 12 Elm St Springfield"; a null Description gives a query that
                // starts with ", ".
                queryAddress = RemoveNewLines(CurrentServiceLocation.Description) + ", " + RemoveNewLines(CurrentServiceLocation.Address.AddressString);
            }
            else
            {
                // remove any commas in query - the rest service will find candidates s/t/l but will not return
                // candidates out of locality. We need to remove any commas entered by the user - country and admin1 are optionally specified
                // through comma delimiters which will cause this behavior.
                queryAddress = queryAddress.Replace(",", "");
            }

            List<IGeocodeCandidate> candidates = null;

            // The lookup happens on every call and sits outside the try, so an exception here
            // reaches the caller instead of being logged.
            VendorData vendorData = _vendorDataService.RetrieveGeocodeVendorData("Bing", "Geocode");

            // Only the query text is URL-encoded; incl=ciso2 asks for the countryRegionIso2 field
            // that ParseLocationAddress converts to an ISO3 code.
            string uriString = string.Format("{0}?q={1}&maxResults={2}&key={3}&incl=ciso2", vendorData.ServerUrl, HttpUtility.UrlEncode(queryAddress), MaxCandidates, vendorData.LicenseKey);
            if (RetrieveParsedQueryAddress)
            {
                // Extends the incl list to "ciso2,queryParse", which makes the reply carry the
                // queryParseValues read by ParseLocationQueryAddress.
                uriString += ",queryParse";
            }

            var encodedUriString = HttpUtility.UrlPathEncode(uriString);

            // Creating the request is also outside the try, so a malformed URL throws to the
            // caller.
            var geocoderRequest = (HttpWebRequest)WebRequest.Create(encodedUriString);

            try
            {
                var jsonResponse = string.Empty;
                // Disposing the response and its stream releases the connection even when reading
                // fails.
                using (var geocoderResponse = (HttpWebResponse)geocoderRequest.GetResponse())
                {
                    using (var stream = geocoderResponse.GetResponseStream())
                    {
                        var sr = new StreamReader(stream);
                        jsonResponse = sr.ReadToEnd();
                    }
                }

                // Parsing runs inside the try, so malformed JSON or a missing key is logged and
                // null is returned. No partial list escapes, because candidates is only assigned
                // once parsing finishes.
                candidates = ParseGeocodeResponse(jsonResponse);
            }
            catch (Exception ex)
            {
                _logger.LogError("Bing Geocoder Error: " + ex.Message, false);
            }

            // Null means the request or parse failed, or nothing was queried; an empty list means
            // the service answered with no resources.
            return candidates;
        }

        // Private Methods (7)

        private List<IGeocodeCandidate> ParseGeocodeResponse(string jsonResponse)
        {
            // Stays empty when the reply has no resource sets.
            var candidates = new List<IGeocodeCandidate>();

            // workaround - type will get an invalid type value
            jsonResponse = jsonResponse.Replace("__type", "resourceType");

            // JavaScriptSerializer treats a "__type" key as a type hint, so the rename lets that
            // value load as an ordinary dictionary entry.
            var jsSerializer = new JavaScriptSerializer();
            // The casts below expect JSON objects as Dictionary<string, object> and JSON arrays as
            // ArrayList.
            var jsonResult = jsSerializer.Deserialize<Dictionary<string, object>>(jsonResponse);

            // A reply without "resourceSets" throws KeyNotFoundException here, which
            // RetrieveCandidates catches and logs.
            var resultSets = jsonResult["resourceSets"] as ArrayList;
            if (resultSets != null && resultSets.Count > 0)
            {
                // Only the first resource set is read; any further sets are ignored.
                var resultSet = (Dictionary<string, object>)resultSets[0];

                var resultCandidates = resultSet["resources"] as ArrayList;
                // Each resource becomes one candidate, in reply order; an element that is not a
                // JSON object fails the cast and aborts the whole parse.
                foreach (Dictionary<string, object> resultCandidate in resultCandidates)
                {
                    var candidate = new BingGeocodeCandidate();

                    candidate.Coordinate = ParseLocationCoordinate(resultCandidate);
                    candidate.Address = ParseLocationAddress(resultCandidate);
                    candidate.QueryAddress = ParseLocationQueryAddress(resultCandidate);
                    candidate.PointOfInterestName = ParseLocationName(resultCandidate);
                    // Quality stores the integer value of the confidence enum.
                    candidate.Quality = (int)ParseLocationGeocodeConfidence(resultCandidate);

                    candidates.Add(candidate);
                }
            }

            return candidates;
        }

        /// <summary>
        /// Matches "High", "Medium" and "Low" exactly and case-sensitively; a missing key, a
        /// non-string value or any other text gives Unknown.
        /// </summary>
        private BingGeocodeCandidate.BingGeocodeConfidence ParseLocationGeocodeConfidence(Dictionary<string, object> location)
        {
            if (location.ContainsKey("confidence"))
            {
                var confidence = location["confidence"] as string;
                if (confidence == "High")
                {
                    return BingGeocodeCandidate.BingGeocodeConfidence.High;
                }
                else if (confidence == "Medium")
                {
                    return BingGeocodeCandidate.BingGeocodeConfidence.Medium;
                }
                else if (confidence == "Low")
                {
                    return BingGeocodeCandidate.BingGeocodeConfidence.Low;
                }
            }

            return BingGeocodeCandidate.BingGeocodeConfidence.Unknown;
        }

        private Coordinate ParseLocationCoordinate(Dictionary<string, object> location)
        {
            // A resource without "point" throws here, which fails the whole parse.
            var point = (Dictionary<string, object>)location["point"];

            var coordinates = point["coordinates"] as ArrayList;
            if (coordinates != null)
            {
                // Index 0 is latitude and index 1 longitude. Each is rounded to six decimals and
                // then scaled by 1,000,000 and truncated, e.g. 47.6062095 becomes 47.606210 and
                // then 47606210, and -122.3320708 becomes -122332071.
                var latitude = Math.Round(Convert.ToDecimal(coordinates[0]), 6, MidpointRounding.AwayFromZero);
                var longitude = Math.Round(Convert.ToDecimal(coordinates[1]), 6, MidpointRounding.AwayFromZero);

                var coordinate = new Coordinate
                                 {
                                     Latitude = (int)(latitude * _coordinateConversionFactor),
                                     Longitude = (int)(longitude * _coordinateConversionFactor)
                                 };

                return coordinate;
            }

            // With no coordinates array, the default Coordinate is returned.
            return new Coordinate();
        }

        private Address ParseLocationAddress(Dictionary<string, object> location)
        {
            // Always returns an Address; Locality is only created when the resource has an
            // "address" object.
            var address = new Address();

            if (location.ContainsKey("address"))
            {
                var parsedAddress = (Dictionary<string, object>)location["address"];
                if (parsedAddress.ContainsKey("addressLine"))
                {
                    address.AddressLine1 = parsedAddress["addressLine"] as string;
                }

                address.Locality = new Locality();

                if (parsedAddress.ContainsKey("adminDistrict"))
                {
                    // adminDistrict maps to AdminDivision1, adminDistrict2 to AdminDivision2 and
                    // locality to AdminDivision3; a non-string value is stored as null.
                    address.Locality.AdminDivision1 = parsedAddress["adminDistrict"] as string;
                }

                if (parsedAddress.ContainsKey("adminDistrict2"))
                {
                    address.Locality.AdminDivision2 = parsedAddress["adminDistrict2"] as string;
                }

                if (parsedAddress.ContainsKey("locality"))
                {
                    address.Locality.AdminDivision3 = parsedAddress["locality"] as string;
                }

                if (parsedAddress.ContainsKey("postalCode"))
                {
                    address.Locality.PostalCode = parsedAddress["postalCode"] as string;
                }

                if (parsedAddress.ContainsKey("countryRegionIso2"))
                {
                    var countryISO2 = parsedAddress["countryRegionIso2"] as string;
                    // The reply's ISO2 code is converted to the ISO3 code held by the country data
                    // service; an unknown code leaves CountryISO3Abbr unset.
                    var vendorCountry = _countryDataService.RetrieveCountryByISO2Abbr(countryISO2);
                    if (vendorCountry != null)
                    {
                        address.Locality.CountryISO3Abbr = vendorCountry.ISO3Abbr;
                    }
                }
            }

            return address;
        }

        private Address ParseLocationQueryAddress(Dictionary<string, object> location)
        {
            // Stays null when the reply has no queryParseValues, which is the case when queryParse
            // was not requested.
            Address queryAddress = null;

            if (location.ContainsKey("queryParseValues"))
            {
                var queryParseValues = location["queryParseValues"] as ArrayList;
                if (queryParseValues != null)
                {
                    queryAddress = new Address();

                    queryAddress.Locality = new Locality();

                    foreach (Dictionary<string, object> queryParseValue in queryParseValues)
                    {
                        // Direct casts: an entry without "property" or "value" throws and fails
                        // the whole parse.
                        string property = (string)queryParseValue["property"];
                        string value = (string)queryParseValue["value"];
                        // Unrecognised properties are ignored, and if a property repeats, the last
                        // value wins.
                        if (property == "AddressLine")
                        {
                            queryAddress.AddressLine1 = value;
                        }

                        if (property == "Locality")
                        {
                            queryAddress.Locality.AdminDivision3 = value;
                        }

                        if (property == "PostalCode")
                        {
                            queryAddress.Locality.PostalCode = value;
                        }

                        if (property == "AdminDistrict")
                        {
                            queryAddress.Locality.AdminDivision1 = value;
                        }

                        if (property == "CountryRegion")
                        {
                            // Value length decides the handling: "USA" is stored as given, "US" is
                            // looked up and converted to ISO3, and any other length is ignored.
                            if (value.Length == 3)
                            {
                                // it is an ISO3
                                queryAddress.Locality.CountryISO3Abbr = value;
                            }
                            else if (value.Length == 2)
                            {
                                // it is an ISO2
                                var vendorCountry = _countryDataService.RetrieveCountryByISO2Abbr(value);
                                if (vendorCountry != null)
                                {
                                    queryAddress.Locality.CountryISO3Abbr = vendorCountry.ISO3Abbr;
                                }
                            }
                        }
                    }
                }
            }

            return queryAddress;
        }

        private string ParseLocationName(Dictionary<string, object> location)
        {
            // Returns null when "name" is absent or not a string.
            if (location.ContainsKey("name"))
            {
                return location["name"] as string;
            }
            return null;
        }

        /// <summary>
        /// Null becomes an empty string. Only "\r\n" pairs become spaces, so a lone "\n" or "\r"
        /// stays, and Trim then removes whitespace at both ends.
        /// </summary>
        private static string RemoveNewLines(string input)
        {
            if (input == null)
            {
                return string.Empty;
            }

            input = input.Replace("\r\n", " ").Trim();

            return input;
        }

        // Fields (1)

        // Conversion factor to translate decimal to Integer
        private static readonly int _coordinateConversionFactor = 1000000;

        // Others (4)

        private readonly UserSession _userSession;
        private readonly ICustomLogger _logger;
        private readonly ICountryDataService _countryDataService;
        /// <summary>
        /// Supplies the server URL and license key that are read fresh on each retrieval.
        /// </summary>
        private readonly IVendorDataService _vendorDataService;

    }
}
