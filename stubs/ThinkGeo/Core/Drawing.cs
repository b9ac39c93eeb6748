// Stand-in for ThinkGeo Map Suite (ThinkGeo.MapSuite.Core): colours, pens, brushes, fonts, images and the canvas.
// Written from the client's calls. The canvas keeps the extent, size and scale it draws at and draws nothing.
using System;
using System.IO;

namespace ThinkGeo.MapSuite.Core
{
    [Serializable]
    public struct GeoColor
    {
        public GeoColor(int alpha, int red, int green, int blue)
        {
            AlphaComponent = (byte)alpha;
            RedComponent = (byte)red;
            GreenComponent = (byte)green;
            BlueComponent = (byte)blue;
        }

        public GeoColor(int alpha, GeoColor fromColor)
            : this(alpha, fromColor.RedComponent, fromColor.GreenComponent, fromColor.BlueComponent)
        {
        }

        public byte AlphaComponent { get; }

        public byte RedComponent { get; }

        public byte GreenComponent { get; }

        public byte BlueComponent { get; }

        internal static GeoColor FromKnownColor(System.Drawing.Color color)
        {
            return new GeoColor(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Only Transparent is defined here, whereas ThinkGeo's GeoColor.StandardColors offers the
        /// whole set of named colours.
        /// </summary>
        public static class StandardColors
        {
            public static GeoColor Transparent
            {
                get { return FromKnownColor(System.Drawing.Color.Transparent); }
            }
        }

        /// <summary>
        /// Only Black is defined here, whereas ThinkGeo's GeoColor.SimpleColors offers other basic
        /// colours too.
        /// </summary>
        public static class SimpleColors
        {
            public static GeoColor Black
            {
                get { return FromKnownColor(System.Drawing.Color.Black); }
            }
        }
    }

    /// <summary>Named colours, with the values of the same names in System.Drawing.</summary>
    public static class GeoColors
    {
        public static GeoColor Black { get { return GeoColor.FromKnownColor(System.Drawing.Color.Black); } }

        public static GeoColor Blue { get { return GeoColor.FromKnownColor(System.Drawing.Color.Blue); } }

        public static GeoColor Chartreuse { get { return GeoColor.FromKnownColor(System.Drawing.Color.Chartreuse); } }

        public static GeoColor Green { get { return GeoColor.FromKnownColor(System.Drawing.Color.Green); } }

        public static GeoColor Red { get { return GeoColor.FromKnownColor(System.Drawing.Color.Red); } }

        public static GeoColor SteelBlue { get { return GeoColor.FromKnownColor(System.Drawing.Color.SteelBlue); } }

        public static GeoColor Transparent { get { return GeoColor.FromKnownColor(System.Drawing.Color.Transparent); } }

        public static GeoColor White { get { return GeoColor.FromKnownColor(System.Drawing.Color.White); } }
    }

    [Serializable]
    public abstract class GeoBrush
    {
    }

    [Serializable]
    public class GeoSolidBrush : GeoBrush
    {
        public GeoSolidBrush(GeoColor color)
        {
            Color = color;
        }

        public GeoColor Color { get; set; }
    }

    [Serializable]
    public class GeoPen
    {
        internal GeoPen()
        {
        }

        public GeoPen(GeoColor color)
            : this(color, 1)
        {
        }

        public GeoPen(GeoColor color, float width)
        {
            Color = color;
            Width = width;
        }

        /// <summary>
        /// These are internal in this stub, as is the parameterless constructor, whereas ThinkGeo's
        /// GeoPen makes its colour, width and dash style public.
        /// </summary>
        internal GeoColor Color { get; private set; }

        internal float Width { get; private set; }

        internal LineDashStyle DashStyle { get; set; }
    }

    [Flags]
    public enum DrawingFontStyles
    {
        None = 0,
        Normal = 0,
        Bold = 1,
        Italic = 2,
        Underline = 4,
        Strikeout = 8
    }

    [Serializable]
    public class GeoFont
    {
        public GeoFont(string fontName, float size, DrawingFontStyles style)
        {
            FontName = fontName;
            Size = size;
            Style = style;
        }

        /// <summary>
        /// These are internal here, whereas ThinkGeo's GeoFont exposes its name, size and style
        /// publicly.
        /// </summary>
        internal string FontName { get; private set; }

        internal float Size { get; private set; }

        internal DrawingFontStyles Style { get; private set; }
    }

    /// <summary>An image kept as the bytes of its stream.</summary>
    [Serializable]
    public class GeoImage
    {
        public GeoImage(Stream imageStream)
        {
            var bytes = new MemoryStream();
            imageStream.Position = 0;
            imageStream.CopyTo(bytes);
            Bytes = bytes.ToArray();
        }

        internal byte[] Bytes { get; private set; }
    }

    public enum DrawingLevel
    {
        LevelOne,
        LevelTwo,
        LevelThree,
        LevelFour
    }

    public enum LineDashStyle
    {
        Solid,
        Dash,
        Dot
    }

    /// <summary>A label placed on a canvas.</summary>
    public class SimpleCandidate
    {
    }

    /// <summary>A size on the screen, in pixels.</summary>
    public struct DrawingRectangleF
    {
        internal DrawingRectangleF(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }

    /// <summary>The surface styles draw on. It keeps the extent, size and scale of the drawing and draws nothing.</summary>
    public abstract class GeoCanvas
    {
        // A character is taken as half an em wide and a line as 1.2 em high; a point is 96/72 pixels.
        private const float _pixelsPerPoint = 96f / 72f;

        public WorldExtent CurrentWorldExtent { get; private set; }

        public float Width { get; private set; }

        public float Height { get; private set; }

        public double CurrentScale { get; private set; }

        public void BeginDrawing(object nativeImage, RectangleShape worldExtent, GeographyUnit drawingMapUnit)
        {
            var size = GetCanvasSize(nativeImage);
            Width = size.Item1;
            Height = size.Item2;
            CurrentWorldExtent = new WorldExtent(ExtentHelper.GetDrawingExtent(worldExtent, Width, Height));
            CurrentScale = ExtentHelper.GetScale(CurrentWorldExtent, Width, drawingMapUnit);
        }

        /// <summary>
        /// This method is empty here, as are the draw methods below, whereas ThinkGeo's canvas
        /// renders onto the native image passed to BeginDrawing.
        /// </summary>
        public void EndDrawing()
        {
        }

        /// <summary>The size of the text in pixels, estimated from the font size.</summary>
        public DrawingRectangleF MeasureText(string text, GeoFont font)
        {
            // ThinkGeo measures the text with the real font; here 10 characters at 12 pt give an
            // em of 16 px, so the result is 80 by 19.2 px.
            var em = font.Size * _pixelsPerPoint;
            return new DrawingRectangleF((text ?? string.Empty).Length * em / 2, em * 1.2f);
        }

        public void DrawArea(AreaBaseShape shape, GeoBrush fillBrush, DrawingLevel drawingLevel)
        {
        }

        public void DrawArea(AreaBaseShape shape, GeoPen outlinePen, GeoBrush fillBrush, DrawingLevel drawingLevel)
        {
        }

        public void DrawWorldImageWithoutScaling(GeoImage image, double centerXInWorld, double centerYInWorld, DrawingLevel drawingLevel)
        {
        }

        public void DrawTextWithWorldCoordinate(string text, GeoFont font, GeoBrush fillBrush, double worldX, double worldY, DrawingLevel drawingLevel)
        {
        }

        /// <summary>The width and height in pixels of the image drawn on.</summary>
        protected abstract Tuple<float, float> GetCanvasSize(object nativeImage);
    }
}
