using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Features.Styles
{
    /// <summary>
    /// The visual style that will be used when rendering <see cref="FeatureArc"/> features.
    /// </summary>
    public class FeatureArcStyle
    {
        private Color _innerColor;
        private float _innerWidth;
        private Color _outerColor;
        private float _outerWidth;
        private bool _layerOnTop;
        /// <summary>
        /// This is a lazily built cache. Every setter clears it, so the next ToGeoLineStyle call
        /// reflects the change.
        /// </summary>
        private LineStyle _geoLineStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureArcStyle"/> class.
        /// </summary>
        public FeatureArcStyle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureArcStyle"/> class.
        /// </summary>
        /// <param name="innerColor">The line color to be rendered within the center of the arc feature geometry.</param>
        /// <param name="innerWidth">The width of the line geometry within the center of the arc feature geometry.</param>
        /// <param name="outerColor">The line color to be rendered around the inner color.</param>
        /// <param name="outerWidth">The line width to be rendered around the inner color.</param>
        /// <param name="layerOnTop">Whether the arc should be rendered above other objects on the map, such as river features.</param>
        public FeatureArcStyle(Color innerColor, float innerWidth, Color outerColor, float outerWidth, bool layerOnTop)
        {
            // The parameterless constructor leaves both widths at zero and both colours at their
            // default value.
            _innerColor = innerColor;
            _innerWidth = innerWidth;
            _outerColor = outerColor;
            _outerWidth = outerWidth;
            _layerOnTop = layerOnTop;
        }

        /// <summary>
        /// Gets/sets the line color to be rendered within the center of the arc feature geometry.
        /// </summary>
        public Color InnerColor
        {
            get { return _innerColor; }
            set
            {
                _innerColor = value;
                _geoLineStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the width of the line geometry within the center of the arc feature geometry.
        /// </summary>
        public float InnerWidth
        {
            get { return _innerWidth; }
            set
            {
                _innerWidth = value;
                _geoLineStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the line color to be rendered around the inner color.
        /// </summary>
        public Color OuterColor
        {
            get { return _outerColor; }
            set
            {
                _outerColor = value;
                _geoLineStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets the line width to be rendered around the inner color.
        /// </summary>
        public float OuterWidth
        {
            get { return _outerWidth; }
            set
            {
                _outerWidth = value;
                _geoLineStyle = null;
            }
        }

        /// <summary>
        /// Gets/sets whether the arc should be rendered above other objects on the map, such as river features.
        /// </summary>
        public bool LayerOnTop
        {
            get { return _layerOnTop; }
            set
            {
                _layerOnTop = value;
                _geoLineStyle = null;
            }
        }

        /// <summary>
        /// Returns the same instance until a property changes. Changes made directly to the
        /// returned LineStyle carry over to later draws of every arc that uses this style.
        /// </summary>
        internal LineStyle ToGeoLineStyle()
        {
            if (_geoLineStyle == null)
            {
                _geoLineStyle = LineStyles.CreateSimpleLineStyle(_innerColor.ToGeoColor(),
                    _innerWidth,
                    _outerColor.ToGeoColor(),
                    _outerWidth,
                    true);

                // The outer pen is always one level below the inner pen, so the fill is painted
                // over the outline. LayerOnTop raises both by two levels (one/two becomes
                // three/four), above arcs that are not on top.
                if (_layerOnTop)
                {
                    _geoLineStyle.OuterPenDrawingLevel = DrawingLevel.LevelThree;
                    _geoLineStyle.InnerPenDrawingLevel = DrawingLevel.LevelFour;
                }
                else
                {
                    _geoLineStyle.OuterPenDrawingLevel = DrawingLevel.LevelOne;
                    _geoLineStyle.InnerPenDrawingLevel = DrawingLevel.LevelTwo;
                }
            }
            return _geoLineStyle;
        }
    }
}
