using System;
using System.Windows;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Features;
using Fenrario.Apex.Client.WPF.Mapping.Features.Layers;
using Fenrario.Apex.Client.WPF.Mapping.Features.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    /// <summary>
    /// Class StreetMapLayer.
    /// </summary>
    public class StreetMapLayer : TileLayer, IMapScalable
    {
        /// <summary>
        /// Delegate ArcStyleOverrideHandler
        /// </summary>
        public delegate FeatureArcStyle ArcStyleOverrideHandler(FeatureArc featureArc,
            FeatureArcStyle originalArcStyle);


        /// <summary>
        /// The feature provider property
        /// </summary>
        public static DependencyProperty FeatureProviderProperty = DependencyProperty.Register("FeatureProvider",
            typeof (IMapFeatureProvider), typeof (StreetMapLayer),
            new PropertyMetadata(null, OnFeatureProviderChanged));

        /// <summary>
        /// The show geographic features property
        /// </summary>
        public static DependencyProperty ShowGeographicFeaturesProperty =
            DependencyProperty.Register("ShowGeographicFeatures", typeof (bool),
                typeof (StreetMapLayer), new PropertyMetadata(false, OnGeographicFeaturesVisibilityChanged));

        /// <summary>
        /// The color arcs by importance property
        /// </summary>
        public static DependencyProperty ColorArcsByImportanceProperty =
            DependencyProperty.Register("ColorArcsByImportance", typeof (bool),
                typeof (StreetMapLayer), new PropertyMetadata(false, OnColorArcsByImportanceChanged));

        /// <summary>
        /// The show street labels property
        /// </summary>
        public static DependencyProperty ShowStreetLabelsProperty = DependencyProperty.Register("ShowStreetLabels",
            typeof (bool), typeof (StreetMapLayer), new PropertyMetadata(false, OnStreetLabelsVisibilityChanged));

        /// <summary>
        /// The traffic arcs only property
        /// </summary>
        public static DependencyProperty TrafficArcsOnlyProperty = DependencyProperty.Register("TrafficArcsOnly",
            typeof (bool), typeof (StreetMapLayer), new PropertyMetadata(false, OnTrafficArcsOnlyChanged));

        /// <summary>
        /// The arc style override property
        /// </summary>
        public static DependencyProperty ArcStyleOverrideProperty = DependencyProperty.Register("ArcStyleOverride",
            typeof (ArcStyleOverrideHandler),
            typeof (StreetMapLayer), new PropertyMetadata(null, OnArcStyleOverrideChanged));


        /// <summary>
        /// The _arc layer
        /// </summary>
        private FeatureArcLayer _arcLayer;

        /// <summary>
        /// The _polygon layer
        /// </summary>
        private FeaturePolygonLayer _polygonLayer;


        /// <summary>
        /// Initializes a new instance of the <see cref="StreetMapLayer"/> class.
        /// </summary>
        public StreetMapLayer() : base(new StreetMapOverlay())
        {
            // No tile buffer is used here, unlike the satellite layer, which fetches one extra
            // ring.
            StreetMapOverlay.TileBuffer = 0;

            Overlays.Add(StreetMapOverlay);
        }

        /// <summary>
        /// Gets or sets the feature provider.
        /// </summary>
        /// <value>The feature provider.</value>
        public IMapFeatureProvider FeatureProvider
        {
            get { return (IMapFeatureProvider) GetValue(FeatureProviderProperty); }
            set { SetValue(FeatureProviderProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show geographic features].
        /// </summary>
        /// <value><c>true</c> if [show geographic features]; otherwise, <c>false</c>.</value>
        public bool ShowGeographicFeatures
        {
            get { return (bool) GetValue(ShowGeographicFeaturesProperty); }
            set { SetValue(ShowGeographicFeaturesProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [color arcs by importance].
        /// </summary>
        /// <value><c>true</c> if [color arcs by importance]; otherwise, <c>false</c>.</value>
        public bool ColorArcsByImportance
        {
            get { return (bool) GetValue(ColorArcsByImportanceProperty); }
            set { SetValue(ColorArcsByImportanceProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show street labels].
        /// </summary>
        /// <value><c>true</c> if [show street labels]; otherwise, <c>false</c>.</value>
        public bool ShowStreetLabels
        {
            get { return (bool) GetValue(ShowStreetLabelsProperty); }
            set { SetValue(ShowStreetLabelsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [traffic arcs only].
        /// </summary>
        /// <value><c>true</c> if [traffic arcs only]; otherwise, <c>false</c>.</value>
        public bool TrafficArcsOnly
        {
            get { return (bool) GetValue(TrafficArcsOnlyProperty); }
            set { SetValue(TrafficArcsOnlyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the arc style override.
        /// </summary>
        /// <value>The arc style override.</value>
        public ArcStyleOverrideHandler ArcStyleOverride
        {
            get { return (ArcStyleOverrideHandler) GetValue(ArcStyleOverrideProperty); }
            set { SetValue(ArcStyleOverrideProperty, value); }
        }

        /// <summary>
        /// Called when the feature provider property changes.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="eventArgs">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnFeatureProviderChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs eventArgs)
        {
            // A provider change discards both feature layers and builds them again, copying the
            // current flag values. Flags set before a provider exists are kept in their dependency
            // properties and applied here.
            var streeMapLayer = dependencyObject as StreetMapLayer;
            if (streeMapLayer != null)
            {
                streeMapLayer._arcLayer = null;
                streeMapLayer._polygonLayer = null;

                if (streeMapLayer.FeatureProvider != null)
                {
                    // The public handler delegate type cannot be assigned to Func directly. A Func
                    // is therefore created over the same target and method.
                    Func<FeatureArc, FeatureArcStyle, FeatureArcStyle> arcStyleOverride = null;
                    if (streeMapLayer.ArcStyleOverride != null)
                        arcStyleOverride =
                            (Func<FeatureArc, FeatureArcStyle, FeatureArcStyle>)
                                Delegate.CreateDelegate(typeof (Func<FeatureArc, FeatureArcStyle, FeatureArcStyle>),
                                    streeMapLayer.ArcStyleOverride.Target, streeMapLayer.ArcStyleOverride.Method);

                    streeMapLayer._arcLayer = new FeatureArcLayer(streeMapLayer.FeatureProvider)
                    {
                        ArcStyleOverride = arcStyleOverride,
                        ShowStreetLabels = streeMapLayer.ShowStreetLabels,
                        TrafficArcsOnly = streeMapLayer.TrafficArcsOnly,
                        ColorArcsByImportance = streeMapLayer.ColorArcsByImportance
                    };

                    // The polygon layer is built only when geographic features are shown.
                    // Otherwise it is created later, when they are first shown.
                    if (streeMapLayer.ShowGeographicFeatures)
                        streeMapLayer._polygonLayer = new FeaturePolygonLayer(streeMapLayer.FeatureProvider);
                }

                // This runs even when the provider is null, so the overlay is emptied in that
                // case.
                streeMapLayer.UpdateFeatureLayers();
            }
        }

        /// <summary>
        /// Called when the show geographic features property changes.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="eventArgs">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnGeographicFeaturesVisibilityChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs eventArgs)
        {
            var streeMapLayer = dependencyObject as StreetMapLayer;
            if (streeMapLayer != null)
            {
                // Once created, the polygon layer is kept when hidden and reused when shown again.
                if (streeMapLayer.ShowGeographicFeatures)
                {
                    if ((streeMapLayer._polygonLayer == null) && (streeMapLayer.FeatureProvider != null))
                        streeMapLayer._polygonLayer = new FeaturePolygonLayer(streeMapLayer.FeatureProvider);

                    // This rebuilds the whole layer list instead of appending, so the polygon
                    // layer keeps its place before the arc layer.
                    if (streeMapLayer._polygonLayer != null)
                        streeMapLayer.UpdateFeatureLayers();
                }
                else
                {
                    // Hiding removes only the polygon layer; the arc layer stays in the overlay.
                    if (streeMapLayer._polygonLayer != null)
                        streeMapLayer.StreetMapOverlay.Layers.Remove(streeMapLayer._polygonLayer);
                }
            }
        }

        /// <summary>
        /// Called when the color arcs by importance property changes.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="eventArgs">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnColorArcsByImportanceChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs eventArgs)
        {
            // Without an arc layer, which means no provider has been set, the new value stays in
            // the property and is copied when the arc layer is built.
            var streeMapLayer = dependencyObject as StreetMapLayer;
            if ((streeMapLayer != null) && (streeMapLayer._arcLayer != null))
            {
                streeMapLayer._arcLayer.ColorArcsByImportance = streeMapLayer.ColorArcsByImportance;
            }
        }

        /// <summary>
        /// Called when the show street labels property changes.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="eventArgs">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnStreetLabelsVisibilityChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs eventArgs)
        {
            var streeMapLayer = dependencyObject as StreetMapLayer;
            if ((streeMapLayer != null) && (streeMapLayer._arcLayer != null))
            {
                streeMapLayer._arcLayer.ShowStreetLabels = streeMapLayer.ShowStreetLabels;
            }
        }

        /// <summary>
        /// Called when the traffic arcs only property changes.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="eventArgs">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnTrafficArcsOnlyChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs eventArgs)
        {
            var streeMapLayer = dependencyObject as StreetMapLayer;
            if ((streeMapLayer != null) && (streeMapLayer._arcLayer != null))
            {
                streeMapLayer._arcLayer.TrafficArcsOnly = streeMapLayer.TrafficArcsOnly;
            }
        }

        /// <summary>
        /// Called when the arc style override property changes.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="eventArgs">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnArcStyleOverrideChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs eventArgs)
        {
            // Same conversion as in OnFeatureProviderChanged. Setting the override to null clears
            // it on the arc layer.
            var streeMapLayer = dependencyObject as StreetMapLayer;
            if ((streeMapLayer != null) && (streeMapLayer._arcLayer != null))
            {
                Func<FeatureArc, FeatureArcStyle, FeatureArcStyle> arcStyleOverride = null;
                if (streeMapLayer.ArcStyleOverride != null)
                    arcStyleOverride =
                        (Func<FeatureArc, FeatureArcStyle, FeatureArcStyle>)
                            Delegate.CreateDelegate(typeof (Func<FeatureArc, FeatureArcStyle, FeatureArcStyle>),
                                streeMapLayer.ArcStyleOverride.Target, streeMapLayer.ArcStyleOverride.Method);

                streeMapLayer._arcLayer.ArcStyleOverride = arcStyleOverride;
            }
        }

        /// <summary>
        /// Updates the feature layers.
        /// </summary>
        private void UpdateFeatureLayers()
        {
            // Layers draw in collection order, so polygons go first and arcs are drawn over them.
            // The ShowGeographicFeatures check is needed because a hidden polygon layer is kept in
            // its field.
            StreetMapOverlay.Layers.Clear();

            if (FeatureProvider != null)
            {
                if ((_polygonLayer != null) && ShowGeographicFeatures)
                    StreetMapOverlay.Layers.Add(_polygonLayer);

                if (_arcLayer != null)
                    StreetMapOverlay.Layers.Add(_arcLayer);
            }
        }

        /// <summary>
        /// The new map scale is pushed to each feature layer currently in the overlay. A hidden
        /// polygon layer is not in the overlay and so is not updated.
        /// </summary>
        void IMapScalable.OnCurrentScaleChanged(double currentScale)
        {
            // Only the polygon and arc feature layers are ever added to this overlay, so each
            // entry is cast to MapFeatureLayer.
            foreach (MapFeatureLayer mapFeatureLayer in StreetMapOverlay.Layers)
            {
                if (mapFeatureLayer != null)
                    mapFeatureLayer.Scale = currentScale;
            }
        }

        /// <summary>
        /// Gets the street map overlay.
        /// </summary>
        /// <value>The street map overlay.</value>
        private StreetMapOverlay StreetMapOverlay
        {
            // The constructor always supplies a StreetMapOverlay, so this cast succeeds for
            // instances built through it.
            get { return TileOverlay as StreetMapOverlay; }
        }
    }
}
