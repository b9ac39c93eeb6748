/*
 * Builds a read-only map layer that draws arcs from a provider through a FeatureArcSource, with
 * styles taken per zoom level from eight parallel static tables. The constructor switches off zoom
 * levels one through eight. For each table index from 8 to 19, it bundles that index's entry from
 * every table into one FeatureArcLayerStyle on the matching zoom level. After that, the public
 * properties steer drawing: street labels and the traffic filter go to the source, and street
 * labels, importance coloring and the style override are also copied into every stored layer
 * style.
 */
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Features.Sources;
using Fenrario.Apex.Client.WPF.Mapping.Features.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using System;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Features.Layers
{
    /// <summary>
    /// Read-only feature layer for a particular set of arcs. Styles are applied per zoom level.
    /// </summary>
    internal class FeatureArcLayer : MapFeatureLayer
    {
        #region Colors

        /// <summary>
        /// Opaque colors shared by the tables below; _grey is the second color of every arc style.
        /// </summary>
        private static readonly System.Windows.Media.Color _orange = System.Windows.Media.Color.FromRgb(242, 191, 36);
        private static readonly System.Windows.Media.Color _yellow = System.Windows.Media.Color.FromRgb(255, 255, 153);
        private static readonly System.Windows.Media.Color _white  = System.Windows.Media.Colors.White;
        private static readonly System.Windows.Media.Color _grey   = System.Windows.Media.Color.FromRgb(170, 158, 135);

        #endregion Colors

        #region Styles

        /// <summary>
        /// Every table is indexed by zoom-level position and holds 20 entries, because the
        /// constructor reads indices 8 to 19. A null entry is passed to the layer style unchanged.
        /// For example, index 15 gives orange 9f with grey 12f. In every arc style the grey width
        /// exceeds the colored width by 1.5 to 3, and only interstate entries pass true as the last
        /// argument.
        /// </summary>
        private static readonly FeatureArcStyle[] _interstateStyles =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            new FeatureArcStyle(_orange,  1.5f, _grey, 3f, true),
            new FeatureArcStyle(_orange,  1.5f, _grey, 3f, true),
            new FeatureArcStyle(_orange,    3f, _grey, 5f, true),
            new FeatureArcStyle(_orange,    3f, _grey, 5f, true),
            new FeatureArcStyle(_orange,    3f, _grey, 5f, true),
            new FeatureArcStyle(_orange,    3f, _grey, 5f, true),
            new FeatureArcStyle(_orange,    3f, _grey, 5f, true),
            new FeatureArcStyle(_orange,    9f, _grey, 12f, true),
            new FeatureArcStyle(_orange,   10f, _grey, 13f, true),
            new FeatureArcStyle(_orange,   13f, _grey, 16f, true),
            new FeatureArcStyle(_orange,   16f, _grey, 19f, true),
            new FeatureArcStyle(_orange,   16f, _grey, 19f, true),
        };

        /// <summary>
        /// Labels start at index 8, like the interstate arcs; entries 8 to 15 end in -2f and
        /// entries 16 to 19 end in 0f, and all other arguments are the same.
        /// </summary>
        private static readonly FeatureLabelStyle[] _interstateLabelStyles =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _orange, false, false, 10, double.MaxValue, 0f,  0f),
        };

        /// <summary>
        /// Primary arcs start at index 11, three levels after interstates; the width jumps from 2f
        /// at index 14 to 8f at index 15.
        /// </summary>
        private static readonly FeatureArcStyle[] _primaryStyles =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            new FeatureArcStyle(_yellow,   1.25f, _grey, 3f, false),
            new FeatureArcStyle(_yellow,    1.5f, _grey, 3f, false),
            new FeatureArcStyle(_yellow,    1.5f, _grey, 3f, false),
            new FeatureArcStyle(_yellow,      2f, _grey, 4f, false),
            new FeatureArcStyle(_yellow,      8f, _grey, 10f, false), 
            new FeatureArcStyle(_yellow,   10.2f, _grey, 13.2f, false),
            new FeatureArcStyle(_yellow,   13.2f, _grey, 16.2f, false),
            new FeatureArcStyle(_yellow,   16.2f, _grey, 19.2f, false),
            new FeatureArcStyle(_yellow,   16.2f, _grey, 19.2f, false),
        };

        /// <summary>
        /// Starts at index 11, like the primary arcs. Index 14 alone uses 9f instead of 8f. Indices
        /// 14 to 16 pass 5 instead of 10, index 16 passes 2 in place of double.MaxValue, and
        /// indices 18 and 19 pass true with 0.5.
        /// </summary>
        private static readonly FeatureLabelStyle[] _primaryLabelStyles =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false, 10, double.MaxValue, 0f, -2f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 9f, _yellow, false, false,  5, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false,  5, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false,  5, 2,              0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false, 10, double.MaxValue, 0f,  0f), 
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, true,  false, 10, 0.5,              0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, true,  false, 10, 0.5,              0f,  0f),
        };

        /// <summary>
        /// Secondary arcs start at index 13; indices 18 and 19 switch the first color from yellow
        /// to white and keep grey.
        /// </summary>
        private static readonly FeatureArcStyle[] _secondaryStyles =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            new FeatureArcStyle(_yellow, 1,    _grey, 2.5f, false),
            new FeatureArcStyle(_yellow, 1,    _grey, 3f, false),
            new FeatureArcStyle(_yellow,   2f, _grey, 4f, false),
            new FeatureArcStyle(_yellow,  10.2f, _grey, 13.2f, false),
            new FeatureArcStyle(_yellow,  13.2f, _grey, 16.2f, false),
            new FeatureArcStyle(_white,  16.2f, _grey, 19.2f, false),
            new FeatureArcStyle(_white,  16.2f, _grey, 19.2f, false),
        };

        /// <summary>
        /// Starts at index 14, one level after the secondary arcs, so at index 13 secondary arcs
        /// have a style but no label style. White at 18 and 19 matches the arc color there.
        /// </summary>
        private static readonly FeatureLabelStyle[] _secondaryLabelStyles =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false,  5, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false, 5, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false, 5, 2, 0f, 0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _yellow, false, false, 10, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _white, true, false, 10, 0.5, 0f, 0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _white, true, false, 10, 0.5, 0f, 0f),
        };

        /// <summary>
        /// Local arcs start at index 14, all white; from index 16 on, their widths equal the
        /// secondary widths at the same index.
        /// </summary>
        private static readonly FeatureArcStyle[] _localStyles =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            new FeatureArcStyle(_white, 1,    _grey, 3f, false),
            new FeatureArcStyle(_white, 2,    _grey, 4f, false),
            new FeatureArcStyle(_white,  10.2f, _grey, 13.2f, false),
            new FeatureArcStyle(_white,  13.2f, _grey, 16.2f, false),
            new FeatureArcStyle(_white,  16.2f, _grey, 19.2f, false),
            new FeatureArcStyle(_white,  16.2f, _grey, 19.2f, false),
        };

        /// <summary>
        /// Starts at index 15, one level after the local arcs; from index 16 on, the numbers and
        /// flags match the secondary labels, but the color is always white.
        /// </summary>
        private static readonly FeatureLabelStyle[] _localLabelStyles =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _white, false, false,  5, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _white, false, false, 5, 2, 0f, 0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _white, false, false, 10, double.MaxValue, 0f,  0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _white, true, false, 10, 0.5, 0f, 0f),
            new FeatureLabelStyle("Arial", MapFontStyle.Regular, System.Windows.Media.Colors.Black, 8f, _white, true, false, 10, 0.5, 0f, 0f),
        };

        #endregion Styles

        #region Fields

        /// <summary>
        /// Starts false; this class only stores it and copies it into each layer style when it is
        /// set.
        /// </summary>
        private bool _colorArcsByImportance;
        /// <summary>
        /// Null until assigned. This class never calls it and only hands the same delegate to every
        /// FeatureArcLayerStyle.
        /// </summary>
        private Func<FeatureArc, FeatureArcStyle, FeatureArcStyle> _arcStyleOverride;

        private const int _drawingMarginPercent = 10;

        #endregion Fields

        #region Constructors

        public FeatureArcLayer(IMapFeatureProvider featureProvider)
        {
            // Set through MapFeatureLayer's FeatureSource, so the private FeatureArcSource
            // property below can cast it back.
            FeatureSource = new FeatureArcSource(featureProvider);

            DrawingQuality = DrawingQuality.HighQuality;

            // Level 1, extended through level 8, is switched off, which matches every table being
            // null below index 8.
            ZoomLevelSet.ZoomLevel01.IsActive = false;
            ZoomLevelSet.ZoomLevel01.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level08;

            // Entry i of this collection receives table entry i, so index 8 is the ninth zoom
            // level and index 19 the twentieth.
            var zoomLevels = ZoomLevelSet.GetZoomLevels();
            for (var zoomLevelIndex = 8; zoomLevelIndex < 20; zoomLevelIndex++)
            {
                // For example, index 13 gets interstate orange 3f/grey 5f, primary yellow
                // 1.5f/grey 3f, secondary yellow 1/grey 2.5f, no local style, and labels for
                // interstate and primary only. DrawStreetLabels, ColorArcsByImportance and
                // ArcStyleOverride are not set here, so each style keeps its own initial values
                // until the matching setter runs.
                var featureLayerStyle = new FeatureArcLayerStyle
                {
                    InterstateStyle = _interstateStyles[zoomLevelIndex],
                    InterstateLabelStyle = _interstateLabelStyles[zoomLevelIndex],
                    PrimaryStyle = _primaryStyles[zoomLevelIndex],
                    PrimaryLabelStyle = _primaryLabelStyles[zoomLevelIndex],
                    SecondaryStyle = _secondaryStyles[zoomLevelIndex],
                    SecondaryLabelStyle = _secondaryLabelStyles[zoomLevelIndex],
                    LocalStyle = _localStyles[zoomLevelIndex],
                    LocalLabelStyle = _localLabelStyles[zoomLevelIndex]
                };
                
                // The setters below walk CustomStyles with an explicit cast to
                // FeatureArcLayerStyle, so these lists must hold only that type or null.
                zoomLevels[zoomLevelIndex].CustomStyles.Add(featureLayerStyle);
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The getter reads the source, not the styles. The setter writes the source first and then
        /// every zoom level; levels with no custom styles, such as two to eight, are passed over by
        /// the empty inner loop.
        /// </summary>
        public bool ShowStreetLabels
        {
            get { return FeatureArcSource.IncludeArcStreetNames; }
            set
            {
                FeatureArcSource.IncludeArcStreetNames = value;

                // Reset style to ensure that updated settings take effect
                foreach (var zoomLevel in ZoomLevelSet.GetZoomLevels())
                {
                    foreach (FeatureArcLayerStyle layerStyle in zoomLevel.CustomStyles)
                    {
                        // A null entry survives the foreach cast as null and is skipped here.
                        if (layerStyle != null)
                        {
                            layerStyle.DrawStreetLabels = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the source holds this flag, so no layer style is touched.
        /// </summary>
        public bool TrafficArcsOnly
        {
            get { return FeatureArcSource.TrafficArcsOnly; }
            set { FeatureArcSource.TrafficArcsOnly = value; }
        }

        /// <summary>
        /// The getter returns the field, not any style's value.
        /// </summary>
        public bool ColorArcsByImportance
        {
            get { return _colorArcsByImportance; }
            set
            {
                _colorArcsByImportance = value;

                // Reset style to ensure that updated settings take effect
                foreach (var zoomLevel in ZoomLevelSet.GetZoomLevels())
                {
                    foreach (FeatureArcLayerStyle layerStyle in zoomLevel.CustomStyles)
                    {
                        if (layerStyle != null)
                        {
                            layerStyle.ColorArcsByImportance = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same delegate instance, or null, is shared by all twelve layer styles.
        /// </summary>
        public Func<FeatureArc, FeatureArcStyle, FeatureArcStyle> ArcStyleOverride
        {
            get { return _arcStyleOverride; }
            set
            {
                _arcStyleOverride = value;

                // Reset style to ensure that updated settings take effect
                foreach (var zoomLevel in ZoomLevelSet.GetZoomLevels())
                {
                    foreach (FeatureArcLayerStyle layerStyle in zoomLevel.CustomStyles)
                    {
                        if (layerStyle != null)
                        {
                            layerStyle.ArcStyleOverride = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses an "as" cast, so it yields null once FeatureSource is replaced by a source of
        /// another type; every property above that reads or writes the source relies on it staying
        /// the FeatureArcSource set in the constructor.
        /// </summary>
        private FeatureArcSource FeatureArcSource
        {
            get { return FeatureSource as FeatureArcSource; }
        }

        #endregion Properties
    }
}
