/*
 * Builds a read-only map layer that draws polygons from a provider through a FeaturePolygonSource.
 * One layer style covers zoom levels 1 to 15 and another covers 16 to 20. Each style bundles a
 * fill style and a label style for parks, water, urban areas and buildings. The two bundles differ
 * only in the park label, and each creates its own style instances instead of sharing them.
 */
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Features.Sources;
using Fenrario.Apex.Client.WPF.Mapping.Features.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Features.Layers
{
    /// <summary>
    /// Read-only feature layer for a particular set of polygons. Styles are applied per zoom level.
    /// </summary>
    internal class FeaturePolygonLayer : MapFeatureLayer
    {
        #region Colors

        /// <summary>
        /// Only urban areas use FromArgb, with alpha 200 of 255, so they are drawn partly
        /// see-through; the other colors come from FromRgb and are fully opaque.
        /// </summary>
        private static readonly System.Windows.Media.Color _urbanAreaColor = System.Windows.Media.Color.FromArgb(200, 211, 211, 211);
        private static readonly System.Windows.Media.Color _parkColor = System.Windows.Media.Color.FromRgb(192, 217, 175);
        private static readonly System.Windows.Media.Color _waterColor = System.Windows.Media.Color.FromRgb(136, 162, 227);
        private static readonly System.Windows.Media.Color _buildingFillColor = System.Windows.Media.Color.FromRgb(247, 245, 201);
        private static readonly System.Windows.Media.Color _buildingOutlineColor = System.Windows.Media.Color.FromRgb(200, 200, 155);

        #endregion Colors

        #region Styles

        /// <summary>
        /// Only building styles use this width; park, water and urban styles pass 0 and repeat one
        /// color for both color arguments.
        /// </summary>
        private static readonly int _buildingOutlineWidth = 1;

        #endregion Styles

        #region Constructors

        public FeaturePolygonLayer(IMapFeatureProvider featureProvider)
        {
            FeatureSource = new FeaturePolygonSource(featureProvider);

            // Polygons draw at HighSpeed, unlike the arc layer's HighQuality.
            DrawingQuality = DrawingQuality.HighSpeed;

            // Park and urban area labels are left out for zoom levels 1-15
            var lowZoomLevelStyle = new FeaturePolygonLayerStyle
            {
                ParkStyle = new FeaturePolygonStyle(_parkColor, _parkColor, 0),
                ParkLabelStyle = null,
                WaterStyle = new FeaturePolygonStyle(_waterColor, _waterColor, 0),
                WaterLabelStyle = new FeatureLabelStyle("Arial", MapFontStyle.Italic, System.Windows.Media.Colors.Black, 6f, _waterColor, false, true, 256, double.MaxValue, 0f, 0f),
                UrbanAreaStyle = new FeaturePolygonStyle(_urbanAreaColor, _urbanAreaColor, 0),
                UrbanAreaLabelStyle = null,
                BuildingStyle = new FeaturePolygonStyle(_buildingFillColor, _buildingOutlineColor, _buildingOutlineWidth),
                BuildingLabelStyle = new FeatureLabelStyle("Arial", MapFontStyle.Bold, System.Windows.Media.Colors.Black, 6f, System.Windows.Media.Colors.White, false, true, 100, 0.9, 0f, 0f)
            };

            // ZoomLevel01, extended to level 15, and ZoomLevel16, extended to level 20, together
            // give every level from 1 to 20 exactly one polygon style.
            ZoomLevelSet.ZoomLevel01.IsActive = true;
            ZoomLevelSet.ZoomLevel01.CustomStyles.Add(lowZoomLevelStyle);
            ZoomLevelSet.ZoomLevel01.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level15;

            // Parks are labelled as well at higher zoom levels
            var highZoomLevelStyle = new FeaturePolygonLayerStyle
            {
                ParkStyle = new FeaturePolygonStyle(_parkColor, _parkColor, 0),
                ParkLabelStyle = new FeatureLabelStyle("Arial", MapFontStyle.Bold, System.Windows.Media.Color.FromRgb(0, 0, 128), 10f, System.Windows.Media.Colors.White, false, true, 10, 0.5, 0f, 0f),
                WaterStyle = new FeaturePolygonStyle(_waterColor, _waterColor, 0),
                WaterLabelStyle = new FeatureLabelStyle("Arial", MapFontStyle.Italic, System.Windows.Media.Colors.Black, 6f, _waterColor, false, true, 256, double.MaxValue, 0f, 0f),
                UrbanAreaStyle = new FeaturePolygonStyle(_urbanAreaColor, _urbanAreaColor, 0),
                UrbanAreaLabelStyle = null,
                BuildingStyle =  new FeaturePolygonStyle(_buildingFillColor, _buildingOutlineColor, _buildingOutlineWidth),
                BuildingLabelStyle = new FeatureLabelStyle("Arial", MapFontStyle.Bold, System.Windows.Media.Colors.Black, 6f, System.Windows.Media.Colors.White, false, true, 100, 0.9, 0f, 0f)
            };

            // The high-zoom style is attached to ZoomLevel16, the first level after the Level15
            // limit set above.
            ZoomLevelSet.ZoomLevel16.IsActive = true;
            ZoomLevelSet.ZoomLevel16.CustomStyles.Add(highZoomLevelStyle);
            ZoomLevelSet.ZoomLevel16.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;
        }

        #endregion Constructors
    }
}
