/*
 * Zoom level set whose twenty levels copy their scales from the library's
 * SphericalMercatorZoomLevelSet, so maps using it zoom at the same scales as a spherical Mercator
 * grid.
 */
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Overlays.HereMapsExtension
{
    /// <summary>
    /// zoom level to scale for HereMaps.
    /// </summary>
    public class HereMapsZoomLevelSet : ZoomLevelSet
    {
        /// <summary>
        /// Assigns each level from ZoomLevel01 to ZoomLevel20. Only Scale is copied; every other
        /// zoom level setting keeps the base class default.
        /// </summary>
        public HereMapsZoomLevelSet()
        {
            // A temporary instance used only as the source of the scales; nothing else from it is
            // kept.
            var GeotZoomLevelSet = new SphericalMercatorZoomLevelSet();
            ZoomLevel20.Scale = GeotZoomLevelSet.ZoomLevel20.Scale;
            ZoomLevel19.Scale = GeotZoomLevelSet.ZoomLevel19.Scale;
            ZoomLevel18.Scale = GeotZoomLevelSet.ZoomLevel18.Scale;
            ZoomLevel17.Scale = GeotZoomLevelSet.ZoomLevel17.Scale;
            ZoomLevel16.Scale = GeotZoomLevelSet.ZoomLevel16.Scale;
            ZoomLevel15.Scale = GeotZoomLevelSet.ZoomLevel15.Scale;
            ZoomLevel14.Scale = GeotZoomLevelSet.ZoomLevel14.Scale;
            ZoomLevel13.Scale = GeotZoomLevelSet.ZoomLevel13.Scale;
            ZoomLevel12.Scale = GeotZoomLevelSet.ZoomLevel12.Scale;
            ZoomLevel11.Scale = GeotZoomLevelSet.ZoomLevel11.Scale;
            ZoomLevel10.Scale = GeotZoomLevelSet.ZoomLevel10.Scale;
            ZoomLevel09.Scale = GeotZoomLevelSet.ZoomLevel09.Scale;
            ZoomLevel08.Scale = GeotZoomLevelSet.ZoomLevel08.Scale;
            ZoomLevel07.Scale = GeotZoomLevelSet.ZoomLevel07.Scale;
            ZoomLevel06.Scale = GeotZoomLevelSet.ZoomLevel06.Scale;
            ZoomLevel05.Scale = GeotZoomLevelSet.ZoomLevel05.Scale;
            ZoomLevel04.Scale = GeotZoomLevelSet.ZoomLevel04.Scale;
            ZoomLevel03.Scale = GeotZoomLevelSet.ZoomLevel03.Scale;
            ZoomLevel02.Scale = GeotZoomLevelSet.ZoomLevel02.Scale;
            ZoomLevel01.Scale = GeotZoomLevelSet.ZoomLevel01.Scale;
        }
    }
}
