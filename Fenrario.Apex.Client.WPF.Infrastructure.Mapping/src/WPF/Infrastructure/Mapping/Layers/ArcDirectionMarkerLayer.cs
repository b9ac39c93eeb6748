using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Spatial;
using System.Collections.Generic;
using PointPath = Fenrario.Base.Spatial.PointPath;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    /// <summary>
    /// Draws a single direction arrow at the middle of the arc's longest segment.
    /// </summary>
    public class ArcDirectionMarkerLayer : MappableItemLayer
    {
        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcDirectionMarkerLayer"/> class.
        /// </summary>
        public ArcDirectionMarkerLayer()
            : base(false)
        {
            AllowHitTesting = false;

            AddStyle(new ArcDirectionMarkerStyle(), 1, 20);

            AddMapItemBuilder<NetworkArc>(ConvertNetworkArc);
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Converts a network arc into its direction marker.
        /// </summary>
        /// <param name="arc">The arc to convert.</param>
        /// <returns>The direction marker, or null when the arc shows none.</returns>
        private List<MapItem> ConvertNetworkArc(NetworkArc arc)
        {
            NetworkTravelDirection direction = arc.TravelDirection;

            // A one-way turn direction that differs from the travel direction overrides it. A
            // TwoWay turn direction never overrides.
            if (arc.TurnDirection != NetworkTravelDirection.TwoWay && arc.TurnDirection != arc.TravelDirection)
            {
                direction = arc.TurnDirection;
            }

            // Returns null for hidden markers and for two-way arcs.
            if (!arc.HideDirectionMarker && direction != NetworkTravelDirection.TwoWay)
            {                
                PointPath shapePoints = arc.ShapePoints.ToSpatial();
                Segment longestSegment = GetLongestSegment(shapePoints);

                // The arrow points from the segment centre toward the segment's end point. For
                // OneWayTowardStart it points toward the start point instead.
                if (direction == NetworkTravelDirection.OneWayTowardEnd)
                {
                    return new List<MapItem>{new DirectionalMapPoint(longestSegment.Center(),longestSegment.To)};
                }

                if (direction == NetworkTravelDirection.OneWayTowardStart)
                {
                    return new List<MapItem> { new DirectionalMapPoint(longestSegment.Center(), longestSegment.From) };
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the longest line segment of the arc.
        /// </summary>
        /// <param name="path">The arc's points.</param>
        /// <returns>The longest segment of the arc.</returns>
        private Segment GetLongestSegment(PointPath path)
        {
            // If no segment has a positive length, the default Segment is returned. This covers
            // paths with fewer than two points and paths whose points all coincide.
            Segment longestSegment = new Segment();
            double longestSegmentLength = 0;

            foreach (Segment segment in path.GetSegements())
            {
                double segmentLength = segment.Length();

                // Strict comparison keeps the first of several equally long segments.
                if (segmentLength > longestSegmentLength)
                {
                    longestSegmentLength = segmentLength;
                    longestSegment = segment;
                }
            }

            return longestSegment;
        }
        #endregion
    }
}
