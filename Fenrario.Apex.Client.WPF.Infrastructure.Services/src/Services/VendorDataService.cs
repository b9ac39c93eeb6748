/*
 * Looks up vendor data by vendor identifier and usage, and the geocoder vendor for the current
 * region, through query and mapping services resolved from the Unity container. Vendor data is
 * kept in a static list and served from it on later matching requests; the geocoder vendor is
 * fetched from the server on every call. Both requests carry a session header built once from the
 * user session's GUID. Server failures go to ServiceTool.HandleServerException, which logs and
 * reports them, so callers only see a null or default result.
 */
using System;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class VendorDataService : IVendorDataService
    {
        #region Properties

        /// <summary>
        /// Static, so it is shared by every instance. Each constructor run replaces it with a new
        /// empty list.
        /// </summary>
        private static System.Collections.Generic.List<VendorData> _vendors;

        private readonly SessionHeader _sessionHeader;
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;

        #endregion Properties

        public VendorDataService(UserSession userSession, IUnityContainer container,
            ICustomLogger logger)
        {
            _vendors = new System.Collections.Generic.List<VendorData>();
            _sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };
            _container = container;
            _logger = logger;
            _logger.SetLoggerName(GetType());
        }

        public VendorData RetrieveGeocodeVendorData(string identifier, string usage)
        {
            // Matching ignores case on both vendor and usage. For example, "Vendor1"/"Geocode"
            // hits an entry stored as "vendor1"/"geocode".
            VendorData vendorData = _vendors.Find(v => v.Vendor.ToLower() == identifier.ToLower() && v.Usage.ToLower() == usage.ToLower());
            if (vendorData != null)
            {
                return vendorData;
            }

            //vendorData not available in cache, need to make a service call to retrieve.
            var queryService = _container.Resolve<IQueryService>();
            var request = new RetrieveVendorDataRequest(_sessionHeader, identifier, usage);

            try
            {
                using (_logger.CreateDebugScope("QueryService.RetrieveVendorData"))
                {
                    vendorData = queryService.RetrieveVendorData(request).RetrieveVendorDataResult;
                }
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "QueryService.RetrieveVendorData",
                    ProjectResources.DataRetrievalError, _logger);
            }

            // Stays null when the call threw, so failures are not cached and the next request for
            // the same pair asks the server again.
            if (vendorData != null)
            {
                _vendors.Add(vendorData);
            }

            return vendorData;
        }

        public GeocoderVendor GetGeocoderVendor()
        {
            var request = new GetGeocoderVendorRequest()
            {
                regionContext = SingleRegionContext.Current,
                SessionHeader = _sessionHeader
            };

            var mappingService = _container.Resolve<IMappingService>();
            // Returned unchanged if the service call throws.
            var geocoderVendor = default(GeocoderVendor);

            try
            {
                using (_logger.CreateDebugScope("MappingService.GetGeocoderVendor"))
                {
                    geocoderVendor = (GeocoderVendor)mappingService.GetGeocoderVendor(request).GetGeocoderVendorResult;
                }
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "MappingService.GetGeocoderVendor",
                    ProjectResources.DataRetrievalError, _logger);
            }

            return geocoderVendor;
        }
    }
}
