/*
 * Base class for layers that draw a ThinkGeo TileOverlay. The overlay is set to fetch PNG tiles
 * sized by MapTileCache, and the TileCache dependency property passes its GeoTileCache on to that
 * overlay.
 */
using Fenrario.Apex.Client.WPF.Mapping.Models;
using System.Windows;
using ThinkGeo.MapSuite.WpfDesktopEdition;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    public abstract class TileLayer : MapLayer
    {
        /// <summary>
        /// The overlay is configured here, before any cache is attached through TileCache.
        /// </summary>
        internal TileLayer(TileOverlay tileOverlay)
        {
            _tileOverlay = tileOverlay;
            _tileOverlay.ImageFormat = ThinkGeo.MapSuite.Core.TileImageFormat.Png;
            _tileOverlay.TileWidth = MapTileCache.TileWidth;
            _tileOverlay.TileHeight = MapTileCache.TileHeight;
        }

        #region Layer properties

        public static DependencyProperty TileCacheProperty = DependencyProperty.Register("TileCache", typeof(MapTileCache), typeof(TileLayer), new PropertyMetadata(null, OnTileCacheChanged));

        public MapTileCache TileCache
        {
            get { return (MapTileCache)GetValue(TileCacheProperty); }
            set { SetValue(TileCacheProperty, value); }
        }

        #endregion

        #region Private fields

        private readonly TileOverlay _tileOverlay;

        #endregion

        #region Computed properties

        protected TileOverlay TileOverlay
        {
            get { return _tileOverlay; }
        }

        #endregion

        #region Event listeners

        private static void OnTileCacheChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            var tileLayer = dependencyObject as TileLayer;

            if (tileLayer != null)
            {
                // Setting TileCache to null also clears the overlay's cache, so the overlay is
                // left without one.
                tileLayer.TileOverlay.TileCache = tileLayer.TileCache != null ? tileLayer.TileCache.GeoTileCache : null;
            }
        }

        #endregion
    }
}
