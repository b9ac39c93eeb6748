/*
 * Answers the map's viewport queries with area polygons such as water, parks and buildings,
 * filtered by how far the map is zoomed out. Each bounding-box query takes the allowed polygon
 * types and a minimum area from the inherited Scale. It sends both, with the viewport, to the
 * injected provider, then returns each polygon's GeoFeature. Both filter methods compare a floored
 * Scale against the shared Google zoom level set with strict <, taking the first match from the
 * closest level outward.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using ThinkGeo.MapSuite.Core;
using Fenrario.Base.Measurement;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;


namespace Fenrario.Apex.Client.WPF.Mapping.Features.Sources
{
    class FeaturePolygonSource : MapFeatureSource
    {
        readonly IMapFeatureProvider _featureProvider;

        /// <summary>
        /// Static and shared by every instance; it supplies the per-level Scale thresholds.
        /// </summary>
        readonly static ZoomLevelSet _zoomLevels = new GoogleMapsZoomLevelSet();


        public FeaturePolygonSource(IMapFeatureProvider featureProvider)
        {
            _featureProvider = featureProvider;
        }


        /// <summary>
        /// Always returns a new empty collection, so features come only from bounding-box queries.
        /// </summary>
        protected override Collection<Feature> GetAllFeaturesCore(IEnumerable<string> columnNames)
        {
            return new Collection<Feature>();
        }

        protected override Collection<Feature> GetFeaturesInsideBoundingBoxCore(RectangleShape boundingBox, IEnumerable<string> returningColumnNames)
        {
            var search = new Apex.Client.WPF.Mapping.Features.FeaturePolygonSearchCriteria
            {
                Viewport = boundingBox.ToViewport(),
                MinimumArea = GetMinimumArea(),
                Types = GetPolygonTypes()
            };
            // Only the Name property flag is requested, whatever the scale.
            var polygons = _featureProvider.FindPolygons(search, FeaturePolygonPropertyFlags.Name);
            var result = new Collection<Feature>();
            // One Feature per polygon, in the order the provider returns them.
            foreach (var polygon in polygons)
                result.Add(polygon.GeoFeature);

            return result;
        }

        /// <summary>
        /// Gets the types of polygons to include for the current <see cref="Scale"/>.
        /// </summary>
        public FeaturePolygonTypeFlags GetPolygonTypes()
        {
            // The type set narrows as Scale grows. Example: a floored Scale below ZoomLevel11's
            // scale but not below ZoomLevel12's gives Park, Runway, UrbanArea and Water. At or
            // above ZoomLevel10's scale it gives None.
            var flooredScale = Math.Floor(Scale);

            // These eight types appear only in the two closest bands, where building footprints
            // are also added.
            var commonTypes = FeaturePolygonTypeFlags.EducationalFacility |
                FeaturePolygonTypeFlags.GovernmentFacility |
                FeaturePolygonTypeFlags.MunicipalFacility |
                FeaturePolygonTypeFlags.Park |
                FeaturePolygonTypeFlags.RecreationalArea |
                FeaturePolygonTypeFlags.Runway |
                FeaturePolygonTypeFlags.UrbanArea |
                FeaturePolygonTypeFlags.Water;

            if (flooredScale < _zoomLevels.ZoomLevel17.Scale)
                return commonTypes | FeaturePolygonTypeFlags.BuildingFootprint;

            if (flooredScale < _zoomLevels.ZoomLevel16.Scale)
                return (commonTypes | FeaturePolygonTypeFlags.BuildingFootprint) & ~(FeaturePolygonTypeFlags)0x10000;

            if (flooredScale < _zoomLevels.ZoomLevel12.Scale)
            {
                return FeaturePolygonTypeFlags.Park | FeaturePolygonTypeFlags.RecreationalArea |
                    FeaturePolygonTypeFlags.Runway | FeaturePolygonTypeFlags.UrbanArea | FeaturePolygonTypeFlags.Water;
            }

            if (flooredScale < _zoomLevels.ZoomLevel11.Scale)
            {
                return FeaturePolygonTypeFlags.Park | FeaturePolygonTypeFlags.Runway |
                    FeaturePolygonTypeFlags.UrbanArea | FeaturePolygonTypeFlags.Water;
            }

            if (flooredScale < _zoomLevels.ZoomLevel10.Scale)
                return FeaturePolygonTypeFlags.Park | FeaturePolygonTypeFlags.UrbanArea | FeaturePolygonTypeFlags.Water;

            return FeaturePolygonTypeFlags.None;
        }

        /// <summary>
        /// Returns the MinimumArea for the search, in square miles. It is 0 below ZoomLevel14's
        /// scale, then 0.8, 1.6 and 3.2 for the next bands, 4 below ZoomLevel07, and 8 beyond that.
        /// Example: a floored Scale between the ZoomLevel12 and ZoomLevel11 thresholds returns 1.6.
        /// </summary>
        public Area GetMinimumArea()
        {
            var flooredScale = Math.Floor(Scale);

            if (flooredScale < _zoomLevels.ZoomLevel14.Scale)
                return new Area(0, AreaUnit.SquareMiles);

            if (flooredScale < _zoomLevels.ZoomLevel12.Scale)
                return new Area(0.8, AreaUnit.SquareMiles);

            if (flooredScale < _zoomLevels.ZoomLevel11.Scale)
                return new Area(1.6, AreaUnit.SquareMiles);

            if (flooredScale < _zoomLevels.ZoomLevel10.Scale)
                return new Area(3.2, AreaUnit.SquareMiles);

            if (flooredScale < _zoomLevels.ZoomLevel07.Scale)
                return new Area(4, AreaUnit.SquareMiles);

            return new Area(8, AreaUnit.SquareMiles);
        }
    }
}
