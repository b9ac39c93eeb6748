/*
 * Reports the viewport, zoom level and cache id of a drawn tile; the internal constructor fixes
 * the values and handlers cannot change them.
 */
using System.Windows;

using Fenrario.Base.Spatial;


namespace Fenrario.Apex.Client.WPF.Mapping.Events
{
    public class TileDrawnEventArgs : RoutedEventArgs
    {
        internal TileDrawnEventArgs(Viewport viewport, int zoomLevel, string cacheId)
        {
            Viewport = viewport;
            ZoomLevel = zoomLevel;
            CacheId = cacheId;
        }


        public int ZoomLevel { get; private set; }
        public Viewport Viewport { get; private set; }
        public string CacheId { get; private set; }
    }
}
