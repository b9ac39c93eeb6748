using System.Collections.Specialized;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    /// <summary>
    /// Class MapLayer.
    /// </summary>
    public abstract class MapLayer : FrameworkElement
    {
        /// <summary>
        /// The visible property
        /// </summary>
        public static DependencyProperty VisibleProperty = DependencyProperty.Register("Visible", typeof (bool),
            typeof (MapLayer), new PropertyMetadata(true, OnVisibilityPropertyChanged));

        /// <summary>
        /// The opacity property
        /// </summary>
        public static DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof (double),
            typeof (MapLayer), new PropertyMetadata((double) 1, OnOpacityPropertyChanged));

        /// <summary>
        /// The _parent control
        /// </summary>
        private MapControl _parentControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="MapLayer"/> class.
        /// </summary>
        public MapLayer()
        {
            // The collections start empty, so no initial sync is needed. The handlers must be
            // attached before anything is added, or early items would miss the layer's state.
            Overlays = new ObservableCollectionEx<IOverlay>();
            Overlays.CollectionChanged += OnOverlaysCollectionChanged;

            DefaultOverlays = new ObservableCollectionEx<MapItemStaticOverlay>();
            DefaultOverlays.CollectionChanged += OnLayersCollectionChanged;

            SelectionOverlays = new ObservableCollectionEx<MapItemStaticOverlay>();
            SelectionOverlays.CollectionChanged += OnSelectionLayersCollectionChanged;
        }

        /// <summary>
        /// Gets or sets the parent control.
        /// </summary>
        /// <value>The parent control.</value>
        public MapControl ParentControl
        {
            get { return _parentControl; }
            set
            {
                // The field is set before the hook runs, so overrides already see the new value
                // through ParentControl. The hook also fires when the same control or null is
                // assigned.
                _parentControl = value;
                OnParentControlChanged(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MapLayer"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public bool Visible
        {
            get { return (bool) GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the opacity.
        /// </summary>
        /// <value>The opacity.</value>
        public double Opacity
        {
            get { return (double) GetValue(OpacityProperty); }
            set { SetValue(OpacityProperty, value); }
        }

        /// <summary>
        /// Gets the overlays.
        /// </summary>
        /// <value>The overlays.</value>
        internal ObservableCollectionEx<IOverlay> Overlays { get; private set; }

        /// <summary>
        /// Gets the default overlays.
        /// </summary>
        /// <value>The default overlays.</value>
        public ObservableCollectionEx<MapItemStaticOverlay> DefaultOverlays { get; private set; }

        /// <summary>
        /// Gets the selection overlays.
        /// </summary>
        /// <value>The selection overlays.</value>
        public ObservableCollectionEx<MapItemStaticOverlay> SelectionOverlays { get; private set; }

        /// <summary>
        ///     Called when the parent control has been set.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        protected virtual void OnParentControlChanged(MapControl parentControl)
        {
        }

        /// <summary>
        /// Refreshes the map.
        /// </summary>
        public void RefreshMap()
        {
            // A layer that is not yet attached to a control makes this call a no-op instead of
            // failing.
            if (ParentControl != null)
            {
                ParentControl.Refresh();
            }
        }

        /// <summary>
        /// Handles the <see cref="E:OverlaysCollectionChanged" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="eventArgs">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        private void OnOverlaysCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            OverlaysCollectionChangedHandler();
        }

        /// <summary>
        /// Handles the <see cref="E:LayersCollectionChanged" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        private void OnLayersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            LayersCollectionChangedHandler();
        }

        /// <summary>
        /// Handles the <see cref="E:SelectionLayersCollectionChanged" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs" /> instance containing the event data.</param>
        private void OnSelectionLayersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SelectionLayersCollectionChangedHandler();
        }

        /// <summary>
        ///     Called when the visible property changes.
        /// </summary>
        private static void OnVisibilityPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // The callbacks are static, so the instance has to be recovered from the sender. The
            // type check lets derived layers pass through, and it skips anything that is not a
            // MapLayer.
            var mapLayer = o as MapLayer;
            if (mapLayer != null)
            {
                mapLayer.VisibilityChangedHandler();
            }
        }

        /// <summary>
        /// This method is called when [visibility changed handler].
        /// </summary>
        protected virtual void VisibilityChangedHandler()
        {
            // Visibility reaches all three collections, so hiding the layer hides generic, default
            // and selection overlays alike.
            foreach (IOverlay overlay in Overlays)
            {
                overlay.IsVisible = Visible;
            }

            foreach (MapItemStaticOverlay overlay in DefaultOverlays)
            {
                overlay.IsVisible = Visible;
            }

            foreach (MapItemStaticOverlay overlay in SelectionOverlays)
            {
                overlay.IsVisible = Visible;
            }
        }

        /// <summary>
        /// This method is called when [overlays collection changed handler].
        /// </summary>
        internal virtual void OverlaysCollectionChangedHandler()
        {
            // Any change to the collection (add, remove, replace, reset) reapplies the layer state
            // to every overlay still in it, not only to the ones just added. This is how a newly
            // added overlay picks up the layer's visibility, opacity and parent.
            foreach (IOverlay overlay in Overlays)
            {
                overlay.IsVisible = Visible;
                overlay.Opacity = Opacity;
                overlay.ParentLayer = this;
            }
        }

        /// <summary>
        /// This method is called when [layers collection changed handler].
        /// </summary>
        internal virtual void LayersCollectionChangedHandler()
        {
            // This uses the same full reapply as for Overlays, so a default overlay added while
            // the layer is hidden is hidden right away.
            foreach (MapItemStaticOverlay overlay in DefaultOverlays)
            {
                overlay.IsVisible = Visible;
                overlay.Opacity = Opacity;
                overlay.ParentLayer = this;
            }
        }

        /// <summary>
        /// This method is called when [selection layers collection changed handler].
        /// </summary>
        internal virtual void SelectionLayersCollectionChangedHandler()
        {
            // This uses the same full reapply as for the other collections, so selection overlays
            // also follow the layer's visibility and opacity from the moment they are added.
            foreach (MapItemStaticOverlay overlay in SelectionOverlays)
            {
                overlay.IsVisible = Visible;
                overlay.Opacity = Opacity;
                overlay.ParentLayer = this;
            }
        }

        /// <summary>
        ///     Called when the opacity property changes.
        /// </summary>
        private static void OnOpacityPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var mapLayer = o as MapLayer;
            if (mapLayer != null)
            {
                mapLayer.OpacityChangedHandler();
            }
        }

        /// <summary>
        /// This method is called when [opacity changed handler].
        /// </summary>
        protected virtual void OpacityChangedHandler()
        {
            // This pushes the layer's current opacity to each overlay without checking the
            // previous value, so setting the same value again is harmless.
            foreach (IOverlay overlay in Overlays)
            {
                overlay.Opacity = Opacity;
            }

            foreach (MapItemStaticOverlay overlay in DefaultOverlays)
            {
                overlay.Opacity = Opacity;
                // Transparency is the opacity scaled to 0–255 and truncated toward zero, so 1.0
                // gives 255, 0.5 gives 127 (from 127.5) and 0 gives 0. Only the default overlays
                // receive it here.
                overlay.Transparency = (int) (255*Opacity);
            }
        }
    }
}
