using System.Collections.ObjectModel;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.WPF.Mapping.Enums;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
    /// <summary>
    /// Represents a style for a static area
    /// </summary>
    public class StaticAreaStyle : MapItemStyle
    {
        /// <summary>
        /// Built on the first draw from the properties. The property setters do not clear it, so
        /// changes made after that need ResetStyle.
        /// </summary>
        AreaStyle _areaStyle;

        /// <summary>
        /// Initializes a new instance of a <see cref="StaticAreaStyle"/> class.
        /// </summary>
        public StaticAreaStyle()
        {
            FillColor = GeoColors.Transparent;
            FillOpacity = 1.0;
            OutlineColor = GeoColors.Black;
            OutlineWidth = 1;
            OutlineType = MapLineType.Solid;
        }
        
        /// <summary>
        ///  Gets or sets fill color for this style
        /// </summary>
        public GeoColor FillColor { get; set; }

        /// <summary>
        /// Gets or sets fill opacity for this style
        /// </summary>
        public double FillOpacity { get; set; }

        /// <summary>
        /// Gets or sets outline color for this style
        /// </summary>
        public GeoColor OutlineColor { get; set; }

        /// <summary>
        /// Gets or sets outline width for this style
        /// </summary>
        public int OutlineWidth { get; set; }

        /// <summary>
        /// Gets or sets outline type for this style
        /// </summary>
        public MapLineType OutlineType { get; set; }

        /// <summary>
        /// Gets or sets a <see cref="StaticLabelStyle">static label style</see> used for rendering labels on map items.
        /// </summary>
        public StaticLabelStyle LabelStyle { get; set; }

        /// <summary>
        /// Forces redraw of the area style on next Draw() call. Useful if this style has property changes which
        /// should have an effect on a layer containing this style
        /// </summary>
        public void ResetStyle()
        {
            _areaStyle = null;
        }

        internal override void Draw(MapItem mapItem, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            if (_areaStyle == null)
            {
                var fillColor = FillColor;

                // Opacity scales the alpha channel. For example, alpha 200 at opacity 0.5 gives
                // 100. An opacity of 1 or more keeps the colour as it is.
                if (FillOpacity < 1.0)
                {
                    fillColor = new GeoColor((byte)(fillColor.AlphaComponent * FillOpacity), fillColor.RedComponent, fillColor.GreenComponent, fillColor.BlueComponent);
                }
                _areaStyle = AreaStyles.CreateSimpleAreaStyle(fillColor, OutlineColor, OutlineWidth, OutlineType.ToThinkGeoLineDashStyle());
                // The offsets are copied only when the style is built, so later offset changes
                // also need ResetStyle.
                _areaStyle.XOffsetInPixel = XOffsetInPixels;
                _areaStyle.YOffsetInPixel = YOffsetInPixels;
            }

            _areaStyle.Draw(new[] { mapItem.GeoShape }, canvas, labelsInThisLayer, labelsInAllLayers);

            if (LabelStyle != null)
            {
                LabelStyle.Draw(mapItem, canvas, labelsInThisLayer, labelsInAllLayers);
            }
        }
    }
}
