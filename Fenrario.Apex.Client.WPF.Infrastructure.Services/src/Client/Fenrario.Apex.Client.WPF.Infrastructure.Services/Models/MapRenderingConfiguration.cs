using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Mapping.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Models
{
    /// <summary>
    /// Deserialized configuration for MapRendering
    /// </summary>
    public class MapRenderingConfiguration
    {
        /// <summary>
        /// Map tile rendering services base URI.
        /// </summary>
        public string MapRenderingServerUri { get; set; }
        /// <summary>
        /// Tile cache built into map control for base map tiles.
        /// </summary>
        public MapTileCache DefaultTileCache { get; set; }
        /// <summary>
        /// Tile cache built into map control for satellite photo base map tiles.
        /// </summary>
        public MapTileCache SatelliteTileCache { get; set; }
        /// <summary>
        /// Tile cache built into map control for hybrid base map tiles.
        /// </summary>
        public MapTileCache SatelliteStreetsTileCache { get; set; }
        /// <summary>
        /// Tile cache built into map control used for restricted access and shortcut restriction layers.
        /// </summary>
        public MapTileCache RestrictedTileCache { get; set; }
        /// <summary>
        /// Tile cache built into map control used for the points of interest layer.
        /// </summary>
        public MapTileCache POITileCache { get; set; }
        /// <summary>
        /// Tile cache built into map control used for traffic levels.
        /// </summary>
        public MapTileCache TrafficTileCache { get; set; }

        /// <summary>
        /// Yields lazily in a fixed order, starting with the default cache, and reads the
        /// properties only when enumerated. With editableOnly true, which is the default, the
        /// satellite cache is skipped, so five of the six are returned. Any cache property still
        /// null is yielded as null.
        /// </summary>
        public IEnumerable<MapTileCache> GetAllTileCaches(bool editableOnly = true)
        {
            yield return DefaultTileCache;
            if (!editableOnly)
                yield return SatelliteTileCache;
            yield return SatelliteStreetsTileCache;
            yield return RestrictedTileCache;
            yield return TrafficTileCache;
            yield return POITileCache;
        }
    }
}
