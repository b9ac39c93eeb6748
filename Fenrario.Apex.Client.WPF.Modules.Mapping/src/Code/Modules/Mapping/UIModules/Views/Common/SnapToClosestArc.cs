/*
 * Snaps a map coordinate that is being previewed to the nearest point on nearby network arcs.
 * PreviewNewCoordinate skips snapping while an Alt key is held; otherwise it calls
 * GetClosestNetworkArc. That method takes its search radius from the zoom level unless one is
 * given, builds spatial criteria around the point and fetches arcs from the map service. A null
 * result means nothing was snapped.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Tools;
using Fenrario.Base.Spatial;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using PointPath = Fenrario.Base.Spatial.PointPath;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using Viewport = Fenrario.Base.Spatial.Viewport;
using CoreModels = Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views.Common
{
    internal static class SnapToClosestArc
    {
        #region Fields

        /// <summary>
        /// Search radii in kilometres for each zoom band; closer zooms use smaller radii. The first
        /// value also covers every level below 16, not only 15.
        /// </summary>
        private const double _arcSnapInKmFor15 = 0.02;
        private const double _arcSnapInKmFor16To18 = 0.005;
        private const double _arcSnapInKmFor19To20 = 0.002;

        #endregion

        #region PreviewNewCoordinate

        public static Coordinate? PreviewNewCoordinate(PreviewNewCoordinateArgs e, Viewport currentViewport, int currentZoomLevel, IMapService mapService)
        {

            // Holding either Alt key turns snapping off and the method returns null.
            bool isAltKeyDown = Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);
            if (!isAltKeyDown)
            {
                List<NetworkArc> snapArcs = GetClosestNetworkArc(new CoreModels.Coordinate(e.NewCoordinate), currentViewport, currentZoomLevel, null, mapService);

                if (snapArcs != null && snapArcs.Count > 0)
                {
                    // The shape points of all returned arcs are joined into one path, and the
                    // point on it closest to the new coordinate becomes the result.
                    var snappedPointPath = new PointPath(snapArcs.SelectMany(a => a.ShapePoints.ToSpatial()));
                    return snappedPointPath.Closest(e.NewCoordinate);
                }
            }

            return null;
        }

        public static List<NetworkArc> GetClosestNetworkArc(CoreModels.Coordinate coordinate, Viewport currentViewport, int currentZoomLevel, double? searchRadius, IMapService mapService)
        {
            // A given radius wins, even zero; otherwise zoom decides, so zoom 17 with no radius
            // searches 0.005 km.
            double radius = (searchRadius.HasValue) ? searchRadius.GetValueOrDefault() : GetArcSnapDistanceForZoomLevel(currentZoomLevel);

            var spatialCriteria = GetClosestPointSpatialCriteria(coordinate,
                radius, currentViewport, currentZoomLevel);

            return mapService.RetrieveArcsByLocation(spatialCriteria, 1);
        }

        private static SpatialCriteria GetClosestPointSpatialCriteria(CoreModels.Coordinate coordinate, double searchRadiusInKm, Viewport currentViewport, int currentZoomLevel)
        {
            var maxSearchRadius = new CoreModels.Distance { Unit = DistanceUnit.Kilometers, Value = searchRadiusInKm };
            var closestPointCriteria = new ClosestPointCriteria { ClosePoint = coordinate, MaxSearchRadius = maxSearchRadius };

            // The viewport and the zoom's tile scale travel with the closest-point search, and
            // name following is off.
            return new SpatialCriteria
            {
                FollowByName = false,
                Viewport = new CoreModels.Viewport(currentViewport),
                ClosestPointCriteria = closestPointCriteria,
                TileZoomLevelScale = ZoomLevelHelper.ScaleFromZoomLevel(currentZoomLevel)
            };
        }

        private static double GetArcSnapDistanceForZoomLevel(int currentZoomLevel)
        {
            // The bands are checked from the highest down, so zoom 20 gives 0.002 km, 18 gives
            // 0.005 km and 12 gives 0.02 km.
            if (currentZoomLevel >= 19)
            {
                return _arcSnapInKmFor19To20;
            }
            if (currentZoomLevel >= 16)
            {
                return _arcSnapInKmFor16To18;
            }
            return _arcSnapInKmFor15;
        }

        #endregion
    }
}
