/*
 * Answers the map's viewport queries with road arcs, choosing which arcs to ask for from the
 * current Scale. For each bounding-box query, GetFeaturesInsideBoundingBoxCore builds search
 * criteria from the viewport, from GetMinimumTravelImportance and GetRenderingCodes (both read the
 * inherited Scale), and from the two public toggles. It then hands the criteria to the injected
 * provider and returns each arc's GeoFeature. Scale and the toggles must be set before the map
 * library queries this source, because every query reads them fresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;


namespace Fenrario.Apex.Client.WPF.Mapping.Features.Sources
{
    class FeatureArcSource : MapFeatureSource
    {
        readonly IMapFeatureProvider _featureProvider;

        /// <summary>
        /// Static and shared by every instance; its per-level Scale values are the thresholds that
        /// both filter methods compare against.
        /// </summary>
        static readonly ZoomLevelSet _zoomLevels = new GoogleMapsZoomLevelSet();


        public FeatureArcSource(IMapFeatureProvider featureProvider)
        {
            _featureProvider = featureProvider;
        }


        /// <summary>
        /// Copied into each search as it is built, so a change takes effect on the next
        /// bounding-box query.
        /// </summary>
        public bool TrafficArcsOnly { get; set; }

        /// <summary>
        /// When true, the StreetName property flag is added to each FindArcs request; when false,
        /// the request carries None.
        /// </summary>
        public bool IncludeArcStreetNames { get; set; }


        /// <summary>
        /// Always returns a new empty collection whatever columns are asked for, so features come
        /// only from bounding-box queries.
        /// </summary>
        protected override Collection<Feature> GetAllFeaturesCore(IEnumerable<string> columnNames)
        {
            return new Collection<Feature>();
        }

        protected override Collection<Feature> GetFeaturesInsideBoundingBoxCore(RectangleShape boundingBox, IEnumerable<string> returningColumnNames)
        {
            // Both filters are computed from Scale at the moment of the query, not cached, so they
            // follow zoom changes made between queries.
            var search = new FeatureArcSearchCriteria
            {
                Viewport = boundingBox.ToViewport(),
                MinTravelImportance = GetMinimumTravelImportance(),
                RenderingCodes = GetRenderingCodes(),
                TrafficArcsOnly = TrafficArcsOnly
            };

            var propertyFlags = FeatureArcPropertyFlags.None;

            if (IncludeArcStreetNames)
                propertyFlags |= FeatureArcPropertyFlags.StreetName;

            var arcs = _featureProvider.FindArcs(search, propertyFlags);
            var result = new Collection<Feature>();
            // Keeps the provider's order and one Feature per arc; an empty provider result gives
            // an empty collection.
            foreach (var arc in arcs)
                result.Add(arc.GeoFeature);

            return result;
        }

        /// <summary>
        /// Checks run from the closest zoom outward with &lt;=, and the first match wins. Smaller
        /// Scale values mean a closer view in the Google zoom level set. Example: a floored Scale
        /// at or below ZoomLevel12's scale but above ZoomLevel14's returns Interstate, Primary,
        /// Secondary, TrafficCircle and both ferries, but not Local or HighwayRamp.
        /// </summary>
        public FeatureArcRenderingCodeFlags GetRenderingCodes()
        {
            // Flooring drops the fractional part, so a Scale less than one unit above a threshold
            // can still pass a <= check.
            var flooredScale = Math.Floor(Scale);

            if (flooredScale <= _zoomLevels.ZoomLevel17.Scale)
                return FeatureArcRenderingCodeFlags.All;

            if (flooredScale <= _zoomLevels.ZoomLevel15.Scale)
            {
                return FeatureArcRenderingCodeFlags.Interstate |
                    FeatureArcRenderingCodeFlags.Primary |
                    FeatureArcRenderingCodeFlags.Secondary |
                    FeatureArcRenderingCodeFlags.Local |
                    FeatureArcRenderingCodeFlags.HighwayRamp |
                    FeatureArcRenderingCodeFlags.TrafficCircle |
                    FeatureArcRenderingCodeFlags.VehicleFerry |
                    FeatureArcRenderingCodeFlags.PassengerFerry;
            }

            if (flooredScale <= _zoomLevels.ZoomLevel14.Scale)
            {
                return FeatureArcRenderingCodeFlags.Interstate |
                    FeatureArcRenderingCodeFlags.Primary |
                    FeatureArcRenderingCodeFlags.Secondary |
                    FeatureArcRenderingCodeFlags.Local |
                    FeatureArcRenderingCodeFlags.HighwayRamp |
                    FeatureArcRenderingCodeFlags.TrafficCircle |
                    FeatureArcRenderingCodeFlags.VehicleFerry |
                    FeatureArcRenderingCodeFlags.PassengerFerry;
            }

            if (flooredScale <= _zoomLevels.ZoomLevel12.Scale)
            {
                return FeatureArcRenderingCodeFlags.Interstate |
                    FeatureArcRenderingCodeFlags.Primary |
                    FeatureArcRenderingCodeFlags.Secondary |
                    FeatureArcRenderingCodeFlags.TrafficCircle |
                    FeatureArcRenderingCodeFlags.VehicleFerry |
                    FeatureArcRenderingCodeFlags.PassengerFerry;
            }

            if (flooredScale <= _zoomLevels.ZoomLevel11.Scale)
            {
                return FeatureArcRenderingCodeFlags.Interstate |
                    FeatureArcRenderingCodeFlags.Primary;
            }

            if (flooredScale <= _zoomLevels.ZoomLevel10.Scale)
                return FeatureArcRenderingCodeFlags.Interstate;

            // Farther out than ZoomLevel10 no rendering codes are requested.
            return FeatureArcRenderingCodeFlags.None;
        }
        /// <summary>
        /// Uses the same floored-Scale, first-match-wins walk as GetRenderingCodes. Each step
        /// outward raises the bar: VeryLow up to ZoomLevel15, then Low, High, and VeryHigh beyond
        /// ZoomLevel11.
        /// </summary>
        public FeatureArcTravelImportance GetMinimumTravelImportance()
        {
            var flooredScale = Math.Floor(Scale);

            if (flooredScale <= _zoomLevels.ZoomLevel15.Scale)
                return FeatureArcTravelImportance.VeryLow;

            if (flooredScale <= _zoomLevels.ZoomLevel12.Scale)
                return FeatureArcTravelImportance.Low;

            if (flooredScale <= _zoomLevels.ZoomLevel11.Scale)
                return FeatureArcTravelImportance.High;

            return FeatureArcTravelImportance.VeryHigh;
        }
    }
}
