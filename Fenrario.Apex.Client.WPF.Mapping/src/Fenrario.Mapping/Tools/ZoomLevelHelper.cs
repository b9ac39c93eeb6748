using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Tools
{
    /// <summary>
    /// Manages zoom level set and its utility methods.
    /// </summary>
    public class ZoomLevelHelper
    {
        /// <summary>
        /// Gets the zoomlevelset which is used to associate zoomlevel and scale values.
        /// </summary>
        public static readonly OpenStreetMapsZoomLevelSet ZoomLevelSet = new OpenStreetMapsZoomLevelSet();
        static Collection<ZoomLevel> _zoomLevels = ZoomLevelSet.GetZoomLevels();

        /// <summary>
        /// Calculates scale value associated with given zoomlevel.
        /// </summary>
        /// <param name="zoomLevel">Zoomlevel to calculate scale value.</param>
        /// <returns></returns>
        public static double ScaleFromZoomLevel(int zoomLevel)
        {
            // Zoom levels are 1-based, so level n reads index n-1. Values below 1 clamp to the
            // first level and values above 20 clamp to the twentieth.
            if (zoomLevel <= 1)
                return _zoomLevels[0].Scale;
            else if (zoomLevel >= 20)
                return _zoomLevels[19].Scale;

            return _zoomLevels[zoomLevel - 1].Scale;
        }

        /// <summary>
        /// Calculates zoomlevel value associated with given scale.
        /// </summary>
        /// <param name="scale">Scale to calculate zoomlevel.</param>
        /// <returns></returns>
        public static int ZoomLevelFromScale(double scale)
        {
            int zoomLevelIndex = 0;
            // Returns the 1-based position of the first level, in list order, whose scale is not
            // larger than the given one.
            foreach (ZoomLevel zoomLevel in _zoomLevels)
            {
                zoomLevelIndex++;

                if (scale >= zoomLevel.Scale)
                    return zoomLevelIndex;
            }

            // A scale smaller than every level yields the level count, the most zoomed-in level.
            return zoomLevelIndex;
        }
    }
}
