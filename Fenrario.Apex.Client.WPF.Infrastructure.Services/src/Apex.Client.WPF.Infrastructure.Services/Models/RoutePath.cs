using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Spatial;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PointPath = Fenrario.Base.Spatial.PointPath;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Models
{
    /// <summary>
    /// Route path helper class to hold all of the fields related to path.
    /// </summary>
    [Serializable]
    public class RoutePath : LocalBinaryPersistableObject
    {
        #region Fields
        // We hold both with and without depots.
        // Only map rendering render functions can use this
        [NonSerialized]
        public MapLine MapLine;
        /// <summary>
        /// Both map lines are NonSerialized, so after deserialization they stay null until
        /// CreateMapLines is called.
        /// </summary>
        [NonSerialized]
        public MapLine MapLineWithoutDepots;

        #endregion

        #region Properties
        /// <summary>
        /// For Serialization Only
        /// </summary>
        public RoutePath()
        {

        }

        /// <summary>
        /// Create a RoutePath from a route. This will set IsRouteTemplatePath to false;
        /// </summary>
        /// <param name="route">The route</param>
        /// <param name="pointPath">The point path</param>
        /// <param name="stopIndices">The stop indicies</param>
        public RoutePath(Route route, PointPath pointPath, List<int> stopIndices)
        {
            // Route constructor: sets PathId and Phase, and builds the map lines at the end.
            IsRouteTemplatePath = false;
            RouteEntityKey = route.EntityKey;
            Version = route.TravelPathChangedVersion;
            PointPath = pointPath;
            StopIndices = stopIndices;
            PathId = route.PathId;
            Phase = route.Phase;
            
            // With no stop indices, PointPathWithoutDepots is left null.
            if (StopIndices.Any())
            {
                // PointPathWithoutStops just includes stops between the first and last stop....  The only way this is different than original code is
                // that if proximity fails, we don't through away the stop (return -1).  Now, we always return the previous or next index respectively.
                // We also exclude depots from both parts
                int startingPoint = stopIndices.First();
                // The range is inclusive. For example, stops at indices [2, 5, 9] keep points
                // 2..9, which is 8 points. With LastStopIsDestination on a 12-point path, the end
                // moves to 11, giving 10 points.
                int endingPoint = stopIndices.Last();
                //For map navigation to work, the path must include the destination point. Since the first and last stops do not include
                //the depot if Last stop is destination, path with stops will not have destination . So we need to add the points after that too.
                //When the last stop is destination.

                if (route.LastStopIsDestination)
                {
                    startingPoint=stopIndices.First();
                    endingPoint = pointPath.NumberOfPoints-1;                   
                }

                // Count of an inclusive range; the loop below fills exactly this many points.
                var numPoints = endingPoint - startingPoint + 1;
                PointPathWithoutDepots = new PointPath(numPoints);
                for (int i = startingPoint; i <= endingPoint; i++)
                {
                    PointPathWithoutDepots.Add(pointPath[i]);
                }

            }
            //Create or recreate Map lines
            CreateMapLines();
        }


        /// <summary>
        /// Create a RoutePath from a route template. This will set IsRouteTemplatePath to TRUE
        /// </summary>
        /// <param name="routeTemplate">The route</param>
        /// <param name="pointPath">The point path</param>
        /// <param name="stopIndices">The stop indicies</param>
        public RoutePath(RouteTemplate routeTemplate, PointPath pointPath, List<int> stopIndices)
        {
            // Template constructor: PathId stays 0, Phase is not set, and CreateMapLines is not
            // called. MapLine and MapLineWithoutDepots stay null until a caller invokes it.
            IsRouteTemplatePath = true;
            RouteEntityKey = routeTemplate.EntityKey;
            Version = routeTemplate.TravelPathChangedVersion;
            PointPath = pointPath;
            StopIndices = stopIndices;
            if (StopIndices.Any())
            {
                // PointPathWithoutStops just includes stops between the first and last stop....  The only way this is different than original code is
                // that if proximity fails, we don't through away the stop (return -1).  Now, we always return the previous or next index respectively.
                // We also exclude depots from both parts
                int startingPoint = stopIndices.First();
                int endingPoint = stopIndices.Last();

                //For map navigation to work, the path must include the destination point. Since the first and last stops do not include
                //the depot if Last stop is destination, path with stops will not have destination . So we need to add the points after that too.
                //When the last stop is destination.
                if (routeTemplate.LastStopIsDestination)
                {
                    startingPoint = stopIndices.First();
                    endingPoint=pointPath.NumberOfPoints-1;
                }
                // Same inclusive range as the route constructor.
                var numPoints = endingPoint - startingPoint + 1;
                PointPathWithoutDepots = new PointPath(numPoints);
                for (int i = startingPoint; i <= endingPoint; i++)
                {
                    PointPathWithoutDepots.Add(pointPath[i]);
                }

            }
        }

        /// <summary>
        /// Create a Route or RouteTemplate
        /// </summary>
        /// <param name="routeEntityKey">The route's entity key</param>
        /// <param name="version">The (TravelPathChanged) version of the path</param>
        /// <param name="pathId">The pathId of the route</param>
        /// <param name="isTemplatePath">Is this a route template path or a route path</param>
        /// <param name="pointPath">The path to be converted to MapLine</param>
        /// <param name="pointPathWithoutDepots">The path without the depots to be converted to MapLine</param>
        /// <param name="stopIndices">Stop Indicies</param>

        public RoutePath(long routeEntityKey, long version, long pathId, bool isTemplatePath, PointPath pointPath, PointPath pointPathWithoutDepots, List<int> stopIndices)
        {
            // Takes an already computed path without depots and does not derive it from
            // stopIndices. Phase is not set here.
            IsRouteTemplatePath = isTemplatePath;
            RouteEntityKey = routeEntityKey;
            Version = version;
            PointPath = pointPath;
            PointPathWithoutDepots = pointPathWithoutDepots;
            StopIndices = stopIndices;
            PathId = pathId;
            //Create MapLines
            CreateMapLines();
        }
        #endregion

        #region Internal

        /// <summary>
        /// Is different per key.....
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality and hashing use only RouteEntityKey. Two paths for the same route with
            // different Version or points compare equal, so in a set or dictionary a newer path
            // matches the older one.
            var routePath = obj as RoutePath;
            if (routePath == null)
            {
                return false;
            }
            return routePath.RouteEntityKey == RouteEntityKey;

        }

        public override int GetHashCode()
        {
            return RouteEntityKey.GetHashCode();
        }
        #endregion
        #region TempProperties
        /// <summary>
        /// Entity key for the route or route template
        /// </summary>
        public long RouteEntityKey { get; private set; }
        /// <summary>
        /// Indicates if this is for a route or route template
        /// </summary>
        public bool IsRouteTemplatePath { get; private set; }
        /// <summary>
        /// The version of this path
        /// </summary>
        public long Version { get; private set; }
        /// <summary>
        /// The point path of the route or route template
        /// </summary>
        public PointPath PointPath { get; private set; }
        /// <summary>
        /// The point path of the route or route template without depots
        /// </summary>
        public PointPath PointPathWithoutDepots { get; private set; }
        /// <summary>
        /// The New Stop Indices
        /// </summary>
        public List<int> StopIndices { get; private set; }
        /// <summary>
        /// The path id
        /// </summary>
        public long PathId { get; set; }
        /// <summary>
        /// The route phase
        /// </summary>
        public RoutePhase Phase { get; set; }
        /// <summary>
        /// Is this an "xy" path, as opposed to traversable?
        /// </summary>
        public bool IsXY { get; set; }


        // Create or Recreate maplines with depots and without depots
        public void CreateMapLines()
        {
            // Both lines take PathId as ShapeId first. The block below may then reset both to 0.
            MapLine = new MapLine(PointPath);
            MapLine.ShapeId = this.PathId;
            MapLineWithoutDepots = new MapLine(PointPathWithoutDepots);
            MapLineWithoutDepots.ShapeId = this.PathId;

            //If each point has a corresponding stop, we do NOT own this path. Set id to 0.
            //For the point path without depots, all that matters is they are the same count. If we have exception that is both depot and stop.... we don't care
            //because we only look for depots in the first and last path.
            if ((StopIndices != null) && (PointPathWithoutDepots != null) &&
                (PointPathWithoutDepots.Count == StopIndices.Count))
            {
                MapLine.ShapeId = 0;
                MapLineWithoutDepots.ShapeId = 0;
            }
        }
        #endregion
    }
}
