/*
 * Draws recurring orders as points, optionally labelled with the identifier of the order's first
 * territory. The strategic-planning map route settings are read when the layer is built and again
 * each time MapOptionsChangedEvent is published. The handler then drops cached styles, rebuilds
 * every item, resizes the hit-test margin and refreshes the map. The layer stays subscribed until
 * Dispose is called; later Dispose calls do nothing.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.SystemExtensions;
using System.Linq;
using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class AssignedRecurringOrderLayer : MappableItemLayer
    {
        /// <summary>
        /// Snapshot of the strategic-planning settings that ConvertRecurringOrder reads each time
        /// items are built; replaced in MapOptionsChangedEventHandler.
        /// </summary>
        private MapRouteSettings _settings;

        private IEventAggregator _eventAggregator;

        public AssignedRecurringOrderLayer() : base(false)
        {
            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _settings = container.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());
            _eventAggregator = container.Resolve<IEventAggregator>();

            // This subscription holds a reference to the layer until Dispose unsubscribes it.
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);
                        
            AllowHitTesting = true;
            SelectionEnabled = true;
            DraggingEnabled = true;
            DropOnEnabled = true;

            AddStyle(new AssignedRecurringOrderStyle() { Size = 16, OutlineWidth = 1 }, 1, 20);
            
            AddMapItemBuilder<RecurringOrder>(ConvertRecurringOrder);

            HitTestMargin = new Thickness(8d);
        }

        private List<MapItem> ConvertRecurringOrder(RecurringOrder recurringOrder)
        {
            // Delivery-or-pickup orders give one point per task, so an order with no tasks gives
            // an empty list; every other type gives one point at the order's own coordinate.
            if (recurringOrder.Type == OrderType.DeliveryOrPickup)
            {
                var mapPoints = new List<MapItem>();

                recurringOrder.Tasks.ForEach(t =>
                {
                    Coordinate coord = t.Location.Coordinate;
                    // A task's CoordinateOverride, when set, is drawn instead of its location's
                    // coordinate.
                    if (t.CoordinateOverride != null)
                    {
                        coord = t.CoordinateOverride;
                    }
                    var taskPoint = new MapPoint(coord.ToSpatial());

                    if (_settings.ShowRecurringOrdersWithTerritoryId)
                    {
                        // Only the first territory labels the point; an order with no territories
                        // stays unlabelled.
                        var territory = recurringOrder.Territories.FirstOrDefault();
                        if (territory != null)
                        {
                            taskPoint.Label = territory.Identifier;
                        }
                    }

                    mapPoints.Add(taskPoint);
                });

                return mapPoints;
            }
            var mapPoint = new MapPoint(recurringOrder.Coordinate.ToSpatial());

            if (_settings.ShowRecurringOrdersWithTerritoryId)
            {
                var territory = recurringOrder.Territories.FirstOrDefault();
                if (territory != null)
                {
                    mapPoint.Label = territory.Identifier;
                }
            }
            return new List<MapItem> { mapPoint };
        }

        private void MapOptionsChangedEventHandler(object o)
        {
            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _settings = container.Resolve<CorePersistableSettings>().GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

            // Clears each existing item's cached default and selected styles before rebuilding, so
            // no item keeps a style cached before the options changed.
            GetAllMapItems().ForEach(aro =>
            {
                aro.DefaultCachedStyles = null;

                aro.SelectedCachedStyles = null;
            });

            RecreateMapItems();

            // Labels by stop type get 7 on every side; any other labelling widens the margin to 12
            // left and right.
            if (_settings.LabelStopsBy == LabelStopsBy.StopType)
            {
                HitTestMargin = new Thickness(7d);
            }
            else
            {
                HitTestMargin = new Thickness(12d, 7d, 12d, 7d);
            }

            RefreshMap();
            
        }

        public void Dispose()
        {
            // The null check makes a second Dispose a no-op.
            if (_eventAggregator == null)
                return;

            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedEventHandler);
            _eventAggregator = null;
        }       
    }
}
