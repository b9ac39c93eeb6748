/*
 * Loads the country list for the signed-in user from the query service and keeps it in static
 * lists and dictionaries shared by every instance. Users with compliance permission get compliance
 * countries, each filled with sorted compliance and IFTA state names, and the driver-license
 * country list is refreshed in the same pass. Other users get the plain country list and no
 * driver-license countries. The getters load lazily, treating an empty list as not yet loaded. The
 * two dictionaries are built from AvailableCountries on their first access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Provides the countries available to the current user, retrieved from the
    /// query service and cached after the first retrieval.
    /// </summary>
    public class CountryDataService : ICountryDataService
    {
        private IQueryService _queryService;
        private ICustomLogger _customLogger;
        /// <summary>
        /// Static, so every instance reads and writes the same cache, but each constructor call
        /// replaces it with a new empty list.
        /// </summary>
        private static List<Country> _countries;
        private static List<Country> _complianceDriverLicenseCountries;
        /// <summary>
        /// Built once on first access from whatever AvailableCountries holds then; nothing in this
        /// class resets it to null, so a later RefreshCountries does not rebuild it.
        /// </summary>
        private static Dictionary<Country, string> _abbreviationsDictionary;
        private static Dictionary<string, Country> _countriesDictionary;
        private SessionHeader _sessionHeader;
        private IUserMessageService _userMessageService;

        public CountryDataService(IQueryService queryService, UserSession userSession,
                    IUserMessageService userMessageService, ICustomLogger customLogger)
        {
            _queryService = queryService;
            // Built once from the session Guid and passed with every request this class sends.
            _sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };
            _userMessageService = userMessageService;
            _customLogger = customLogger;

            _customLogger.SetLoggerName(GetType());

            // Replacing the shared lists here throws away any countries loaded through an earlier
            // instance, so the next getter access calls the server again.
            _countries = new List<Country>();
            _complianceDriverLicenseCountries = new List<Country>();

        }


        /// <summary>
        /// List of available countries for the current loggedin user. This information 
        /// is obtained once and assumed to not be changing.
        /// </summary>
        public List<Country> AvailableCountries
        {
            get
            {
                // An empty list counts as not loaded, so if the server returns no countries, or
                // the load fails, every access calls the server again.
                if (_countries.Count == 0)
                    RefreshCountries();
                return _countries;
            }
        }

        /// <summary>
        /// List of available countries for a license.
        /// </summary>
        public List<Country> ComplianceDriverLicenseCountries
        {
            get
            {
                // For users without compliance permission the refresh clears the list and returns,
                // so it stays empty and each access repeats that check.
                if (_complianceDriverLicenseCountries.Count == 0)
                    RefreshComplianceDriverLicenseCountries();
                return _complianceDriverLicenseCountries;
            }
        }

        /// <summary>
        /// Returns the ISO3Abbr of each country as a dictionary keyed on the Country.
        /// </summary>
        public Dictionary<Country, string> CountryAbbreviationDictionary
        {
            get
            {
                if (_abbreviationsDictionary == null)
                {
                    _abbreviationsDictionary = new Dictionary<Country, string>();
                    // Reading AvailableCountries may trigger the server load. The field is
                    // assigned before the loop, so if Add throws on a duplicate ISO3Abbr, later
                    // accesses return the partly filled dictionary.
                    foreach (Country country in AvailableCountries)
                    {
                        _abbreviationsDictionary.Add(country, country.ISO3Abbr);
                    }
                }
                return _abbreviationsDictionary;
            }
        }

        /// <summary>
        /// Returns the Countries represented as a dictionary keyed on the ISO3Abbr.
        /// </summary>
        public Dictionary<string, Country> CountryDictionary
        {
            get
            {
                if (_countriesDictionary == null)
                {
                    _countriesDictionary = new Dictionary<string, Country>();
                    foreach (Country country in AvailableCountries)
                    {
                        // A duplicate ISO3Abbr makes Add throw ArgumentException, and a null one
                        // throws ArgumentNullException, leaving this shared dictionary partly
                        // filled.
                        _countriesDictionary.Add(country.ISO3Abbr, country);
                    }
                }
                return _countriesDictionary;
            }
        }

        /// <summary>
        /// Given a country isoAbbr retrieve the appropriate country.
        /// </summary>
        /// <param name="isoAbbr">2 character string representing a country.</param>
        /// <returns>Country or null if not found.</returns>
        public Country RetrieveCountryByISO2Abbr(string isoAbbr)
        {
            // Linear scan using ordinal, case-sensitive string equality, so "us" will not match
            // "US". List.Find returns null when nothing matches.
            return AvailableCountries.Find(delegate (Country c) { return c.ISO2Abbr == isoAbbr; });
        }

        /// <summary>
        /// Given a country isoAbbr retrieve the appropriate country.
        /// </summary>
        /// <param name="isoAbbr">3 character string representing a country.</param>
        /// <returns>Country or null if not found.</returns>
        public Country RetrieveCountryByISO3Abbr(string isoAbbr)
        {
            return AvailableCountries.Find(delegate (Country c) { return c.ISO3Abbr == isoAbbr; });
        }

        /// <summary>
        /// Given a country isoAbbr retrieve the appropriate driver license country.
        /// </summary>
        /// <param name="isoAbbr">3 character string representing a country.</param>
        /// <returns>Country or null if not found.</returns>
        public Country RetrieveComplianceDriverLicenseCountryByISO3Abbr(string isoAbbr)
        {
            // Searches only the driver-license list, which stays empty for users without
            // compliance permission, so for them this returns null.
            return ComplianceDriverLicenseCountries.Find(delegate (Country c) { return c.ISO3Abbr == isoAbbr; });
        }

        public void RefreshCountries()
        {
            // Cleared before the try, so a failed call leaves the list empty and the next
            // AvailableCountries access retries.
            _countries.Clear();
            try
            {
                if (UserPermissions.HasCompliance)
                {
                    RetrieveComplianceCountriesRequest request = new RetrieveComplianceCountriesRequest(_sessionHeader);
                    // The wait service stays alive only for the server call and the state lookups.
                    // It is disposed before the driver-license refresh starts.
                    using (new ApplicationWaitService())
                    {
                        using (_customLogger.CreateDebugScope("IQueryService.RetrieveComplianceCountries"))
                        {
                            RetrieveComplianceCountriesResponse response = _queryService.RetrieveComplianceCountries(request);
                            if (response != null)
                            {
                                _countries.AddRange(response.RetrieveComplianceCountriesResult);
                                _customLogger.LogDebug(string.Format("Retrieved {0} countries from the server.",
                                                    response.RetrieveComplianceCountriesResult.Length));
                                // Makes two more server calls per country. With 50 countries that
                                // is 100 calls after the first one. If any of them throws, the
                                // list keeps its countries but some have no state names.
                                GetCountriesStates(_countries);
                            }
                        }
                    }
                    // Inside the try, so an exception in the calls above skips this refresh and
                    // leaves the driver-license list as it was cleared or loaded earlier.
                    RefreshComplianceDriverLicenseCountries();
                }
                else
                {
                    RetrieveCountriesRequest request = new RetrieveCountriesRequest(_sessionHeader);
                    using (new ApplicationWaitService())
                    {
                        using (_customLogger.CreateDebugScope("IQueryService.RetrieveCountries"))
                        {
                            RetrieveCountriesResponse response = _queryService.RetrieveCountries(request);
                            if (response != null)
                            {
                                _countries.AddRange(response.RetrieveCountriesResult);
                                _customLogger.LogDebug(string.Format("Retrieved {0} countries from the server.",
                                                    response.RetrieveCountriesResult.Length));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either branch go to the shared handler. The list keeps whatever
                // was added before the failure.
                ServiceTool.HandleServerException(ex, "QueryService.RetrieveCountries",
                    ProjectResources.ItemRetrievalAction, _customLogger, true);
            }
        }

        /// <summary>
        /// Changes the Country objects in the passed list in place, so callers holding those
        /// objects see the new state names.
        /// </summary>
        private void GetCountriesStates(List<Country> countryList)
        {
            // Iterate through compliance countries, retrieve set of available
            // states for each
            foreach (Country country in countryList)
            {
                RetrieveComplianceStateNamesForCountryRequest complianceRequest = new RetrieveComplianceStateNamesForCountryRequest(_sessionHeader, country);
                RetrieveComplianceStateNamesForCountryResponse complianceResponse = _queryService.RetrieveComplianceStateNamesForCountry(complianceRequest);
                // ToList copies the returned array into a new list, which the next line sorts
                // without touching the response.
                country.ComplianceStatesNames = complianceResponse.RetrieveComplianceStateNamesForCountryResult.ToList();
                // Sorted with the default string comparer, which depends on the current culture.
                country.ComplianceStatesNames.Sort();

                RetrieveIftaStateNamesForCountryRequest iftaRequest = new RetrieveIftaStateNamesForCountryRequest(_sessionHeader, country);
                RetrieveIftaStateNamesForCountryResponse iftaResponse = _queryService.RetrieveIftaStateNamesForCountry(iftaRequest);
                country.IftaStatesNames = iftaResponse.RetrieveIftaStateNamesForCountryResult.ToList();
                // Same pattern as the compliance names, giving each country a separate sorted IFTA
                // list.
                country.IftaStatesNames.Sort();
            }
        }

        private void RefreshComplianceDriverLicenseCountries()
        {
            // Cleared before the permission check, so a user without compliance always ends with
            // an empty list.
            _complianceDriverLicenseCountries.Clear();
            try
            {
                // Returning inside the try is fine here because there is nothing to clean up after
                // the clear.
                if (!UserPermissions.HasCompliance) return;

                RetrieveComplianceDriverLicenseCountriesRequest request = new RetrieveComplianceDriverLicenseCountriesRequest(_sessionHeader);
                using (new ApplicationWaitService())
                {
                    using (_customLogger.CreateDebugScope("IQueryService.RetrieveComplianceDriverLicenseCountries"))
                    {
                        RetrieveComplianceDriverLicenseCountriesResponse response = _queryService.RetrieveComplianceDriverLicenseCountries(request);
                        if (response != null)
                        {
                            _complianceDriverLicenseCountries.AddRange(response.RetrieveComplianceDriverLicenseCountriesResult);
                            _customLogger.LogDebug(string.Format("Retrieved {0} countries from the server.",
                                                response.RetrieveComplianceDriverLicenseCountriesResult.Length));
                            // Runs the same per-country state lookup as RefreshCountries. A
                            // country in both lists is looked up twice if the server returns
                            // separate objects for it.
                            GetCountriesStates(_complianceDriverLicenseCountries);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the list keeps any countries added before the exception, so a later
                // access does not retry unless the list is empty.
                ServiceTool.HandleServerException(ex, "QueryService.RetrieveLicenseIssuingCountries",
                    ProjectResources.ItemRetrievalAction, _customLogger, true);
            }
        }

        /// <summary>
        /// Handles a FaultException.
        /// </summary>
        /// <param name="fault">The fault exception to handle.</param>
        private void HandleFaultException(FaultException fault, string actionErrorTitle)
        {
            // Only a typed fault with a TransferErrorCode detail produces a message to the user,
            // showing its status as a localized string. Any other FaultException is only logged.
            if (fault is FaultException<TransferErrorCode> faultDetail)
            {
                _userMessageService.ShowMessage(faultDetail.Detail.Status.ToLocalizedString(), actionErrorTitle, null);
            }
            // Logged for every fault, whether or not a message was shown.
            _customLogger.LogError("Exception thrown while retrieving countries server.", fault, false);
        }

    }
}
