/*
 * Contract for country data. It offers the full country list and a separate driver-license
 * compliance list, lookups by two- or three-letter ISO abbreviation, two dictionaries between
 * countries and strings, and RefreshCountries.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface ICountryDataService
    {
        List<Country> AvailableCountries { get; }

        List<Country> ComplianceDriverLicenseCountries { get; }

        Country RetrieveCountryByISO2Abbr(string isoAbbr);

        Country RetrieveCountryByISO3Abbr(string isoAbbr);

        Country RetrieveComplianceDriverLicenseCountryByISO3Abbr(string isoAbbr);

        Dictionary<Country, string> CountryAbbreviationDictionary { get; }

        Dictionary<string, Country> CountryDictionary { get; }

        void RefreshCountries();
    }
}
