/*
 * Geocodes a typed query string or the selected service location against the HERE REST service and
 * turns the JSON "items" into HereGeocodeCandidate objects. RetrieveCandidates builds the query,
 * gets the server URL and API key from the vendor data service, forces TLS 1.2, reads the response
 * and hands it to ParseGeocodeResponse. The parse helpers map position, address, title and a
 * numeric query score onto each candidate, and the score is converted into a confidence level
 * through fixed percentage thresholds. ProcessCandidates clears GeocodeCandidates and refills it
 * with distance-computed candidates, while failures during fetch or parse are logged and yield
 * null.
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
    public class HereBackgroundGeocoder : BackgroundGeocoder
    {
        /// <summary>
        /// Keeps the logger, session and data services for later calls; the container and logger
        /// also go to the base class.
        /// </summary>
        public HereBackgroundGeocoder(IUnityContainer container, ICustomLogger logger, ICountryDataService countryDataService, IVendorDataService vendorDataService, UserSession userSession)
            : base(container, logger)
        {
            _logger = logger;
            _userSession = userSession;
            _countryDataService = countryDataService;
            _vendorDataService = vendorDataService;

            MaxCandidates = 5;
        }

        // Public Properties (3)

        public ObservableCollection<IGeocodeCandidate> GeocodeCandidates { get; set; }
        public int MaxCandidates { get; set; }
        /// <summary>
        /// When non-null, this text is sent instead of the current service location, with its
        /// commas and line breaks left in place.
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
                    if (candidate is HereGeocodeCandidate)
                    {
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
                // With neither a query string nor a selected location, null is returned rather
                // than an empty list.
                if (CurrentServiceLocation == null)
                {
                    _logger.LogInfo("Request to Retrieve Geocode Candidate List was not made, because a Service Location has not been selected.");
                    return null;
                }

                // Example: Description "Main Office" and AddressString "12 Elm St\r\nSpringfield"
                // give "Main Office, 12 Elm St Springfield".
                queryAddress = RemoveNewLines(CurrentServiceLocation.Description) + ", " + RemoveNewLines(CurrentServiceLocation.Address.AddressString);
            }

            List<IGeocodeCandidate> candidates = null;

            // The vendor lookup sits outside the try, so its exceptions reach the caller.
            VendorData vendorData = _vendorDataService.RetrieveGeocodeVendorData("HERE", "Geocode");

            // Only the query text is URL-encoded before the API key is appended.
            string uriString = string.Format("{0}?q={1}&apiKey={2}", vendorData.ServerUrl, HttpUtility.UrlEncode(queryAddress), vendorData.LicenseKey);
            var encodedUriString = HttpUtility.UrlPathEncode(uriString);

            // ServicePointManager.SecurityProtocol is static, so this makes TLS 1.2 the only
            // enabled protocol for later connections across the whole process, not just for this
            // request.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var geocoderRequest = (HttpWebRequest)WebRequest.Create(encodedUriString);

            try
            {
                var jsonResponse = string.Empty;
                using (var geocoderResponse = (HttpWebResponse)geocoderRequest.GetResponse())
                {
                    using (var stream = geocoderResponse.GetResponseStream())
                    {
                        var sr = new StreamReader(stream);
                        jsonResponse = sr.ReadToEnd();
                    }
                }

                // Parsing runs inside the try, so a bad reply is logged and null is returned
                // instead of a partial list.
                candidates = ParseGeocodeResponse(jsonResponse);
            }
            catch (Exception ex)
            {
                _logger.LogError("HERE Geocoder Error: " + ex.Message, false);
            }

            return candidates;
        }

        // Private Methods (6)

        private List<IGeocodeCandidate> ParseGeocodeResponse(string jsonResponse)
        {
            // Stays empty when "items" is an empty array.
            var candidates = new List<IGeocodeCandidate>();

            // workaround - type will get an invalid type value
            jsonResponse = jsonResponse.Replace("__type", "resourceType");

            // JavaScriptSerializer treats "__type" as a type hint. After the rename, objects load
            // as Dictionary<string, object> and arrays as ArrayList, which the casts below expect.
            var jsSerializer = new JavaScriptSerializer();
            var jsonResult = jsSerializer.Deserialize<Dictionary<string, object>>(jsonResponse);

            // A reply without an "items" key throws KeyNotFoundException, which RetrieveCandidates
            // catches.
            var resultCandidates = jsonResult["items"] as ArrayList;
            if (resultCandidates != null && resultCandidates.Count > 0)
            {
                foreach (Dictionary<string, object> resultCandidate in resultCandidates)
                {
                    var candidate = new HereGeocodeCandidate();

                    candidate.Coordinate = ParseLocationCoordinate(resultCandidate);
                    candidate.Address = ParseLocationAddress(resultCandidate);
                    candidate.PointOfInterestName = ParseLocationName(resultCandidate);
                    candidate.Quality = (int)ParseLocationGeocodeConfidence(resultCandidate);

                    candidates.Add(candidate);
                }
            }

            return candidates;
        }

        /// <summary>
        /// queryScore is a fraction that is scaled by 100 and rounded using decimal Math.Round's
        /// default to-even rule. For example, 0.87 gives 87 (Medium), 0.995 gives 100 (Exact), and
        /// 0.49 gives 49 (Unknown). A missing "scoring" object gives Unknown, but a "scoring"
        /// object without "queryScore" throws.
        /// </summary>
        private HereGeocodeCandidate.HereGeocodeConfidence ParseLocationGeocodeConfidence(Dictionary<string, object> location)
        {
            if (location.ContainsKey("scoring"))
            {
                var score = ((Dictionary<string, object>)location["scoring"])["queryScore"];
                int scoreInt = 0;
                if (score != null)
                {
                    // _minScoreExact serves both as the scale factor of 100 and as the Exact
                    // threshold.
                    scoreInt = (int)Math.Round(Convert.ToDecimal(score) * _minScoreExact);
                }

                // The checks run from highest to lowest, so each score lands in the first band it
                // reaches.
                if (scoreInt >= _minScoreExact)
                {
                    return HereGeocodeCandidate.HereGeocodeConfidence.Exact;
                }
                else if (scoreInt >= _minScoreHigh)
                {
                    return HereGeocodeCandidate.HereGeocodeConfidence.High;
                }
                else if (scoreInt >= _minScoreMedium)
                {
                    return HereGeocodeCandidate.HereGeocodeConfidence.Medium;
                }
                else if (scoreInt >= _minScoreLow)
                {
                    return HereGeocodeCandidate.HereGeocodeConfidence.Low;
                }
            }

            return HereGeocodeCandidate.HereGeocodeConfidence.Unknown;
        }

        private Coordinate ParseLocationCoordinate(Dictionary<string, object> location)
        {
            // A resource without "position" throws here; a null position gives the default
            // Coordinate.
            var position = (Dictionary<string, object>)location["position"];

            if (position != null)
            {
                // Rounded to six decimals and then scaled and truncated, e.g. lat 52.5308005
                // becomes 52.530801 and then 52530801.
                var latitude = Math.Round(Convert.ToDecimal(position["lat"]), 6, MidpointRounding.AwayFromZero);
                var longitude = Math.Round(Convert.ToDecimal(position["lng"]), 6, MidpointRounding.AwayFromZero);

                var coordinate = new Coordinate
                {
                    Latitude = (int)(latitude * _coordinateConversionFactor),
                    Longitude = (int)(longitude * _coordinateConversionFactor)
                };

                return coordinate;
            }

            return new Coordinate();
        }

        private Address ParseLocationAddress(Dictionary<string, object> location)
        {
            var address = new Address();

            if (location.ContainsKey("address"))
            {
                var parsedAddress = (Dictionary<string, object>)location["address"];
                // Here API has an issue, Empty house no will concatenate with street 
                // and there is an extra space if house no does not exist
                // there is no return type definition for it, so we have used null check
                if (parsedAddress.ContainsKey("houseNumber") && parsedAddress.ContainsKey("street"))
                {
                    // Example: houseNumber "12" and street "Elm St" give "12 Elm St"; if either
                    // key is missing, AddressLine1 stays null.
                    address.AddressLine1 = (parsedAddress["houseNumber"] as string) + " " + parsedAddress["street"]?.ToString();
                }

                address.Locality = new Locality();

                if (parsedAddress.ContainsKey("state"))
                {
                    // state maps to AdminDivision1, county to AdminDivision2 and city to
                    // AdminDivision3; a non-string value is stored as null.
                    address.Locality.AdminDivision1 = parsedAddress["state"] as string;
                }

                if (parsedAddress.ContainsKey("county"))
                {
                    address.Locality.AdminDivision2 = parsedAddress["county"] as string;
                }

                if (parsedAddress.ContainsKey("city"))
                {
                    address.Locality.AdminDivision3 = parsedAddress["city"] as string;
                }

                if (parsedAddress.ContainsKey("postalCode"))
                {
                    address.Locality.PostalCode = parsedAddress["postalCode"] as string;
                }

                if (parsedAddress.ContainsKey("countryCode"))
                {
                    var countryISO3 = parsedAddress["countryCode"] as string;
                    // countryCode is treated as an ISO3 code; the stored value is the one held by
                    // the country data service, and an unknown code leaves it unset.
                    var vendorCountry = _countryDataService.RetrieveCountryByISO3Abbr(countryISO3);
                    if (vendorCountry != null)
                    {
                        address.Locality.CountryISO3Abbr = vendorCountry.ISO3Abbr;
                    }
                }
            }

            return address;
        }

        private string ParseLocationName(Dictionary<string, object> location)
        {
            // The item's title becomes the point-of-interest name; it is null when absent or not a
            // string.
            if (location.ContainsKey("title"))
            {
                return location["title"] as string;
            }

            return null;
        }

        /// <summary>
        /// Null becomes an empty string; only "\r\n" pairs become spaces before Trim.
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

        // Fields (5)

        // Conversion factor to translate decimal to Integer
        private static readonly int _coordinateConversionFactor = 1000000;

        // Score Percantage For Confidence Levels
        private const int _minScoreExact = 100;
        /// <summary>
        /// The thresholds are percentages and must stay in descending order for the if chain in
        /// ParseLocationGeocodeConfidence to pick the right band.
        /// </summary>
        private const int _minScoreHigh = 90;
        private const int _minScoreMedium = 75;
        private const int _minScoreLow = 50;

        // Others (4)

        private readonly UserSession _userSession;
        private readonly ICustomLogger _logger;
        private readonly ICountryDataService _countryDataService;
        /// <summary>
        /// Supplies the server URL and API key that are read fresh on each retrieval.
        /// </summary>
        private readonly IVendorDataService _vendorDataService;
    }
}
