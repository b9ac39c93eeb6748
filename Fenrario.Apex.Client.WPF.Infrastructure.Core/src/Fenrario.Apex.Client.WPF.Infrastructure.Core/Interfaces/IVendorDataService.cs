using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Each retrieval appends usage data, so calls have side effects and repeating one records
    /// usage again. Vendor choice for recurring orders comes separately from GetGeocoderVendor.
    /// </summary>
    public interface IVendorDataService
    {
        /// <summary>
        /// The method checks whether the given geocode is in the vendor
        /// cache and whether or not it has a usage limit and is permitted.
        /// </summary>
        /// <param name="identifier">
        /// The identifying information or parameter(s) to respond on the 
        /// <see cref="GeocodeVendorData"></see>.
        /// </param>
        /// <param name="usage">
        /// Appends usage data after each retrieval.
        /// </param>
        /// <returns>
        /// A <see cref="VendorData"></see> containing the vendor data
        /// that was requested.
        /// </returns>
        VendorData RetrieveGeocodeVendorData(string identifier, string usage);
        
        /// <summary>
        /// A <see cref="GeocoderVendor"></see> that represents the vendor 
        /// to use to geocode a recurring order.
        /// </summary>
        /// <returns>A <see cref="GeocoderVendor"></see></returns>
        GeocoderVendor GetGeocoderVendor();
    }
}
