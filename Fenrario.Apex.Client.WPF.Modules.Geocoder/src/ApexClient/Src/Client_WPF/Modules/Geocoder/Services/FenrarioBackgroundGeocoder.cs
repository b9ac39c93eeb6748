/*
 * Geocodes the selected service location through the injected mapping service instead of a raw
 * HTTP call. RetrieveCandidates sends the location's address and description as a single named
 * place, tagged with the current region context and the session guid, and wraps each result in a
 * FenrarioGeocodeCandidate. ProcessCandidates computes a distance for each candidate and sorts it
 * into PointsOfInterest or StreetCandidates. MaxPOICandidates and MaxStreetCandidates, both 5 by
 * default, are the limits placed in the request.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Services
{
    /// <summary>
    /// Background Geocoder to the Fenrario mapping service
    /// </summary>
    public class FenrarioBackgroundGeocoder : BackgroundGeocoder
    {
        /// <summary>
        /// Full contructor with injection
        /// </summary>
        public FenrarioBackgroundGeocoder(IUnityContainer container, IMappingService geocoderService, ICustomLogger logger, 
            UserSession userSession)
            : base(container, logger)
        {
            _logger = logger;
            _geocoderService = geocoderService;
            _userSession = userSession;

            // These defaults go into the request as MaxPOICandidates and MaxArcCandidates.
            MaxPOICandidates = 5;
            MaxStreetCandidates = 5;
        }


        /// <summary>
        /// Receives every candidate that is not a point of interest; while unbound (null), those
        /// candidates are dropped.
        /// </summary>
        public ObservableCollection<IGeocodeCandidate> StreetCandidates { get; set; }

        public ObservableCollection<IGeocodeCandidate> PointsOfInterest { get; set; }

        public int MaxStreetCandidates { get; set; }

        public int MaxPOICandidates { get; set; }

        /// <summary>
        /// Fills the observable candidate collections, splitting out the POIs
        /// </summary>
        /// <param name="candidates"></param>
        public override void ProcessCandidates(List<IGeocodeCandidate> candidates)
        {
            // clear the previous completed values
            if (PointsOfInterest != null)
            {
                // Both collections are cleared first so they hold only this batch; a null
                // candidates list leaves both empty.
                PointsOfInterest.Clear();
            }

            if (StreetCandidates != null)
            {
                StreetCandidates.Clear();
            }

            if (candidates  != null)
            {
                // segregate candidates into POIs and Streets
                foreach (var candidate in candidates)
                {
                    // Candidates of any other type are skipped without a distance.
                    var fenraRioCandidate = candidate as FenrarioGeocodeCandidate;
                    if (fenraRioCandidate != null)
                    {
                        // The distance is computed before the split, even if the target collection
                        // is unbound.
                        ComputeDistance(candidate);

                        // IsPointOfInterestCandidate alone decides the split; everything else
                        // counts as a street candidate.
                        if (fenraRioCandidate.IsPointOfInterestCandidate())
                        {
                            if (PointsOfInterest != null)
                            {
                                PointsOfInterest.Add(candidate);
                            }
                        }
                        else if (StreetCandidates != null)
                        {
                            StreetCandidates.Add(candidate);
                        }
                    }  
                }
            }
        }
        
        // Protected Methods (1)

        /// <summary>
        /// Retrieves Candidates from the Fenrario Geocoder 
        /// </summary>
        protected override List<IGeocodeCandidate> RetrieveCandidates()
        {
            // This geocoder has no free-text query, so without a selected location it logs and
            // returns null.
            if (CurrentServiceLocation == null)
            {
                _logger.LogInfo("Request to Retrieve Geocode Candidate List was not made, because a Service Location has not been selected.");
                return null;
            }

            List<IGeocodeCandidate> candidates = null;

            // create the request
            var options = new RetrieveGeocodeCandidateOptions();
            // The street limit is sent as the arc candidate limit.
            options.MaxArcCandidates = MaxStreetCandidates;
            options.MaxPOICandidates = MaxPOICandidates;
            options.GeocodingOptions = new GeocodeOptions
                                               {
                                                        NetworkArcCandidatePropertyInclusionMode = PropertyInclusionMode.AllCurrent,
                                                        NetworkPOICandidatePropertyInclusionMode = PropertyInclusionMode.AllCurrent,
                                                        NetworkPointAddressCandidatePropertyInclusionMode = PropertyInclusionMode.AllCurrent,
                                                        GeocoderVendor = GeocoderVendor.Fenrario
                                               };

            // The request holds exactly one named place, built from the current location.
            var criteria = new GeocodeCriteria
                                {
                                    NamedPlaces = new[]
                                                      {
                                                              new NamedPlace
                                                                  {
                                                                      PlaceAddress = CurrentServiceLocation.Address,
                                                                      PlaceName =  CurrentServiceLocation.Description
                                                                  }
                                                      }
                                };
        
            // The session guid is read from the user session on every call, so a changed session
            // is reflected on the next request.
            var req = new RetrieveGeocodeCandidatesRequest
                          {
                              regionContext = SingleRegionContext.Current,
                              criteria = criteria,
                              options = options,
                              SessionHeader = new SessionHeader { SessionGuid = _userSession.Guid }
                          };

            // invoke the service method
            try
            {
                // The service call is inside the try, so any fault is logged rather than thrown.
                var response = _geocoderService.RetrieveGeocodeCandidates(req);

                // The list is created only after the call returns: a failed call yields null, and
                // a reply with no results yields an empty list.
                candidates = new List<IGeocodeCandidate>();

                var geocodeResults = response.RetrieveGeocodeCandidatesResult;

                // Only the first result set is read. An exception after this point is caught, and
                // the list as filled so far is returned.
                if (geocodeResults.Length > 0)
                {
                    foreach (var result in geocodeResults[0].Results)
                    {
                        var candidate = new FenrarioGeocodeCandidate(result);
                        candidates.Add(candidate);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged.
                _logger.LogError(ex.Message, false);
            }

            return candidates;
        }

        // Others (3)

        private readonly IMappingService _geocoderService;        
        /// <summary>
        /// Supplies the Guid placed in each request's SessionHeader.
        /// </summary>
        private readonly UserSession _userSession;
        private readonly ICustomLogger _logger;

    }
}
