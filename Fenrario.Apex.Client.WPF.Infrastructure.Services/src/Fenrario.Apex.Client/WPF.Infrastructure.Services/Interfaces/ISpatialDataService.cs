using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service interface which includes spatial data re-retrieval based on the
    /// provided viewport properties.
    /// </summary>
    public interface ISpatialDataService
    {
        /// <summary>
        /// Read-write flag declared next to SpatialViewport. IServiceLocationDataService inherits
        /// both.
        /// </summary>
        bool PerformSpatialQuery { set; get; }

        /// <summary>
        /// Gets or sets the spatial viewport.
        /// </summary>
        Viewport SpatialViewport { get; set; }
    }
}
