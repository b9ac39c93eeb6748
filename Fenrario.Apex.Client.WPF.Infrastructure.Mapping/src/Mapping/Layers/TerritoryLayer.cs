/*
 * Shows territories on the map through four child layers: territory fill, territory boundary,
 * origin depots, and the territory's recurring orders that are not inactive. Items given to this
 * layer are fanned out to the children as they are added, removed or cleared. Depots are shared,
 * so each depot entity key is shown once and is kept while any remaining territory refers to it.
 * Map options events reload the strategic planning settings, and each child is then shown only
 * when this layer is visible and its setting is on. Selecting a boundary copies the related depot
 * and order items into selection overlays.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class TerritoryLayer : CompositeLayer
    {
        private readonly DepotLayer _depotLayer;
        private readonly TerritoryBoundryLayer _territoryBoundryLayer;
        private readonly TerritoryBackgroundLayer _territoryBackgroundLayer;
		private readonly AssignedRecurringOrderLayer _assignedRecurringOrderLayer;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Last loaded settings. They are read in the constructor and reread by
        /// MapOptionsChangedEventHandler, and VisibilityChangedHandler reuses this copy without
        /// reloading.
        /// </summary>
        private MapRouteSettings _settings;

        public TerritoryLayer()
        {
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _eventAggregator = unityContainer.Resolve<IEventAggregator>();
            // Subscribe event handler to handle changes in the map options
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);

            // The settings set is looked up by the enum value's name as a string.
            _settings = unityContainer.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

            _depotLayer = new DepotLayer();
			_assignedRecurringOrderLayer = new AssignedRecurringOrderLayer();
			_territoryBackgroundLayer = new TerritoryBackgroundLayer(false);
            _territoryBoundryLayer = new TerritoryBoundryLayer(this, false);

            AddChildLayer(_territoryBackgroundLayer);
            AddChildLayer(_territoryBoundryLayer);
            AddChildLayer(_depotLayer);
			AddChildLayer(_assignedRecurringOrderLayer);

            // At construction only layers whose setting is off are hidden; this layer's own
            // Visible is not taken into account until a visibility change or an options event.
            if (!_settings.FillTerritory)
			{
				_territoryBackgroundLayer.Visible = false;
			}

			if (!_settings.ShowTerritoryBorder)
			{
				_territoryBoundryLayer.Visible = false;
			}

			if (!_settings.ShowTerritoryDepots)
			{
				_depotLayer.Visible = false;
			}

			if (!_settings.ShowRecurringOrders)
			{
				_assignedRecurringOrderLayer.Visible = false;
			}
		}

        /// <summary>
        /// Skips boundary and background layers, since they hold territories rather than related
        /// items, and any layer lacking a default or selection overlay. Only the first overlay of
        /// each kind is used. When selecting, matching items are taken from the default overlay and
        /// added to the selection overlay. When deselecting, they are taken from the selection
        /// overlay itself and removed.
        /// </summary>
        public void UpdateRelatedMapItemsForTerritoryBoundrySelection(bool isSelected, Territory territory)
        {
            foreach (MapLayer layer in this.ChildLayers)
            {
                MappableItemLayer mappableItemLayer = layer as MappableItemLayer;
                if (mappableItemLayer != null &&
                    !(mappableItemLayer is TerritoryBoundryLayer) &&
                    !(mappableItemLayer is TerritoryBackgroundLayer))
                {
                    MapItemStaticOverlay defaultOverlay = mappableItemLayer.DefaultOverlays.FirstOrDefault();
                    MapItemStaticOverlay selectionOverlay = mappableItemLayer.SelectionOverlays.FirstOrDefault();

                    if (defaultOverlay != null && selectionOverlay != null)
                    {
                        List<MapItem> mapItemList = new List<MapItem>();

                        //AssignedRecurringOrderLayer
                        if (mappableItemLayer is AssignedRecurringOrderLayer)
                        {
                            var recurringOrderList = territory.RecurringOrders.Where(ro => ro.State != OrderState.Inactive).ToList();

                            mapItemList.AddRange(isSelected ?
                                defaultOverlay.GetMapItems().Where(mi => recurringOrderList.Contains(mi.SourceObject as RecurringOrder)) :
                                selectionOverlay.GetMapItems().Where(mi => recurringOrderList.Contains(mi.SourceObject as RecurringOrder)));
                        }

                        //DepotLayer
                        if (mappableItemLayer is DepotLayer)
                        {
                            var depotList = new List<Depot> { territory.OriginDepot };

                            mapItemList.AddRange(isSelected ?
                                defaultOverlay.GetMapItems().Where(mi => depotList.Contains(mi.SourceObject as Depot)) :
                                selectionOverlay.GetMapItems().Where(mi => depotList.Contains(mi.SourceObject as Depot)));
                        }

                        // Nothing is sent to the overlay when no item matched.
                        if (mapItemList.Any())
                        {
                            if (isSelected)
                            {
                                selectionOverlay.AddMapItems(mapItemList, false);
                            }
                            else
                            {
                                selectionOverlay.RemoveMapItems(mapItemList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each territory goes to both the fill and boundary layers, and its recurring orders that
        /// are not inactive go to the order layer.
        /// </summary>
        protected override void OnNewItems(IEnumerable<object> newItems)
        {
            newItems.OfType<Territory>().ForEach(t =>
            {
                _territoryBackgroundLayer.Items.Add(t);
                _territoryBoundryLayer.Items.Add(t);
                //Assigned Recurring Order Layer
				_assignedRecurringOrderLayer.Items.AddRange(t.RecurringOrders.Where(ro => ro.State != OrderState.Inactive), false);

                // The key list is rebuilt for each territory, so a depot added for an earlier
                // territory in the same batch is seen. For example, two new territories sharing
                // depot D add D once.
                var territoryDepotsEntityKeys = _depotLayer.Items.OfType<Depot>().Select(d => d.EntityKey);
                if (t.OriginDepot != null && !territoryDepotsEntityKeys.Contains(t.OriginDepotEntityKey))
                {
                    _depotLayer.Items.Add(t.OriginDepot);
                }
            });
        }

        protected override void OnRemoveItems(IEnumerable<object> oldItems)
        {
            var oldTerritoryList = oldItems.OfType<Territory>().ToList();
            var territoryEntityKeys = oldTerritoryList.Select(t => t.EntityKey);

            // Only the first territory key of each order is compared with the removed territories.
            // An order with an empty key array is never removed here.
            var assignedRecurringOrderLayerItems = _assignedRecurringOrderLayer.Items.OfType<RecurringOrder>().Where(
                            ro => ro.TerritoryEntityKeys.Length > 0 && territoryEntityKeys.Contains(ro.TerritoryEntityKeys.FirstOrDefault())).ToArray();
            _assignedRecurringOrderLayer.Items.RemoveRange(assignedRecurringOrderLayerItems, false);

            _territoryBackgroundLayer.Items.RemoveRange(oldTerritoryList, false);
            _territoryBoundryLayer.Items.RemoveRange(oldTerritoryList, false);

            // This must run after the boundary layer removal, because the territories still left
            // there decide which depots stay. For example, if A and B share depot D, removing A
            // keeps D, and removing B as well drops it.
            var depotsToRemove = _depotLayer.Items.OfType<Depot>()
                .Where(d => !_territoryBoundryLayer.Items.OfType<Territory>().Select(t => t.OriginDepotEntityKey).Contains(d.EntityKey))
                .ToArray();
            _depotLayer.Items.RemoveRange(depotsToRemove, false);
        }

        /// <summary>
        /// Empties all four children.
        /// </summary>
        protected override void OnClearItems()
        {			
            _assignedRecurringOrderLayer.Items.Clear();
			_territoryBackgroundLayer.Items.Clear();
            _territoryBoundryLayer.Items.Clear();
            _depotLayer.Items.Clear();
		}

		/// <summary>
		/// Reloads the settings and then recomputes child visibility. Redrawing is skipped while
		/// this layer is hidden, because every child is hidden too.
		/// </summary>
		protected void MapOptionsChangedEventHandler(object o)
		{
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _settings = unityContainer.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

			_depotLayer.Visible = Visible && _settings.ShowTerritoryDepots;
			_assignedRecurringOrderLayer.Visible = Visible && _settings.ShowRecurringOrders;
			_territoryBackgroundLayer.Visible = Visible && _settings.FillTerritory;
			_territoryBoundryLayer.Visible = Visible && _settings.ShowTerritoryBorder;

			// Refresh map with new settings
			if (Visible)
			{
				RefreshMap();
			}
		}

	    /// <summary>
	    /// Uses the same visibility rule as the options handler but keeps the current settings and
	    /// does not refresh the map.
	    /// </summary>
	    protected override void VisibilityChangedHandler()
		{
			_depotLayer.Visible = Visible && _settings.ShowTerritoryDepots;
			_assignedRecurringOrderLayer.Visible = Visible && _settings.ShowRecurringOrders;
			_territoryBackgroundLayer.Visible = Visible && _settings.FillTerritory;
			_territoryBoundryLayer.Visible = Visible && _settings.ShowTerritoryBorder;
		}
	}
}
