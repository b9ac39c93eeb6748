/*
 * Groups three child layers that each draw the same NetworkArc items: lines, direction markers and
 * address markers. Items added to, removed from or cleared on the composite are filtered to
 * NetworkArc and forwarded to each child's Items collection, so the three children stay in step
 * with one another. A ShowDirectionMarkers dependency property controls only the direction marker
 * child's visibility, through a change callback. Its metadata default is false, and the
 * constructor sets it to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class ArcLayer : CompositeLayer
    {
        #region Variables

        private ArcLineLayer _arcLineLayer;
        private ArcDirectionMarkerLayer _arcDirectionMarkerLayer;
        private ArcAddressMarkerLayer _arcAddressMarkerLayer;
		/// <summary>
		/// The metadata default is false. OnShowDirectionMarkersChanged runs on each change of
		/// value and copies the new value onto the Visible property of the direction marker layer.
		/// </summary>
		public static DependencyProperty ShowDirectionMarkersProperty = DependencyProperty.Register("ShowDirectionMarkers", typeof(Boolean), typeof(MapLayer), new PropertyMetadata(false, OnShowDirectionMarkersChanged));

        #endregion // Variables

        #region Constructor

        public ArcLayer()
        {
            _arcLineLayer = new ArcLineLayer();
            _arcDirectionMarkerLayer = new ArcDirectionMarkerLayer();
            _arcAddressMarkerLayer = new ArcAddressMarkerLayer();
            // This must come after _arcDirectionMarkerLayer is created. Going from the default
            // false to true fires the change callback, which reads DirectionMarkerLayer and would
            // dereference null if the field were still unset.
            ShowDirectionMarkers = true;
            AddChildLayer(_arcLineLayer);
            AddChildLayer(_arcDirectionMarkerLayer);
            AddChildLayer(_arcAddressMarkerLayer);
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Setting this replaces the field used by item forwarding and by the visibility callback.
        /// The layer already added as a child stays in place.
        /// </summary>
        public ArcDirectionMarkerLayer DirectionMarkerLayer
        {
            get { return _arcDirectionMarkerLayer; }
            set { _arcDirectionMarkerLayer = value; }
        }

        public Boolean ShowDirectionMarkers
        {
            get { return (Boolean)GetValue(ShowDirectionMarkersProperty); }
            set { SetValue(ShowDirectionMarkersProperty, value); }
        }

        private static void OnShowDirectionMarkersChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // The cast filters the sender, so any DependencyObject that is not an ArcLayer is
            // ignored.
            ArcLayer arcLayer = o as ArcLayer;
            if (arcLayer != null)
                arcLayer.DirectionMarkerLayer.Visible = (Boolean)e.NewValue;
        }

        #endregion // Properties 
        
        #region Methods

        protected override void OnNewItems(IEnumerable<Object> newItems)
        {
            // OfType is lazy, so each AddRange below enumerates newItems again. Non-arc items are
            // dropped.
            IEnumerable<NetworkArc> networkArcs = newItems.OfType<NetworkArc>();
            _arcLineLayer.Items.AddRange(networkArcs);
            _arcDirectionMarkerLayer.Items.AddRange(networkArcs);
            _arcAddressMarkerLayer.Items.AddRange(networkArcs);
        }

        protected override void OnRemoveItems(IEnumerable<Object> oldItems)
        {
            // As with additions, only NetworkArc items are passed on, and the lazy sequence is
            // enumerated once per child.
            IEnumerable<NetworkArc> networkArcs = oldItems.OfType<NetworkArc>();
            _arcLineLayer.Items.RemoveRange(networkArcs);
            _arcDirectionMarkerLayer.Items.RemoveRange(networkArcs);
            _arcAddressMarkerLayer.Items.RemoveRange(networkArcs);
        }

        /// <summary>
        /// The children are cleared directly, without filtering, because they hold nothing but what
        /// this layer forwarded to them.
        /// </summary>
        protected override void OnClearItems()
        {
            _arcLineLayer.Items.Clear();
            _arcDirectionMarkerLayer.Items.Clear();
            _arcAddressMarkerLayer.Items.Clear();
        }
		
        #endregion // Methods
    }
}
