using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Spatial;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using PointPath = Fenrario.Base.Spatial.PointPath;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class ArcAddressMarkerLayer : MappableItemLayer
    {
        #region Fields

        /// <summary>
        /// The default address geocode distance.
        /// </summary>
        private const double _addressGeocodeDistance = 0.01;

        #endregion

        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcAddressMarkerLayer"/> class.
        /// </summary>
        public ArcAddressMarkerLayer()
            : base(false)
        {
            AllowHitTesting = false;
            AddStyle(new ArcAddressMarkerStyle(), 1, 20);
            AddMapItemBuilder<NetworkArc>(ConvertNetworkArc);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts a network arc into its address marker.
        /// </summary>
        /// <param name="arc">The arc to convert.</param>
        /// <returns>The address marker, or null when no address range marker is selected.</returns>
        private List<MapItem> ConvertNetworkArc(NetworkArc arc)
        {
            return !arc.SelectedAddressRangeMarker.HasValue 
                ? null 
                : new List<MapItem>
                    {
                        new MapPoint(GetAddressCoordinate(arc))
                    };
        }

        private Coordinate GetAddressCoordinate(NetworkArc arc)
        {
            switch (arc.SelectedAddressRangeMarker)
            {
                case AddressRangeMarker.LeftStartAddress:
                {
                    Segment segment = GetFirstSegment(arc.ShapePoints.ToSpatial());

                    return segment.From.ShiftBy(_addressGeocodeDistance, segment.GetBearing() + 90);
                }
                case AddressRangeMarker.RightStartAddress:
                {
                    Segment segment = GetFirstSegment(arc.ShapePoints.ToSpatial());

                    return segment.From.ShiftBy(_addressGeocodeDistance, segment.GetBearing() - 90);
                }
                case AddressRangeMarker.LeftEndAddress:
                {
                    Segment segment = GetLastSegment(arc.ShapePoints.ToSpatial());

                    return segment.To.ShiftBy(_addressGeocodeDistance, segment.GetBearing() + 90);
                }
                case AddressRangeMarker.RightEndAddress:
                {
                    Segment segment = GetLastSegment(arc.ShapePoints.ToSpatial());

                    return segment.To.ShiftBy(_addressGeocodeDistance, segment.GetBearing() - 90);
                }
                default:
                {
                    return arc.ShapePoints.Points.First().ToSpatial();
                }
            }
        }

        /// <summary>
        /// Gets the first segment of the arc.
        /// </summary>
        /// <param name="path">The arc's points.</param>
        /// <returns>The first segment of the arc.</returns>
        private Segment GetFirstSegment(PointPath path)
        {
            return new Segment(path[0], path[1]);
        }

        /// <summary>
        /// Gets the last segment of the arc.
        /// </summary>
        /// <param name="path">The arc's points.</param>
        /// <returns>The last segment of the arc.</returns>
        private Segment GetLastSegment(PointPath path)
        {
            return new Segment(path[path.NumberOfPoints - 2], path[path.NumberOfPoints - 1]);
        }

        #endregion
    }
}
