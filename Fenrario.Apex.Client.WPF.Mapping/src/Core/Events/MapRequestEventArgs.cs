/*
 * Bundles a web request with the viewport, zoom level and cache id it is issued for. The
 * constructor is internal, so only this assembly creates instances, and every property is set once
 * there.
 */
using System.Net;
using System.Windows;

using Fenrario.Base.Spatial;


namespace Fenrario.Apex.Client.WPF.Mapping.Events
{
    public class MapRequestEventArgs : RoutedEventArgs
    {
        internal MapRequestEventArgs(WebRequest request, Viewport viewport, int zoomLevel, string cacheId)
        {
            Request = request;
            Viewport = viewport;
            ZoomLevel = zoomLevel;
            CacheId = cacheId;
        }


        public WebRequest Request { get; private set; }

        public int ZoomLevel { get; private set; }

        public Viewport Viewport { get; private set; }

        public string CacheId { get; private set; }
    }
}
