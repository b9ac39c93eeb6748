using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class PlaybackPositionLayer : MappableItemLayer
    {
        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="PlaybackPositionLayer"/> class.
        /// </summary>
        public PlaybackPositionLayer() 
            : base(false)
        {
            AllowHitTesting = true;

            // The converter can return a DirectionalMapPoint or a plain MapPoint, so a style is
            // registered for both.
            AddStyle<DirectionalMapPoint>(new PlaybackPositionStyle(), 1, 20);
            AddStyle(new PlaybackPositionStyle(), 1, 20);

            AddMapItemBuilder<ResourceEvent>(ConvertRoutePosition);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Converts a resource event into its position marker.
        /// </summary>
        /// <param name="event">The resource event to convert.</param>
        /// <returns>A directional point toward the next event, or a plain point when there is none.</returns>
        private List<MapItem> ConvertRoutePosition(ResourceEvent @event)
        {
            // The last event has no successor, so it gets a plain point because there is no second
            // coordinate to point toward.
            if (@event.NextEvent != null)
            {
                return new List<MapItem>
                {
                    new DirectionalMapPoint(@event.GetCoordinate().ToSpatial(), 
                                            @event.NextEvent.GetCoordinate().ToSpatial())
                };
            }

            return new List<MapItem> { new MapPoint(@event.GetCoordinate().ToSpatial()) };
        }
        #endregion
    }
}
