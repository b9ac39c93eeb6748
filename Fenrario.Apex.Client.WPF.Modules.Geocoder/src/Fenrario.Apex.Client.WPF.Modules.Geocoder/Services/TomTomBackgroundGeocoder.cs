/*
 * Geocodes a service location or a free-text query through TomTom's HTTP search service and turns
 * the JSON results into candidates. RetrieveCandidates builds the query text and gets the server
 * URL and license key from the vendor data service. It then issues a synchronous GET and hands the
 * body to ParseGeocodeResponse, which maps each result's position, address, POI name and match
 * score through the private parsers. ProcessCandidates then computes each candidate's distance and
 * copies the candidates into the GeocodeCandidates collection. Both of those methods override
 * BackgroundGeocoder members.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Mapping.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Services
{
    public class TomTomBackgroundGeocoder : BackgroundGeocoder
    {
        #region Data Members

        /// <summary>
        /// Coordinates are stored as integers scaled by one million, keeping six decimal places of
        /// degrees: 47.6062095 rounds to 47.606210 and becomes 47606210.
        /// </summary>
        private static readonly int _coordinateConversionFactor = 1000000;
        private readonly UserSession _userSession;
        private readonly ICustomLogger _logger;
        private readonly ICountryDataService _countryDataService;
        private readonly IVendorDataService _vendorDataService;
        /// <summary>
        /// Score thresholds on a 0 to 100 scale, checked from highest down: 100 or more is Exact,
        /// 90 to 99 High, 75 to 89 Medium, and 0 to 74 Low.
        /// </summary>
        private const int _minScoreExact = 100;
        private const int _minScoreHigh = 90;
        private const int _minScoreMedium = 75;
        private const int _minScoreLow = 0;

        #endregion

        #region Constructor

        public TomTomBackgroundGeocoder(IUnityContainer container, ICustomLogger logger, ICountryDataService countryDataService, IVendorDataService vendorDataService, UserSession userSession) : base(container, logger)
        {
            _logger = logger;
            _userSession = userSession;
            _countryDataService = countryDataService;
            _vendorDataService = vendorDataService;

            // MaxCandidates defaults to 5 and can be changed later through its public setter.
            MaxCandidates = 5;
        }

        #endregion

        #region Properties

        /// <summary>
        /// This class never creates the collection; until one is assigned, ProcessCandidates still
        /// computes distances but keeps nothing.
        /// </summary>
        public ObservableCollection<IGeocodeCandidate> GeocodeCandidates { get; set; }

        /// <summary>
        /// Determines the maximum number of alternative address candidates to return
        /// for the entered address or POI.
        /// </summary>
        public int MaxCandidates { get; set; }

        /// <summary>
        /// Optional: the query address string to be passed in when geocoding by string (no ServiceLocation)
        /// </summary>
        public String QueryAddressString { get; set; }

        #endregion

        #region Public Methods

        ///<summary>
        ///Process the list of retrieved alternate candidate addresses and updates 
        ///</summary>
        public override void ProcessCandidates(List<IGeocodeCandidate> candidates)
        {
            // The clear happens before the input is checked, so a null or empty candidate list
            // still empties the bound collection.
            if (GeocodeCandidates != null)
            {
                GeocodeCandidates.Clear();
            }

            if (candidates != null)
            {
                foreach (var candidate in candidates)
                {
                    // Only TomTomGeocodeCandidate instances are kept; candidates of any other type
                    // are skipped before distance computation.
                    if (candidate is TomTomGeocodeCandidate)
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

        #endregion

        #region Protected Methods

        protected override List<IGeocodeCandidate> RetrieveCandidates()
        {
            // A non-null QueryAddressString, even an empty one, takes precedence over the current
            // service location.
            var queryAddress = QueryAddressString;

            if (queryAddress == null)
            {
                // With neither a query string nor a selected location, no request is made and null
                // is returned.
                if (CurrentServiceLocation == null)
                {
                    _logger.LogInfo("Request to Retrieve Geocode Candidate List was not made, because a Service Location has not been selected.");
                
                    return null;
                }

                // Example: description "Main Store" with address string "12 Oak St\r\nSpringfield"
                // gives "Main Store, 12 Oak St Springfield".
                queryAddress = RemoveNewLines(CurrentServiceLocation.Description) + ", " + RemoveNewLines(CurrentServiceLocation.Address.AddressString);
            }

            // Collapses every whitespace run, including lone \n, \r or tabs that RemoveNewLines
            // leaves, into one space: "12  Oak\tSt" becomes "12 Oak St".
            queryAddress = System.Text.RegularExpressions.Regex.Replace(queryAddress, @"\s+", " ");
            
            List<IGeocodeCandidate> geocodeCandidates = null;
            VendorData vendorData = _vendorDataService.RetrieveGeocodeVendorData("TomTom", "Geocode");
            // The encoded query becomes the path segment between the vendor ServerUrl and ".JSON".
            // The license key and a fixed idxSet list follow as query parameters, and the whole
            // URL then goes through UrlPathEncode.
            var serviceUrl = HttpUtility.UrlPathEncode(string.Format("{0}{1}.JSON?key={2}&idxSet={3}", vendorData.ServerUrl, HttpUtility.UrlEncode(queryAddress), vendorData.LicenseKey, "POI,Str,PAD,Geo,Addr"));

            // ServicePointManager is process-wide, so this TLS setting also applies to every later
            // HttpWebRequest in the application, not just this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(serviceUrl);
            
            // Only the request, the read and the parse are inside the try; a failure there is
            // logged and null is returned. The vendor lookup and URL building above can still
            // throw to the caller.
            try
            {
                string locationServiceResponse = string.Empty;

                using (var response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        // The whole body is read into a string first, so parsing runs only after
                        // the response and stream are closed.
                        locationServiceResponse = new StreamReader(stream).ReadToEnd();
                    }
                }
                geocodeCandidates = ParseGeocodeResponse(locationServiceResponse);
            }
            catch (Exception ex)
            {
                _logger.LogError("TomTom Geocoder Error: " + ex.Message, false);
            }
            
            return geocodeCandidates;
        }

        private List<IGeocodeCandidate> ParseGeocodeResponse(string jsonResponse)
        {
            var geoCodeConfidences = new List<IGeocodeCandidate>();
            // A plain text replace on the raw JSON, so every "__type" occurrence is renamed,
            // wherever it appears.
            jsonResponse = jsonResponse.Replace("__type", "resourceType");
            var deserializer = new JavaScriptSerializer();
            // JavaScriptSerializer turns JSON objects into Dictionary<string, object> and arrays
            // into ArrayList. A missing "results" key throws KeyNotFoundException, caught in
            // RetrieveCandidates; a non-array "results" value gives null and so an empty list.
            var locations = deserializer.Deserialize<Dictionary<string, object>>(jsonResponse)["results"] as System.Collections.ArrayList;
            
            if (locations != null && locations.Count > 0)
            {
                // The typed foreach casts each element, so a non-object entry in results throws,
                // and the whole response yields null from RetrieveCandidates.
                foreach (Dictionary<string, object> location in locations)
                {
                    var candidate = new TomTomGeocodeCandidate();

                    candidate.Coordinate = ParseLocationCoordinate(location);
                    candidate.Address = ParseLocationAddress(location);
                    candidate.PointOfInterestName = ParseLocationName(location);
                    // Quality keeps the confidence enum's underlying integer value rather than the
                    // raw score.
                    candidate.Quality = (int)ParseLocationGeocodeConfidence(location);

                    geoCodeConfidences.Add(candidate);
                }
            }

            return geoCodeConfidences;
        }

        /// <summary>
        /// Returns Unknown when there is no "matchConfidence" key. If the key exists but has no
        /// usable score, the score stays 0 and maps to Low.
        /// </summary>
        private TomTomGeocodeCandidate.TomTomGeocodeConfidence ParseLocationGeocodeConfidence(Dictionary<string, object> location)
        {
            var geoCodeConfidence = TomTomGeocodeCandidate.TomTomGeocodeConfidence.Unknown;
            if (location.ContainsKey("matchConfidence"))
            {
                var matchConfidence = location["matchConfidence"] as Dictionary<string, object>;

                int score = 0;

                if (matchConfidence != null && matchConfidence.ContainsKey("score"))
                {
                    object tomTomscore = matchConfidence["score"];

                    // The fraction is scaled to 0 to 100 whichever numeric type the deserializer
                    // boxed: 0.934 becomes 93 and High, an integer 1 becomes 100 and Exact.
                    // Math.Round defaults to rounding half to even, so 0.745 lands on 74 and Low.
                    if (tomTomscore is int)
                    {
                        score = (int)tomTomscore * 100;
                    }
                    else if (tomTomscore is double)
                    {
                        score = (int)Math.Round((double)tomTomscore * 100);
                    }
                    else if (tomTomscore is decimal)
                    {
                        score = (int)Math.Round((decimal)tomTomscore * 100);
                    }
                }

                // A negative score matches no threshold and leaves the confidence Unknown.
                if (score >= _minScoreExact) geoCodeConfidence = TomTomGeocodeCandidate.TomTomGeocodeConfidence.Exact;
                else if (score >= _minScoreHigh) geoCodeConfidence = TomTomGeocodeCandidate.TomTomGeocodeConfidence.High;
                else if (score >= _minScoreMedium) geoCodeConfidence = TomTomGeocodeCandidate.TomTomGeocodeConfidence.Medium;
                else if (score >= _minScoreLow) geoCodeConfidence = TomTomGeocodeCandidate.TomTomGeocodeConfidence.Low;

            }
            return geoCodeConfidence;
        }
        
        private Coordinate ParseLocationCoordinate(Dictionary<string, object> location)
        {
            // The direct indexer and cast mean a result without a "position" key throws and aborts
            // the whole parse; the null check only handles a JSON null there.
            var position = (Dictionary<string, object>)location["position"];
            
            if (position != null)
            {
                // Rounding to six places away from zero before scaling keeps the int cast exact:
                // -122.3320708 becomes -122.332071 and then -122332071.
                decimal latitude = Math.Round(Convert.ToDecimal(position["lat"]), 6, MidpointRounding.AwayFromZero);
                decimal longitude = Math.Round(Convert.ToDecimal(position["lon"]), 6, MidpointRounding.AwayFromZero);
                return new Coordinate
                {
                    Latitude = (int)(latitude * _coordinateConversionFactor),
                    Longitude = (int)(longitude * _coordinateConversionFactor)
                };
            }

            return new Coordinate();
        }

        /// <summary>
        /// The returned Address is never null. Its Locality is created only when the result has an
        /// "address" object, so an address-less result gets an Address with no Locality.
        /// </summary>
        private Address ParseLocationAddress(Dictionary<string, object> location)
        {
            var address = new Address();

            if (location.ContainsKey("address"))
            {
                var addressDictionary = (Dictionary<string, object>)location["address"];

                // A street number is used only together with a street name: "221" and "Baker
                // Street" give "221 Baker Street". A number with no name is dropped.
                if (addressDictionary.ContainsKey("streetName"))
                {
                    if (addressDictionary.ContainsKey("streetNumber"))
                    {
                        address.AddressLine1 = (addressDictionary["streetNumber"] as string) + " " + addressDictionary["streetName"];
                    }
                    else
                    {
                        address.AddressLine1 = addressDictionary["streetName"] as string;
                    }
                }
                
                address.Locality = new Locality();
                // Maps TomTom's subdivision levels onto the locality: countrySubdivision to
                // AdminDivision1, countrySecondarySubdivision to AdminDivision2, municipality to
                // AdminDivision3.
                if (addressDictionary.ContainsKey("countrySubdivision"))
                {
                    address.Locality.AdminDivision1 = addressDictionary["countrySubdivision"] as string;
                }
                if (addressDictionary.ContainsKey("countrySecondarySubdivision"))
                {
                    address.Locality.AdminDivision2 = addressDictionary["countrySecondarySubdivision"] as string;
                }
                if (addressDictionary.ContainsKey("municipality"))
                {
                    address.Locality.AdminDivision3 = addressDictionary["municipality"] as string;
                }
                if (addressDictionary.ContainsKey("postalCode"))
                {
                    address.Locality.PostalCode = addressDictionary["postalCode"] as string;
                }

                // The country is set only when the ISO3 code resolves through the country data
                // service, and the stored value comes from the service's record rather than the
                // raw response text.
                if (addressDictionary.ContainsKey("countryCodeISO3"))
                {
                    var threeCharIsoAbbreviation = addressDictionary["countryCodeISO3"] as string;
                    var country = _countryDataService.RetrieveCountryByISO3Abbr(threeCharIsoAbbreviation);
                    if (country != null)
                    {
                        address.Locality.CountryISO3Abbr = country.ISO3Abbr;
                    }
                }
            }

            return address;
        }

        /// <summary>
        /// Returns the POI name only for results carrying a "poi" object with a "name";
        /// address-only results give null.
        /// </summary>
        private string ParseLocationName(Dictionary<string, object> location)
        {
            if (location.ContainsKey("poi"))
            {
                var poiDictionary = (Dictionary<string, object>)location["poi"];
                if (poiDictionary.ContainsKey("name"))
                {
                    return poiDictionary["name"] as string;
                }
            }
            return null;
        }

        /// <summary>
        /// Null becomes empty, so a location without a description yields a query starting with ",
        /// ". Only the "\r\n" pair is replaced here; lone "\n" or "\r" are collapsed later by the
        /// whitespace regex in RetrieveCandidates.
        /// </summary>
        private static string RemoveNewLines(string input)
        {
            if (input == null) return string.Empty;
            //Remove new lines to prevent failure on Geocoding
            input = input.Replace("\r\n", " ").Trim();
            return input;
        }

        #endregion

    }
}
