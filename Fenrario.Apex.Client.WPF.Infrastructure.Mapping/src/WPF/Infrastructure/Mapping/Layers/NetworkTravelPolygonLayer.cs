/*
 * Draws each NetworkTravelPolygon as a map polygon and rebuilds those polygons when a
 * MapOptionsChangedEvent is published. The event aggregator is resolved through the Unity
 * container obtained from the service locator. The subscription is made at the end of the
 * constructor, after the style and builder are registered.
 */
using System;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class NetworkTravelPolygonLayer : MappableItemLayer
    {
        #region Fields

        private IEventAggregator _eventAggregator;

        #endregion

        #region .ctor

        public NetworkTravelPolygonLayer() 
            : base(false)
        {
            AddStyle(new NetworkTravelPolygonStyle(), 1, 20);
            AddMapItemBuilder<NetworkTravelPolygon>(ConvertNetworkTravelPolygon);

            HitTestMargin = new Thickness(4);

            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            _eventAggregator = container.Resolve<IEventAggregator>();
            // By the time this subscription is made, the builder that a rebuild needs is already
            // registered.
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Converts a travel polygon into a map polygon.
        /// </summary>
        /// <param name="networkTravelPolygon">The travel polygon to convert.</param>
        /// <returns>The map polygon.</returns>
        private List<MapItem> ConvertNetworkTravelPolygon(NetworkTravelPolygon networkTravelPolygon)
        {
            return new List<MapItem> { new MapPolygon(networkTravelPolygon.Polygon.ToSpatial()) };
        }

        private void MapOptionsChangedEventHandler(object o)
        {
            // Only rebuilds the polygons through the registered builder; no separate refresh call
            // follows here.
            RecreateMapItems();
        }
        #endregion
    }
}
