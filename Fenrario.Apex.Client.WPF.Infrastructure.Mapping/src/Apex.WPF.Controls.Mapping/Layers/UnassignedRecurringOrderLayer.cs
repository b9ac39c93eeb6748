/*
 * Draws recurring orders as points labelled with the unassigned map character, with hit testing,
 * selection, dragging and dropping enabled. A service order produces one point per task, and any
 * other order a single point at the order's coordinate. The layer subscribes to
 * MapOptionsChangedEvent when constructed. Each event reloads the strategic planning route
 * settings, drops cached styles, rebuilds the map items and sets the hit test margin from the stop
 * labelling mode. Dispose unsubscribes, after which option changes no longer reach this layer.
 */
using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Base.SystemExtensions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class UnassignedRecurringOrderLayer : MappableItemLayer
    {
        private MapRouteSettings _mapSettings;
        private IEventAggregator _eventAggregator;

        public UnassignedRecurringOrderLayer() : base(false)
        {
            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _mapSettings = container.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());
            _eventAggregator = container.Resolve<IEventAggregator>();
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);

            AllowHitTesting = true;
            SelectionEnabled = true;
            DraggingEnabled = true;
            DropOnEnabled = true;
            MapItemStyle style = new UnassignedRecurringOrderStyle();
            AddStyle(style, 1, 20);
            AddMapItemBuilder<RecurringOrder>(ConvertUnassignedRecurringOrder);
        }

        private List<MapItem> ConvertUnassignedRecurringOrder(RecurringOrder recurringOrder)
        {
            // A service order yields one point per task, all carrying the same label. An order
            // with three tasks therefore gives three points.
            if (recurringOrder.Type == OrderType.Service)
            {
                List<MapItem> mapPoints = new List<MapItem>();
                recurringOrder.Tasks.ForEach(t =>
                {
                    Coordinate coordinate = t.Location.Coordinate;
                    // When a task has a CoordinateOverride, it takes the place of the task
                    // location's coordinate.
                    if (t.CoordinateOverride != null)
                        coordinate = t.CoordinateOverride;

                    MapPoint uro = new MapPoint(coordinate.ToSpatial()) { Label = ProjectResources.UnassignedMapCharacter };
                    mapPoints.Add(uro);
                });

                return mapPoints;
            }
            else
            {
                MapPoint uro = new MapPoint(recurringOrder.Coordinate.ToSpatial()) { Label = ProjectResources.UnassignedMapCharacter };
                return new List<MapItem> { uro };
            }
        }

        /// <summary>
        /// The event argument is not read. The current settings are fetched again from the
        /// container instead.
        /// </summary>
        private void MapOptionsChangedEventHandler(Object o)
        {
            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _mapSettings = container.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

            // The cached default and selected styles are cleared on every item before
            // RecreateMapItems, so no style cached under the old settings is reused.
            GetAllMapItems().ForEach(uro =>
            {
                uro.DefaultCachedStyles = null;
                uro.SelectedCachedStyles = null;
            });

            RecreateMapItems();

            // The margin depends on the label mode: 7 on all sides for stop numbers, 8 for route
            // stop numbers, and otherwise 12 left and right with 7 top and bottom.
            if (_mapSettings.LabelStopsBy == LabelStopsBy.StopNumber)
            {
                HitTestMargin = new System.Windows.Thickness(7);
            }
            else if (_mapSettings.LabelStopsBy == LabelStopsBy.RouteStopNumber)
            {
                HitTestMargin = new System.Windows.Thickness(8);
            }
            else
                HitTestMargin = new System.Windows.Thickness(12, 7, 12, 7);

            // The map is redrawn once, after both the items and the margin have been updated.
            RefreshMap();
        }

        /// <summary>
        /// A second call returns at the null check, so the unsubscribe happens at most once.
        /// </summary>
        public void Dispose()
        {
            if (_eventAggregator == null)
                return;

            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedEventHandler);
            _eventAggregator = null;
        }
    }
}
