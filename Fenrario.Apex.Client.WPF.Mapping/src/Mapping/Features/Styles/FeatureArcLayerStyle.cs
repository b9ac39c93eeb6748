using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Features.Styles
{
    /// <summary>
    /// A class that can be used to describe the visual appearance of <see cref="FeatureArc"/> features.
    /// </summary>
    class FeatureArcLayerStyle : LineStyle
    {
        /// <summary>
        /// Gets/sets the arc style used when rendering interstate based <see cref="FeatureArc"/> features.
        /// </summary>
        public FeatureArcStyle InterstateStyle { get; set; }

        /// <summary>
        /// Gets/sets the arc style used when rendering primary based <see cref="FeatureArc"/> features.
        /// </summary>
        public FeatureArcStyle PrimaryStyle { get; set; }
        
        /// <summary>
        /// Gets/sets the arc style used when rendering arterial based <see cref="FeatureArc"/> features.
        /// </summary>
        public FeatureArcStyle SecondaryStyle { get; set; }

        /// <summary>
        /// Gets/sets the arc style used when rendering local based <see cref="FeatureArc"/> features.
        /// </summary>
        public FeatureArcStyle LocalStyle { get; set; }

        /// <summary>
        /// Gets/sets the label style used when rendering interstate based <see cref="FeatureArc"/> features.
        /// </summary>
        public FeatureLabelStyle InterstateLabelStyle { get; set; }

        /// <summary>
        /// Gets/sets the label style used when rendering primary based <see cref="FeatureArc"/> features.
        /// </summary>
        public FeatureLabelStyle PrimaryLabelStyle { get; set; }

        /// <summary>
        /// Gets/sets the label style used when rendering arterial based <see cref="FeatureArc"/> features.
        /// </summary>
        public FeatureLabelStyle SecondaryLabelStyle { get; set; }

        /// <summary>
        /// Gets/sets the label style used when rendering local based <see cref="FeatureArc"/> features.
        /// </summary>
        public FeatureLabelStyle LocalLabelStyle { get; set; }

        /// <summary>
        /// Gets/sets whether one-way arrows should be drawn for interstate based arcs.
        /// </summary>
        public bool DrawInterstateOneWayArrows { get; set; }

        /// <summary>
        /// Gets/sets whether one-way arrows should be drawn for primary based arcs.
        /// </summary>
        public bool DrawPrimaryOneWayArrows { get; set; }

        /// <summary>
        /// Gets/sets whether one-way arrows should be drawn for arterial based arcs.
        /// </summary>
        public bool DrawSecondaryOneWayArrows { get; set; }

        /// <summary>
        /// Gets/sets whether one-way arrows should be drawn for local based arcs.
        /// </summary>
        public bool DrawLocalOneWayArrows { get; set; }

        /// <summary>
        /// Gets/sets whether street labels should be displayed besides the arc being rendered.
        /// </summary>
        public bool DrawStreetLabels { get; set; }

        /// <summary>
        /// Gets/sets whether arcs should be colored differently depending on their <see cref="FeatureArcRenderingCode"/>.
        /// </summary>
        /// <value>   
        /// True : Arcs will use a <see cref="FeatureArcStyle"/> specific to the <see cref="FeatureArcRenderingCode"/> of the <see cref="FeatureArc"/>.
        /// False: Arcs will use a <see cref="FeatureArcStyle"/> specific to the <see cref="FeatureArcRenderingCode"/> of the <see cref="FeatureArc"/> but will be rendered in a uniform manner.
        /// </value>
        public bool ColorArcsByImportance { get; set; }

        /// <summary>
        /// Called once per arc with that arc and the class style after the white-fill substitution.
        /// Returning null skips only that arc's line; its street label is still drawn below.
        /// </summary>
        public Func<FeatureArc, FeatureArcStyle, FeatureArcStyle> ArcStyleOverride { get; set; }

        /// <summary>
        /// Features whose Tag is not a FeatureArc are dropped and never drawn. The rest are split
        /// into four lists by rendering code.
        /// </summary>
        protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            var arcFeaturesByRenderingCode = new List<Feature>();
            var primaryArcsFeatures = new List<Feature>();
            var arterialArcsFeatures = new List<Feature>();
            var localArcsFeatures = new List<Feature>();

            foreach (var arcFeature in features)
            {
                var arc = arcFeature.Tag as FeatureArc;
                if (arc != null)
                {
                    if (arc.RenderingCode == FeatureArcRenderingCode.Interstate)
                    {
                        arcFeaturesByRenderingCode.Add(arcFeature);
                    }
                    else
                    {
                        if (arc.RenderingCode == FeatureArcRenderingCode.Primary)
                        {
                            primaryArcsFeatures.Add(arcFeature);
                        }
                        else
                        {
                            if (arc.RenderingCode == FeatureArcRenderingCode.Secondary)
                            {
                                arterialArcsFeatures.Add(arcFeature);
                            }
                            else
                            {
                                // Any rendering code other than Interstate, Primary or Secondary,
                                // including values added later, is drawn as local.
                                localArcsFeatures.Add(arcFeature);
                            }
                        }
                    }
                }
            }

            // Classes are drawn from least to most important, so higher classes paint over lower
            // ones where they share drawing levels. A null arc style skips that class, including
            // its labels.
            if (LocalStyle != null)
            {
                DrawArcs(localArcsFeatures, LocalStyle,LocalLabelStyle, canvas, labelsInThisLayer, labelsInAllLayers);
            }

            if (SecondaryStyle != null)
            {
                DrawArcs(arterialArcsFeatures, SecondaryStyle, SecondaryLabelStyle, canvas, labelsInThisLayer, labelsInAllLayers);
            }

            if (PrimaryStyle != null)
            {
                DrawArcs(primaryArcsFeatures, PrimaryStyle, PrimaryLabelStyle, canvas, labelsInThisLayer, labelsInAllLayers);
            }

            if (InterstateStyle != null)
            {
                DrawArcs(arcFeaturesByRenderingCode, InterstateStyle, InterstateLabelStyle, canvas, labelsInThisLayer, labelsInAllLayers);
            }
        }
        private void DrawArcs(List<Feature> arcFeatures, FeatureArcStyle arcStyle, FeatureLabelStyle arcLabelStyle, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
        {
            // This builds a new style rather than changing the caller's, so the shared style keeps
            // its colour. Its cached line style is not reused, though, and is rebuilt on every
            // draw.
            if (!ColorArcsByImportance)
            {
                arcStyle = new FeatureArcStyle(System.Windows.Media.Colors.White, arcStyle.InnerWidth, arcStyle.OuterColor, arcStyle.OuterWidth, arcStyle.LayerOnTop);
            }

            if (ArcStyleOverride != null)
            {
                // One single-item array is reused so each arc can be drawn with its own style
                // without a new array per arc.
                var polyArcs = new Feature[1];
                foreach (var polyArc in arcFeatures)
                {
                      // The cast yields a FeatureArc here, because only features with FeatureArc
                      // tags were put into the lists.
                      var polyStyle = ArcStyleOverride(polyArc.Tag as FeatureArc,arcStyle);

                    if (polyStyle != null)
                    {
                        polyArcs[0] = polyArc;
                        polyStyle.ToGeoLineStyle().Draw(polyArcs, canvas, labelsInThisLayer, labelsInAllLayers);
                    }
                }
            }
            else
            {
                arcStyle.ToGeoLineStyle().Draw(arcFeatures, canvas, labelsInThisLayer, labelsInAllLayers);
            }

            // Labels are drawn after all lines of this class, from the street-name attribute of
            // each feature.
            if (DrawStreetLabels && arcLabelStyle != null)
            {
                // In uniform mode the halo is forced to white to match the white line fill. A copy
                // is made so the caller's label style is left unchanged.
                if (!ColorArcsByImportance)
                {
                    arcLabelStyle = new FeatureLabelStyle(arcLabelStyle.FontFamily,
                                                      arcLabelStyle.FontStyle,
                                                      arcLabelStyle.FontColor,
                                                      arcLabelStyle.FontSize,
                                                      System.Windows.Media.Colors.White,
                                                      arcLabelStyle.SplineText,
                                                      arcLabelStyle.ForceLineCarriage,
                                                      arcLabelStyle.GridSize,
                                                      arcLabelStyle.TextLineSegmentRatio,
                                                      arcLabelStyle.HorizontalOffset,
                                                      arcLabelStyle.VerticalOffset);
                }

                arcLabelStyle.ToGeoTextStyle(Constants.ArcAttributeKeys.StreetName)
                    .Draw(arcFeatures, canvas, labelsInThisLayer, labelsInAllLayers);
            }
        }
    }
}
