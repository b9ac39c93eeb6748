using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Features.Styles
{
    /// <summary>
    /// The visual style that will be used when rendering <see cref="FeatureArc"/> features.
    /// </summary>
    public class FeatureLabelStyle
    {
        private string _fontFamily;
        private MapFontStyle _fontStyle;
        private Color _fontColor;
        private float _fontSize;
        private Color _haloColor;
        private float _horizontalOffset;
        private float _verticalOffset;
        private bool _splineText;
        private bool _forceLineCarriage;
        private int _gridSize;
        private double _textLineSegmentRatio;
        /// <summary>
        /// This is a lazily built cache. Every setter clears it, so the next ToGeoTextStyle call
        /// picks up the change.
        /// </summary>
        private TextStyle _geoTextStyle;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureLabelStyle"/> class.
        /// </summary>
        public FeatureLabelStyle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureLabelStyle"/> class.
        /// </summary>
        /// <param name="fontFamily">The font style of the label.</param>
        /// <param name="fontStyle">The style (bold/italic/etc) of the label font.</param>
        /// <param name="fontColor">The color of the label text.</param>
        /// <param name="fontSize">The font size (in points) of the label text.</param>
        /// <param name="haloColor">The halo color of the label text.</param>
        /// <param name="splineText">Whether to spline the text depending on the angle of road.</param>
        /// <param name="forceLineCarriage">Whether the label should be forcibly carried along the line.</param>
        /// <param name="gridSize">The grid size, in pixels, in which to evaluate potential label locations. The is not the spacing between labels.</param>
        /// <param name="textLineSegmentRatio">The connection distance of the arc, in relation to the label size, that determines when the label should be carried around a corner.</param>
        /// <param name="horizontalOffset">The horizontal offset position, in relation to the arc being rendered.</param>
        /// <param name="verticalOffset">The vertical offset position, in relation to the arc being rendered.</param>
        public FeatureLabelStyle(string fontFamily, MapFontStyle fontStyle, Color fontColor, float fontSize, Color haloColor, bool splineText, bool forceLineCarriage, int gridSize, double textLineSegmentRatio, float horizontalOffset, float verticalOffset)
        {
            // The parameterless constructor leaves FontFamily null and all numeric settings at
            // zero.
            _fontFamily = fontFamily;
            _fontStyle = fontStyle;
            _fontColor = fontColor;
            _fontSize = fontSize;
            _haloColor = haloColor;
            _splineText = splineText;
            _forceLineCarriage = forceLineCarriage;
            _gridSize = gridSize;
            _textLineSegmentRatio = textLineSegmentRatio;
            _horizontalOffset = horizontalOffset;
            _verticalOffset = verticalOffset;
        }

        /// <summary>
        /// Gets/sets the font style of the label.
        /// </summary>
        public string FontFamily
        {
            get { return _fontFamily; }
            set
            {
                _fontFamily = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the style (bold/italic/etc) of the label font.
        /// </summary>
        public MapFontStyle FontStyle
        {
            get { return _fontStyle; }
            set
            {
                _fontStyle = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the color of the label text.
        /// </summary>
        public Color FontColor
        {
            get { return _fontColor; }
            set
            {
                _fontColor = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the font size (in points) of the label text.
        /// </summary>
        public float FontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the halo color of the label text.
        /// </summary>
        public Color HaloColor
        {
            get
            {
                return _haloColor;
            }
            set
            {
                _haloColor = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the horizontal offset position, in relation to the arc being rendered.
        /// </summary>
        public float HorizontalOffset
        {
            get { return _horizontalOffset; }
            set
            {
                _horizontalOffset = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the vertical offset position, in relation to the arc being rendered.
        /// </summary>
        public float VerticalOffset
        {
            get { return _verticalOffset; }
            set
            {
                _verticalOffset = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets whether to spline the text depending on the angle of road.
        /// </summary>
        public bool SplineText
        {
            get
            {
                return _splineText;
            }
            set
            {
                _splineText = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets whether the label should be forcibly rendered above or below the line while following its direction.
        /// </summary>
        public bool ForceLineCarriage
        {
            get
            {
                return _forceLineCarriage;
            }
            set
            {
                _forceLineCarriage = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the grid size, in pixels, in which to evaluate potential label locations. The is not the spacing between labels.
        /// </summary>
        public int GridSize
        {
            get { return _gridSize; }
            set
            {
                _gridSize = value;
                _geoTextStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the connection distance of the arc, in relation to the label size, that determines when the label should be carried around a corner.
        /// </summary>
        public double TextLineSegmentRatio
        {
            get { return _textLineSegmentRatio; }
            set
            {
                _textLineSegmentRatio = value;
                _geoTextStyle = null;
            }
        }

        internal TextStyle ToGeoTextStyle(string itemLabelKey)
        {
            // The cache is also rebuilt when the label column changes. Calling with alternating
            // keys rebuilds it on every call.
            if (_geoTextStyle == null || _geoTextStyle.TextColumnName != itemLabelKey)
            {
                _geoTextStyle = TextStyles.CreateSimpleTextStyle(itemLabelKey, _fontFamily, _fontSize,
                    _fontStyle.ToGeoFontStyle(), _fontColor.ToGeoColor(), _haloColor.ToGeoColor(), 2f, _horizontalOffset, _verticalOffset);

                // These settings are not taken by the factory method, so they are applied after
                // creation, before the instance is cached.
                _geoTextStyle.SplineType = _splineText ? SplineType.StandardSplining : SplineType.None;
                _geoTextStyle.ForceLineCarriage = _forceLineCarriage;
                _geoTextStyle.GridSize = _gridSize;
                _geoTextStyle.TextLineSegmentRatio = _textLineSegmentRatio;
                // Labels from this style never overlap one another. The same street name may
                // repeat any number of times along an arc, and labels that would be cut off are
                // not drawn.
                _geoTextStyle.OverlappingRule = LabelOverlappingRule.NoOverlapping;
                _geoTextStyle.DuplicateRule = LabelDuplicateRule.UnlimitedDuplicateLabels;
                _geoTextStyle.SuppressPartialLabels = true;
            }
            return _geoTextStyle;
        }
    }
}
