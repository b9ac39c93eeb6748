/*
 * Builds a territory overview from four child layers: a white base background, a shaded
 * background, the overlap regions between territories, and boundaries. Territory items given to
 * the composite are forwarded to the background and boundary children. The overlap child instead
 * receives derived TerritoryIntersection items, computed from the plotted convex hulls of pairs of
 * territories. Overlaps are computed only while the layer is visible. The _isIntersectionUpdated
 * flag, reset on each addition, lets VisibilityChangedHandler catch up when the layer is shown
 * again. Removing a territory also removes every overlap that names its key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Base.Measurement;
using Polygon = Fenrario.Base.Spatial.Polygon;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class TerritoryOverviewLayer : CompositeLayer
    {
        #region Fields

        /// <summary>
        /// False means the overlaps may be stale. OnNewItems sets it to false, and only a completed
        /// run of UpdateIntersectionForTerritories sets it back to true.
        /// </summary>
        private Boolean _isIntersectionUpdated;
        private readonly TerritoryBoundryLayer _territoryBoundryLayer;
        private readonly TerritoryBackgroundLayer _territoryWhiteBaseBackgroundLayer;
        private readonly TerritoryBackgroundLayer _territoryShadedBaseBackgroundLayer;
        private readonly TerritoryIntersectionLayer _territoryIntersectionLayer;
        private IEventAggregator _eventAggregator;
        private readonly MapRouteSettings _settings;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TerritoryOverviewLayer class.
        /// </summary>
        public TerritoryOverviewLayer()
        {
            // The container is fetched through the service locator. The layer subscribes to
            // MapOptionsChangedEvent here and reads the strategic planning route settings once.
            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _eventAggregator = container.Resolve<IEventAggregator>();
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);
            _settings = container.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

            //create layers
            _territoryWhiteBaseBackgroundLayer = new TerritoryBackgroundLayer(true);
            _territoryShadedBaseBackgroundLayer = new TerritoryBackgroundLayer(false) { Opacity = 1 };
            _territoryIntersectionLayer = new TerritoryIntersectionLayer();
            _territoryBoundryLayer = new TerritoryBoundryLayer(this, true);

            //add layers
            AddChildLayer(_territoryWhiteBaseBackgroundLayer);
            AddChildLayer(_territoryShadedBaseBackgroundLayer);
            AddChildLayer(_territoryIntersectionLayer);
            AddChildLayer(_territoryBoundryLayer);
        }
        #endregion // Constructors

        #region Methods

        protected override void OnNewItems(IEnumerable<Object> newItems)
        {
            IEnumerable<Territory> newTerritories = newItems.OfType<Territory>();
            foreach (var territory in newTerritories)
            {
                //add territory to layers
                _territoryWhiteBaseBackgroundLayer.Items.Add(territory);
                _territoryShadedBaseBackgroundLayer.Items.Add(territory);
                _territoryBoundryLayer.Items.Add(territory);
            }

            // The flag is reset before the update call so that new territories are paired even if
            // an earlier run had set it. If the layer is hidden, the flag stays false and
            // VisibilityChangedHandler does the work later.
            _isIntersectionUpdated = false;
            UpdateIntersectionForTerritories(newTerritories);
        }

        protected override void OnRemoveItems(IEnumerable<Object> oldItems)
        {
            // The query is materialized once because the list feeds three RemoveRange calls and
            // the per-territory loop.
            List<Territory> removedTerritories = oldItems.OfType<Territory>().ToList();
            _territoryWhiteBaseBackgroundLayer.Items.RemoveRange(removedTerritories);
            _territoryShadedBaseBackgroundLayer.Items.RemoveRange(removedTerritories);
            _territoryBoundryLayer.Items.RemoveRange(removedTerritories);

            removedTerritories.ForEach(t =>
            {
                // The ToList snapshot stops RemoveRange from enumerating the same Items collection
                // it is modifying. Every intersection whose key pair contains the removed
                // territory's key is removed.
                IEnumerable<TerritoryIntersection> intersections = _territoryIntersectionLayer.Items.OfType<TerritoryIntersection>().ToList()
                        .Where(ti => ti.TerritoryEntityKeys.Contains(t.EntityKey));
                _territoryIntersectionLayer.Items.RemoveRange(intersections);
            });
        }

        protected override void OnClearItems()
        {
            _territoryWhiteBaseBackgroundLayer.Items.Clear();
            _territoryShadedBaseBackgroundLayer.Items.Clear();
            _territoryBoundryLayer.Items.Clear();
            _territoryIntersectionLayer.Items.Clear();
        }

        protected override void VisibilityChangedHandler()
        {
            base.VisibilityChangedHandler();

            // When the layer becomes visible, all territories are passed in. The guard in
            // UpdateIntersectionForTerritories skips the work if no territory was added since the
            // last completed run.
            if (Visible)
            {
                List<Territory> allTerritories = GetAllItems().OfType<Territory>().ToList();
                UpdateIntersectionForTerritories(allTerritories);
                
            }
        }

        private void UpdateIntersectionForTerritories(IEnumerable<Territory> territories)
        {
            // A hidden layer skips the pairing. Because this returns before the flag is set, the
            // flag stays false and the pairing runs once the layer is visible.
            if (_isIntersectionUpdated == true || Visible == false)
                return;

            // Every new territory is paired with every territory that GetAllItems returns at this
            // point. For n new and m total territories, that builds n×m candidates, each computing
            // a hull overlap.
            List<Territory> allTerritories = GetAllItems().OfType<Territory>().ToList();
            territories.ForEach(t =>
            {
                allTerritories .ForEach(ot =>
                {
                    // Equal keys are skipped so that a territory is never paired with itself.
                    if (t.EntityKey != ot.EntityKey)
                    {
                        TerritoryIntersection ti = new TerritoryIntersection(t, ot);
                        // Looking up by both keys treats a pair as unordered. With new territories
                        // A and B, the A–B pass adds an overlap, and the later B–A pass finds it
                        // and adds nothing.
                        TerritoryIntersection tiFound = _territoryIntersectionLayer.Items.OfType<TerritoryIntersection>().ToList()
                                .FirstOrDefault(t2 => t2.TerritoryEntityKeys.Contains(t.EntityKey) && t2.TerritoryEntityKeys.Contains(ot.EntityKey));

                        // A pair gets no entry if its overlap polygon is null, and an existing
                        // entry for the same pair blocks a duplicate.
                        if (ti.IntersectionPolygon != null &&
                            tiFound == null)
                        {
                            _territoryIntersectionLayer.Items.Add(ti);
                        }
                    }
                });
            });

            _isIntersectionUpdated = true;
        }
        #endregion // Method			

        #region Event Handlers
        protected void MapOptionsChangedEventHandler(object o)
        {
        }
        #endregion
 
        #region Nested Classes

        /// <summary>
        /// Holds the overlap of two territories' plotted convex hulls together with the two
        /// territory keys. Removal and duplicate checks match on those keys.
        /// </summary>
        public class TerritoryIntersection
        {
            public TerritoryIntersection(Territory territoryA, Territory territoryB)
            {
                // The overlap is computed eagerly in the constructor, so every candidate pair pays
                // for it even when the candidate is then discarded.
                IntersectionPolygon = ConvexHull.OverlapPolygon(territoryA.PlottedConvexHull, territoryB.PlottedConvexHull);
                TerritoryEntityKeys = new List<long> { territoryA.EntityKey, territoryB.EntityKey };
            }
            public Polygon IntersectionPolygon { get; set; }
            public List<long> TerritoryEntityKeys { get; set; }
        }

        /// <summary>
        /// This child is display-only: dragging, dropping, hit testing and selection are all turned
        /// off.
        /// </summary>
        private class TerritoryIntersectionLayer : MappableItemLayer
        {
            public TerritoryIntersectionLayer() : base(false)
            {
                DraggingEnabled = false;
                DropOnEnabled = false;
                AllowHitTesting = false;
                SelectionEnabled = false;
                MapItemStyle style = new TerritoryBackgroundStyle(true);
                AddStyle(style, 1, 20);
                AddMapItemBuilder<TerritoryIntersection>(ConvertTerritoryOverlap);
                HitTestMargin = new System.Windows.Thickness(0);
            }

            private List<MapItem> ConvertTerritoryOverlap(TerritoryIntersection territoryIntersection)
            {
                // A null or empty overlap produces no map items rather than a polygon with no
                // points.
                if (territoryIntersection.IntersectionPolygon == null ||
                    territoryIntersection.IntersectionPolygon.NumberOfPoints == 0)
                    return new List<MapItem>();

                MapPolygon poly = new MapPolygon(territoryIntersection.IntersectionPolygon);
                return new List<MapItem> { poly };
                
            }
        }
        #endregion  // Nested Classes
    }
}
