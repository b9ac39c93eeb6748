/*
 * Picks the marker for each playback position from the event a map item wraps: a star for the last
 * event in a sequence, a twelve-vertex outline for stationary events, a diamond for slow ones and
 * an arrowhead for moving ones. Markers are filled with the playback color from persisted settings
 * at alpha 120, about 47 percent opacity. Each style is built on first request and stored in the
 * item's default style cache. Items whose source is not a ResourceEvent get no style.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using ThinkGeo.MapSuite.Core;
using Colors = System.Windows.Media.Colors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class PlaybackPositionStyle : DynamicItemStyle
    {
        /// <summary>
        /// Arrowhead outline in marker units offset from the point, with its tip at (0,-4) and a
        /// notch at (0,2); the first point is repeated to close the shape.
        /// </summary>
        readonly static List<Point> _movingShapePoints = new List<Point>
        {
            new Point(0, 2),
            new Point(-4, 4),
            new Point(0, -4),
            new Point(4, 4),
            new Point(0, 2)
        };

        /// <summary>
        /// Diamond with corners 5 units from the centre, used when speed is below the threshold.
        /// </summary>
        readonly static List<Point> _slowSpeedShapePoints = new List<Point>
        {
            new Point(0, 5),
            new Point(-5, 0),
            new Point(0, -5),
            new Point(5, 0)
        };

        /// <summary>
        /// Twelve vertices alternating between six outer tips and six inner corners, spanning 5
        /// units each way horizontally and 6 vertically.
        /// </summary>
        readonly static List<Point> _stationaryShapePoints = new List<Point>
        {
            new Point(0, 6),
            new Point(-2, 3),
            new Point(-5, 3),
            new Point(-4, 0),
            new Point(-5, -3),
            new Point(-2, -3),
            new Point(0, -6),
            new Point(2, -3),
            new Point(5, -3),
            new Point(4, 0),
            new Point(5, 3),
            new Point(2, 3)
        };

        private readonly PlaybackMapViewSettings _settings;

        public PlaybackPositionStyle()
            : base()
        {
            var settings = ServiceLocator.Current.GetInstance<MappingPersistableSettings>();

            _settings = settings.PlaybackMapViewSettings;
        }

        protected override MapItemStyle GetItemStyle(MapItem mapItem)
        {
            if (mapItem.DefaultCachedStyles != null)
                return mapItem.DefaultCachedStyles.First();

            // A source that is not a ResourceEvent becomes null here, so every type test below
            // fails and the final branch returns null.
            var modelObject = mapItem.SourceObject as ResourceEvent;
            var fillColor = _settings.PlaybackColor.ToMediaColor();
            fillColor.A = 120;
            var borderColor = Colors.Black;
            borderColor.A = 120;

            // The last-event test runs first, so a final event gets the star whatever its kind;
            // the stationary and position branches are only reached when NextEvent is set.
            if (modelObject is ResourceEvent e && e.NextEvent == null)
            {
                mapItem.DefaultCachedStyles = new List<MapItemStyle>
                {
                    new StaticSymbolStyle
                    {
                        Shape = MapPointShape.Star,
                        FillColor = new GeoColor(fillColor.A, fillColor.R, fillColor.G, fillColor.B),
                        OutlineColor = GeoColors.Black,
                        OutlineWidth = 1f,
                        Size = 16
                    }
                };
            }
            else if (modelObject is StationaryResourceEvent)
            {
                mapItem.DefaultCachedStyles = new List<MapItemStyle>
                {
                    new CustomSymbolStyle
                    {
                        ShapePoints = _stationaryShapePoints,
                        FillColor = fillColor,
                        OutlineColor = borderColor,
                        OutlineWidth = 1f
                    }
                };
            }
            else if (modelObject is PositionResourceEvent positionEvent)
            {
                if (positionEvent.SpeedBelowThreshold)
                {
                    mapItem.DefaultCachedStyles = new List<MapItemStyle>
                    {
                        new CustomSymbolStyle
                        {
                            ShapePoints = _slowSpeedShapePoints,
                            FillColor = fillColor,
                            OutlineColor = borderColor,
                            OutlineWidth = 1f
                        }
                    };
                }
                else
                {
                    mapItem.DefaultCachedStyles = new List<MapItemStyle>
                    {
                        new CustomSymbolStyle
                        {
                            ShapePoints = _movingShapePoints,
                            FillColor = fillColor,
                            OutlineColor = borderColor,
                            OutlineWidth = 1f
                        }
                    };
                }
            }
            else
            {
                // Nothing is cached on this path, so the item is evaluated again on every request.
                return null;
            }

            return mapItem.DefaultCachedStyles.First();
        }
    }
}
