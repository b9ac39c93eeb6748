/*
 * Plots each RecurringOrder as a point of size 8 with an outline of 2, which can be hit-tested but
 * not selected. At construction it pulls the strategic planning map route settings and the event
 * aggregator from the Unity container through the service locator, then subscribes to
 * MapOptionsChangedEvent. When map options change, every item's cached styles are cleared, the
 * items are rebuilt and the map is redrawn. Dispose removes the subscription.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class TerritoryDepotRecurringOrderLayer : MappableItemLayer
    {
        private readonly MapRouteSettings _settings;

        private IEventAggregator _eventAggregator;

        public TerritoryDepotRecurringOrderLayer() : base(false)
        {
            // ServiceLocator.Current must already be configured, with CorePersistableSettings and
            // IEventAggregator registered, before this layer is created.
            var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _settings =
                unityContainer.Resolve<CorePersistableSettings>()
                        .GetMapRouteSettings(Core.Enums.MapSettingSetType.StrategicPlanningMapSettingSet.ToString());

            _eventAggregator =
                unityContainer.Resolve<IEventAggregator>();
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);

            AllowHitTesting = true;
            SelectionEnabled = false;
            DrawingQuality = ThinkGeo.MapSuite.Core.DrawingQuality.HighQuality;
            AddStyle(new TerritoryDepotRecurringOrderStyle
            {
                Size = 8,
                OutlineWidth = 2
            }, 1, 20);
            AddMapItemBuilder<RecurringOrder>(ConvertRecurringOrder);
            HitTestMargin = new Thickness(8);
        }

        private List<MapItem> ConvertRecurringOrder(RecurringOrder recurringOrder)
        {
            var mapPoint = new MapPoint(recurringOrder.Coordinate.ToSpatial());
            return new List<MapItem>
            {
                mapPoint,
            };
        }

        private void MapOptionsChangedEventHandler(object o)
        {
            GetAllMapItems().ForEach(aro =>
            {
                // Both caches are cleared so that rebuilt items do not reuse styles produced under
                // the old options. Only after that are the items recreated and the map refreshed.
                aro.DefaultCachedStyles = null;
                aro.SelectedCachedStyles = null;
            });
            RecreateMapItems();
            RefreshMap();
        }

        public void Dispose()
        {
            // Setting the aggregator to null below makes any later call to Dispose return here, so
            // the handler is unsubscribed at most once.
            if (_eventAggregator == null)
                return;
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedEventHandler);
            _eventAggregator = null;
        }
    }
}
