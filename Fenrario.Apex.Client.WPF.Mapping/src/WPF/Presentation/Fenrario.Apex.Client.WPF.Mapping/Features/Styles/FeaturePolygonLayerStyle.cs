/*
 * Draws each polygon feature with the fill and label styles set for its polygon type. The public
 * style properties keep a dictionary from polygon type to a pair of polygon and label styles up to
 * date. The Building and Park setters write one style to every type in their flag group. DrawCore
 * reads each feature's Tag as a FeaturePolygon, looks up its type, and draws the fill and then the
 * label, one feature at a time.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;
using Fenrario.Apex.Client.WPF.Mapping.Features.Constants;
using Fenrario.Apex.Client.WPF.Mapping.Features.Extensions;


namespace Fenrario.Apex.Client.WPF.Mapping.Features.Styles
{
    class FeaturePolygonLayerStyle : AreaStyle
    {
        FeaturePolygonStyle _waterStyle;
        FeaturePolygonStyle _urbanAreaStyle;
        FeaturePolygonStyle _buildingStyle;
        FeaturePolygonStyle _parkStyle;

        FeatureLabelStyle _waterLabelStyle;
        FeatureLabelStyle _urbanAreaLabelStyle;
        FeatureLabelStyle _buildingLabelStyle;
        FeatureLabelStyle _parkLabelStyle;

        /// <summary>
        /// A key is present only while at least one half of its pair is non-null; the two update
        /// methods add and remove entries to keep this.
        /// </summary>
        readonly Dictionary<FeaturePolygonType, PolygonStylePair> _stylesByPolygonType;


        public FeaturePolygonLayerStyle()
        {
            _stylesByPolygonType = new Dictionary<FeaturePolygonType, PolygonStylePair>();
        }


        public FeaturePolygonStyle WaterStyle
        {
            get { return _waterStyle; }
            set
            {
                _waterStyle = value;
                UpdatePolygonTypeStyleMapping(FeaturePolygonType.Water, value);
            }
        }
        public FeatureLabelStyle WaterLabelStyle
        {
            get { return _waterLabelStyle; }
            set
            {
                _waterLabelStyle = value;
                UpdatePolygonTypeLabelStyleMapping(FeaturePolygonType.Water, value);
            }
        }

        public FeaturePolygonStyle UrbanAreaStyle
        {
            get { return _urbanAreaStyle; }
            set
            {
                _urbanAreaStyle = value;
                UpdatePolygonTypeStyleMapping(FeaturePolygonType.UrbanArea, value);
            }
        }
        public FeatureLabelStyle UrbanAreaLabelStyle
        {
            get { return _urbanAreaLabelStyle; }
            set
            {
                _urbanAreaLabelStyle = value;
                UpdatePolygonTypeLabelStyleMapping(FeaturePolygonType.UrbanArea, value);
            }
        }

        public FeaturePolygonStyle BuildingStyle
        {
            get { return _buildingStyle; }
            set
            {
                _buildingStyle = value;

                // Writes the same style to each type that GetPolygonTypes yields for the Buildings
                // group, so the shared field cannot later be told apart per type.
                foreach (var type in FeaturePolygonTypeFlags.Buildings.GetPolygonTypes())
                    UpdatePolygonTypeStyleMapping(type, value);
            }
        }
        public FeatureLabelStyle BuildingLabelStyle
        {
            get { return _buildingLabelStyle; }
            set
            {
                _buildingLabelStyle = value;

                foreach (var type in FeaturePolygonTypeFlags.Buildings.GetPolygonTypes())
                    UpdatePolygonTypeLabelStyleMapping(type, value);
            }
        }

        public FeaturePolygonStyle ParkStyle
        {
            get { return _parkStyle; }
            set
            {
                _parkStyle = value;

                // As with buildings, each type yielded for the Parks group gets the same style
                // entry.
                foreach (var type in FeaturePolygonTypeFlags.Parks.GetPolygonTypes())
                    UpdatePolygonTypeStyleMapping(type, value);
            }
        }
        public FeatureLabelStyle ParkLabelStyle
        {
            get { return _parkLabelStyle; }
            set
            {
                _parkLabelStyle = value;

                foreach (var type in FeaturePolygonTypeFlags.Parks.GetPolygonTypes())
                    UpdatePolygonTypeLabelStyleMapping(type, value);
            }
        }


        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            // A one-element array is reused so each feature can be drawn with its own style; the
            // slot is overwritten on every match.
            var drawCollection = new Feature[1];

            foreach (var feature in features)
            {
                var arcFeature = feature.Tag as FeaturePolygon;
                PolygonStylePair stylePair;

                // A feature is skipped when its Tag is not a FeaturePolygon, when its type has no
                // entry, or when the entry has only a label style. So a label alone never draws.
                if (arcFeature != null && _stylesByPolygonType.TryGetValue(arcFeature.Type, out stylePair) && stylePair.PolygonStyle != null)
                {
                    drawCollection[0] = feature;
                    stylePair.PolygonStyle.ToGeoAreaStyle().Draw(drawCollection, canvas, labelsInThisLayer, labelsInAllLayers);

                    // The label is drawn after the fill, for the same feature, using the text
                    // found under the Name attribute key.
                    if (stylePair.LabelStyle != null)
                        stylePair.LabelStyle.ToGeoTextStyle(PolygonAttributeKeys.Name).Draw(drawCollection, canvas, labelsInThisLayer, labelsInAllLayers);
                }
            }
        }


        /// <summary>
        /// A non-null style creates the pair if needed and sets its polygon half. A null style
        /// removes the entry when the label half is also null; otherwise it clears only the polygon
        /// half. Example: after WaterLabelStyle is set and then WaterStyle is set to null, the
        /// Water entry stays with only its label, so water features draw nothing.
        /// </summary>
        void UpdatePolygonTypeStyleMapping(FeaturePolygonType type, FeaturePolygonStyle style)
        {
            if (style != null)
            {
                PolygonStylePair stylePair;

                if (!_stylesByPolygonType.TryGetValue(type, out stylePair))
                {
                    stylePair = new PolygonStylePair();
                    _stylesByPolygonType.Add(type, stylePair);
                }

                stylePair.PolygonStyle = style;
            }
            else
            {
                PolygonStylePair stylePair;

                if (_stylesByPolygonType.TryGetValue(type, out stylePair))
                {
                    if (stylePair.LabelStyle == null)
                        _stylesByPolygonType.Remove(type);
                    else
                        stylePair.PolygonStyle = null;
                }
            }
        }
        /// <summary>
        /// Mirrors UpdatePolygonTypeStyleMapping for the label half. Clearing removes the entry
        /// only when no polygon style is left.
        /// </summary>
        void UpdatePolygonTypeLabelStyleMapping(FeaturePolygonType type, FeatureLabelStyle labelStyle)
        {
            if (labelStyle != null)
            {
                PolygonStylePair stylePair;

                if (!_stylesByPolygonType.TryGetValue(type, out stylePair))
                {
                    stylePair = new PolygonStylePair();
                    _stylesByPolygonType.Add(type, stylePair);
                }

                stylePair.LabelStyle = labelStyle;
            }
            else
            {
                PolygonStylePair stylePair;

                if (_stylesByPolygonType.TryGetValue(type, out stylePair))
                {
                    if (stylePair.PolygonStyle == null)
                        _stylesByPolygonType.Remove(type);
                    else
                        stylePair.LabelStyle = null;
                }
            }
        }


        /// <summary>
        /// Mutable holder shared by reference in the dictionary, so updates to a pair change it in
        /// place without re-adding it.
        /// </summary>
        class PolygonStylePair
        {
            public FeaturePolygonStyle PolygonStyle;
            public FeatureLabelStyle LabelStyle;
        }
    }
}
