/*
 * Adds an unrouted-only flag, zone assignment and option-driven retrieval to the viewport-based
 * contract of ISpatialDataService, so implementers must also provide PerformSpatialQuery and
 * SpatialViewport.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for retrieving service locations.
    /// </summary>
    public interface IServiceLocationDataService : ISpatialDataService
    {
        bool RetrieveUnroutedLocationsOnly { get; set; }

        /// <summary>
        /// Applies a single zone string to the given list of service locations; the bool reports
        /// the outcome.
        /// </summary>
        bool AssignZone(List<ServiceLocation> serviceLocations, string zone);
        /// <summary>
        /// info defaults to null, so callers may pass only the options.
        /// </summary>
        RetrievalResults RetrieveResults(
            RetrievalOptions options, RetrievalInformation info = null);
    }
}
