using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Spatial;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PointPath = Fenrario.Base.Spatial.PointPath;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    /// <summary>
    /// Draws one line through the coordinates of a playback route's active events.
    /// </summary>
    public class PlaybackPathLayer : MappableItemLayer
    {
        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="PlaybackPathLayer"/> class.
        /// </summary>
        public PlaybackPathLayer() 
            : base(false)
        {
            AddStyle(new PlaybackPathStyle(), 1, 20);
            AddMapItemBuilder<PlaybackRoute>(ConvertPlaybackRoute);

            // Widens the clickable area by 3 units on each side of the line.
            HitTestMargin = new Thickness(3);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Converts a playback route into a map line.
        /// </summary>
        /// <param name="playbackRoute">The playback route to convert.</param>
        /// <returns>The map line through the route's active events.</returns>
        private List<MapItem> ConvertPlaybackRoute(PlaybackRoute playbackRoute)
        {
            // Vertices follow the order of ActiveRouteResourceEvents.
            PointPath path = new PointPath(playbackRoute.ActiveRouteResourceEvents.Select(p => p.GetCoordinate().ToSpatial()));

            return new List<MapItem> { new MapLine(path) };
        }
        #endregion
    }
}
