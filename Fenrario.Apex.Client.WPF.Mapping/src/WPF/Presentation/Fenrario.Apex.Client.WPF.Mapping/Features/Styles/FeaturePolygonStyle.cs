/*
 * Holds the fill colour, outline colour and outline width for a polygon and lazily builds the map
 * library AreaStyle from them. Each setter clears the cached style, so the next ToGeoAreaStyle
 * call rebuilds it from the current values.
 */
using System.Windows.Media;
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;


namespace Fenrario.Apex.Client.WPF.Mapping.Features.Styles
{
    class FeaturePolygonStyle
    {
        Color _fillColor;
        Color _outlineColor;
        int _outlineWidth;

        /// <summary>
        /// Null until first requested and after any property change.
        /// </summary>
        AreaStyle _geoAreaStyle;


        public FeaturePolygonStyle()
        { }
        public FeaturePolygonStyle(Color fillColor, Color outlineColor, int outlineWidth)
        {
            _fillColor = fillColor;
            _outlineColor = outlineColor;
            _outlineWidth = outlineWidth;
        }


        public Color FillColor
        {
            get { return _fillColor; }
            set
            {
                _fillColor = value;
                _geoAreaStyle = null;
            }
        }

        public Color OutlineColor
        {
            get { return _outlineColor; }
            set
            {
                _outlineColor = value;
                _geoAreaStyle = null;
            }
        }

        public int OutlineWidth
        {
            get { return _outlineWidth; }
            set
            {
                _outlineWidth = value;
                _geoAreaStyle = null;
            }
        }


        /// <summary>
        /// Returns the same cached instance on repeat calls until a setter clears it.
        /// FeaturePolygonLayerStyle calls this once for every feature it draws.
        /// </summary>
        internal AreaStyle ToGeoAreaStyle()
        {
            if (_geoAreaStyle == null)
                _geoAreaStyle = AreaStyles.CreateSimpleAreaStyle(_fillColor.ToGeoColor(), _outlineColor.ToGeoColor(), _outlineWidth);

            return _geoAreaStyle;
        }
    }
}
