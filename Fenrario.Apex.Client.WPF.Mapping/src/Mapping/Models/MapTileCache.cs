using System.IO;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Tools;
using Fenrario.Base.Spatial;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Models
{
    /// <summary>
    /// Map tile cache.
    /// </summary>
    public class MapTileCache
    {
        #region Private Fields

        private readonly string _cacheDirectory;
        private readonly string _cacheKey;
        private readonly bool _isReadOnly;
        private readonly BitmapTileCache _geoTileCache;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MapTileCache"/> class.
        /// </summary>
        public MapTileCache()
            : this(1000)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapTileCache"/> class.
        /// </summary>
        public MapTileCache(int maxInMemoryTileCount)
        {
            _isReadOnly = false;
            // In-memory cache holding at most maxInMemoryTileCount tiles, 1000 with the
            // parameterless constructor. CacheDirectory and CacheKey stay null here.
            _geoTileCache = new InMemoryBitmapTileCache
            {
                MaximumTilesCount = maxInMemoryTileCount,
                TileAccessMode = TileAccessMode.ReadWrite,
                TileMatrix = { BoundingBoxUnit = TileGeographyUnit, TileHeight = TileHeight, TileWidth = TileWidth }
            };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapTileCache"/> class.
        /// </summary>
        /// <param name="cacheDirectory">The cache directory.</param>
        /// <param name="cacheKey">The cache key.</param>
        public MapTileCache(string cacheDirectory, string cacheKey)
            : this(cacheDirectory, cacheKey, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapTileCache"/> class.
        /// </summary>
        /// <param name="cacheDirectory">The cache directory.</param>
        /// <param name="cacheKey">The cache key.</param>
        /// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
        public MapTileCache(string cacheDirectory, string cacheKey, bool isReadOnly)
        {
            _cacheDirectory = cacheDirectory;
            _cacheKey = cacheKey;
            _isReadOnly = isReadOnly;

            // File-backed cache; read-only mode opens tiles with ReadOnly access. Both cache kinds
            // read the static TileHeight, TileWidth and TileGeographyUnit at construction, so
            // changing them later affects only caches created afterwards.
            _geoTileCache = new FileBitmapTileCache(cacheDirectory, cacheKey)
            {
                TileAccessMode = isReadOnly ? TileAccessMode.ReadOnly : TileAccessMode.ReadWrite,
                TileMatrix = { BoundingBoxUnit = TileGeographyUnit, TileHeight = TileHeight, TileWidth = TileWidth }
            };
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets the cache directory.
        /// </summary>
        /// <value>
        /// The cache directory.
        /// </value>
        public string CacheDirectory
        {
            get { return _cacheDirectory; }
        }

        /// <summary>
        /// Gets the cache key.
        /// </summary>
        /// <value>
        /// The cache key.
        /// </value>
        public string CacheKey
        {
            get { return _cacheKey; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="MapTileCache"/> is read only.
        /// </summary>
        /// <value>
        ///   <c>true</c> if read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
        }

        /// <summary>
        /// Gets the geo tile cache.
        /// </summary>
        /// <value>
        /// The geo tile cache.
        /// </value>
        internal BitmapTileCache GeoTileCache
        {
            get { return _geoTileCache; }
        }

        /// <summary>
        /// The tile height
        /// </summary>
        public static int TileHeight = 256;

        /// <summary>
        /// The tile width
        /// </summary>
        public static int TileWidth = 256;

        /// <summary>
        /// The tile geography unit
        /// </summary>
        public static GeographyUnit TileGeographyUnit = GeographyUnit.Meter;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            // A file cache is cleared by recursively deleting the CacheDirectory and CacheKey
            // folder, for example "cache" and "roads" give "cache\roads". A missing folder is
            // ignored.
            if (_geoTileCache is FileBitmapTileCache)
            {
                var path = Path.Combine(CacheDirectory, CacheKey);
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            else
            {
                _geoTileCache.ClearCache();
            }
        }

        /// <summary>
        /// Deletes the tiles.
        /// </summary>
        /// <param name="viewport">The viewport.</param>
        public void DeleteTiles(Viewport viewport)
        {
            _geoTileCache.DeleteTiles(viewport.ToRectangleShape());
        }

        /// <summary>
        /// Deletes the tiles.
        /// </summary>
        /// <param name="viewports">The viewports.</param>
        public void DeleteTiles(System.Collections.Generic.IEnumerable<Viewport> viewports)
        {
            // For file caches, tile files are deleted one by one for zoom levels 1 to 20. An empty
            // sequence deletes nothing.
            foreach (Viewport viewport in viewports)
            {
                if (_geoTileCache is FileBitmapTileCache)
                {
                    FileBitmapTileCache fileBitmapTileCache = _geoTileCache as FileBitmapTileCache;
                    RectangleShape envelope = viewport.ToRectangleShape();
                    for (int j = 1; j <= 20; j++)
                    {
                        double scale = ZoomLevelHelper.ScaleFromZoomLevel(j);
                        // The scale must be set before GetIntersectingCells, because the cells
                        // returned depend on it. After the loop the shared matrix is left at the
                        // zoom level 20 scale.
                        _geoTileCache.TileMatrix.Scale = scale;
                        foreach (TileMatrixCell cell in _geoTileCache.TileMatrix.GetIntersectingCells(envelope))
                        {
                            string tileUri = fileBitmapTileCache.GetTileImageFileName(cell.Row, cell.Column);
                            // Tiles that were never written are skipped instead of failing.
                            if (File.Exists(tileUri))
                            {
                                File.Delete(tileUri);
                            }
                        }
                    }
                }
                else
                {
                    _geoTileCache.DeleteTiles(viewport.ToRectangleShape());
                }
            }
        }

        #endregion Public Methods
    }
}
