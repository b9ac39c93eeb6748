// Stand-in for ThinkGeo Map Suite (ThinkGeo.MapSuite.Core): the styles features are drawn with and their factories.
// Written from the client's calls. A style keeps its pens, brushes and fonts; drawing hands the features to DrawCore,
// which the client's styles override, and the built-in styles draw nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    public abstract class Style
    {
        public float XOffsetInPixel { get; set; }

        public float YOffsetInPixel { get; set; }

        public void Draw(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            DrawCore(features, canvas, labelsInThisLayer, labelsInAllLayers);
        }

        public void Draw(IEnumerable<BaseShape> shapes, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            DrawCore(shapes.Select(s => new Feature(s)).ToList(), canvas, labelsInThisLayer, labelsInAllLayers);
        }

        protected abstract void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers);

        protected virtual Collection<string> GetRequiredColumnNamesCore()
        {
            return new Collection<string>();
        }
    }

    public class AreaStyle : Style
    {
        public AreaStyle()
        {
            OutlinePen = new GeoPen();
            FillSolidBrush = new GeoSolidBrush(new GeoColor());
        }

        public GeoPen OutlinePen { get; set; }

        public GeoSolidBrush FillSolidBrush { get; set; }

        /// <summary>
        /// The area style draws nothing in this stub, whereas in Map Suite it fills and outlines
        /// each area feature on the canvas.
        /// </summary>
        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
        }
    }

    public class LineStyle : Style
    {
        public LineStyle()
        {
            OuterPen = new GeoPen();
            InnerPen = new GeoPen();
            CenterPen = new GeoPen();
        }

        internal GeoPen OuterPen { get; set; }

        internal GeoPen InnerPen { get; set; }

        internal GeoPen CenterPen { get; set; }

        public DrawingLevel OuterPenDrawingLevel { get; set; }

        public DrawingLevel InnerPenDrawingLevel { get; set; }

        public DrawingLevel CenterPenDrawingLevel { get; set; }

        /// <summary>
        /// The line style draws nothing here, whereas in Map Suite it strokes each line feature
        /// with its outer, inner and centre pens.
        /// </summary>
        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
        }
    }

    public enum PointSymbolType
    {
        Circle,
        Square,
        Triangle,
        Diamond,
        Star,
        Cross
    }

    public class PointStyle : Style
    {
        public PointStyle()
        {
            SymbolSolidBrush = new GeoSolidBrush(new GeoColor());
            SymbolPen = new GeoPen();
        }

        internal PointSymbolType SymbolType { get; set; }

        internal float SymbolSize { get; set; }

        internal GeoSolidBrush SymbolSolidBrush { get; set; }

        internal GeoPen SymbolPen { get; set; }

        /// <summary>
        /// The point style draws nothing here, whereas in Map Suite it draws its symbol at each
        /// point feature.
        /// </summary>
        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
        }
    }

    public enum SplineType
    {
        None,
        StandardSplining
    }

    public enum LabelOverlappingRule
    {
        NoOverlapping
    }

    public enum LabelDuplicateRule
    {
        UnlimitedDuplicateLabels
    }

    /// <summary>Labels features with the value of one of their columns.</summary>
    public class TextStyle : Style
    {
        public TextStyle(string textColumnName, GeoFont textFont, GeoSolidBrush textSolidBrush)
        {
            TextColumnName = textColumnName;
            Font = textFont;
            TextSolidBrush = textSolidBrush;
            HaloPen = new GeoPen();
        }

        public string TextColumnName { get; set; }

        internal GeoFont Font { get; set; }

        internal GeoSolidBrush TextSolidBrush { get; set; }

        internal GeoPen HaloPen { get; set; }

        public SplineType SplineType { get; set; }

        public bool ForceLineCarriage { get; set; }

        public int GridSize { get; set; }

        public double TextLineSegmentRatio { get; set; }

        public LabelOverlappingRule OverlappingRule { get; set; }

        public LabelDuplicateRule DuplicateRule { get; set; }

        public bool SuppressPartialLabels { get; set; }

        /// <summary>
        /// The text style draws nothing here, whereas in Map Suite it places a label with each
        /// feature's value from the text column.
        /// </summary>
        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
        }

        protected override Collection<string> GetRequiredColumnNamesCore()
        {
            return new Collection<string> { TextColumnName };
        }
    }

    public static class AreaStyles
    {
        public static AreaStyle CreateSimpleAreaStyle(GeoColor fillColor)
        {
            return new AreaStyle { FillSolidBrush = new GeoSolidBrush(fillColor), OutlinePen = new GeoPen(fillColor, 0) };
        }

        public static AreaStyle CreateSimpleAreaStyle(GeoColor fillColor, GeoColor outlineColor, int outlineWidth)
        {
            return CreateSimpleAreaStyle(fillColor, outlineColor, outlineWidth, LineDashStyle.Solid);
        }

        public static AreaStyle CreateSimpleAreaStyle(GeoColor fillColor, GeoColor outlineColor, int outlineWidth, LineDashStyle outlineDashStyle)
        {
            return new AreaStyle
            {
                FillSolidBrush = new GeoSolidBrush(fillColor),
                OutlinePen = new GeoPen(outlineColor, outlineWidth) { DashStyle = outlineDashStyle }
            };
        }
    }

    public static class LineStyles
    {
        /// <summary>
        /// This stub ignores roundCap, whereas Map Suite gives the line round caps when it is true;
        /// the same holds for the overloads below.
        /// </summary>
        public static LineStyle CreateSimpleLineStyle(GeoColor centerlineColor, float centerlineWidth, LineDashStyle centerlineDashStyle, bool roundCap)
        {
            return new LineStyle { CenterPen = new GeoPen(centerlineColor, centerlineWidth) { DashStyle = centerlineDashStyle } };
        }

        public static LineStyle CreateSimpleLineStyle(GeoColor innerLineColor, float innerLineWidth, GeoColor outerLineColor, float outerLineWidth, bool roundCap)
        {
            return CreateSimpleLineStyle(innerLineColor, innerLineWidth, LineDashStyle.Solid, outerLineColor, outerLineWidth, LineDashStyle.Solid, roundCap);
        }

        public static LineStyle CreateSimpleLineStyle(GeoColor innerLineColor, float innerLineWidth, LineDashStyle innerLineDashStyle, GeoColor outerLineColor, float outerLineWidth, LineDashStyle outerLineDashStyle, bool roundCap)
        {
            return new LineStyle
            {
                InnerPen = new GeoPen(innerLineColor, innerLineWidth) { DashStyle = innerLineDashStyle },
                OuterPen = new GeoPen(outerLineColor, outerLineWidth) { DashStyle = outerLineDashStyle }
            };
        }
    }

    public static class PointStyles
    {
        public static PointStyle CreateSimplePointStyle(PointSymbolType symbolType, GeoColor fillColor, float symbolSize)
        {
            return new PointStyle { SymbolType = symbolType, SymbolSolidBrush = new GeoSolidBrush(fillColor), SymbolSize = symbolSize };
        }

        public static PointStyle CreateSimplePointStyle(PointSymbolType symbolType, GeoColor fillColor, GeoColor outlineColor, float outlineWidth, float symbolSize)
        {
            var style = CreateSimplePointStyle(symbolType, fillColor, symbolSize);
            style.SymbolPen = new GeoPen(outlineColor, outlineWidth);
            return style;
        }
    }

    public static class TextStyles
    {
        public static TextStyle CreateSimpleTextStyle(string textColumnName, string fontFamilyName, float fontSize, DrawingFontStyles drawingFontStyle, GeoColor fontColor, GeoColor haloPenColor, float haloPenWidth, float xPixelOffset, float yPixelOffset)
        {
            return new TextStyle(textColumnName, new GeoFont(fontFamilyName, fontSize, drawingFontStyle), new GeoSolidBrush(fontColor))
            {
                HaloPen = new GeoPen(haloPenColor, haloPenWidth),
                XOffsetInPixel = xPixelOffset,
                YOffsetInPixel = yPixelOffset
            };
        }
    }

    /// <summary>The area styles of a world base map.</summary>
    public static class WorldMapKitAreaStyles
    {
        /// <summary>Land: an opaque light beige.</summary>
        public static AreaStyle BaseLand()
        {
            return AreaStyles.CreateSimpleAreaStyle(new GeoColor(255, 242, 239, 233));
        }
    }
}
