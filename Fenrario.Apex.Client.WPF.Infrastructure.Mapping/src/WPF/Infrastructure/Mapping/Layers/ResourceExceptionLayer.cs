/*
 * Draws each ResourceException as one labelled, selectable point from zoom level 1 to 20, with
 * ConvertRouteException registered as the builder for that type.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class ResourceExceptionLayer : MappableItemLayer
    {
        public ResourceExceptionLayer()
            : base(false)
        {
            AllowHitTesting = true;
            SelectionEnabled = true;

            AddStyle(new ResourceExceptionSymbolStyle(), minimumZoomLevel: 1, maximumZoomLevel: 20);

            AddMapItemBuilder<ResourceException>(new MapItemBuilder<ResourceException>(ConvertRouteException));

            // A 7-unit margin around each point widens the area that counts as a hit.
            HitTestMargin = new Thickness(7);
        }

        /// <summary>
        /// Returns an empty list when the exception has no Rule, so such exceptions get no map
        /// item; otherwise returns one point at the exception's coordinate, labelled with the
        /// rule's MapDisplayCharacter as a string.
        /// </summary>
        protected List<MapItem> ConvertRouteException(ResourceException routeException)
        {
            if (routeException.Rule == null)
            {
                return new List<MapItem>();
            }

            MapPoint mapPoint = new MapPoint(routeException.Coordinate.ToSpatial());
            mapPoint.Label = routeException.Rule.MapDisplayCharacter.ToString();

            return new List<MapItem> { mapPoint };
        }
    }
}
