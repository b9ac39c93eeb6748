/*
 * Draws each NetworkRestrictedPath as one map line and rebuilds and redraws those lines whenever a
 * MapOptionsChangedEvent is published. The constructor takes the event aggregator from the service
 * locator and subscribes the handler. Dispose unsubscribes that same handler and clears the field,
 * so the layer stops reacting to option changes once disposed.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Base.Spatial;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PointPath = Fenrario.Base.Spatial.PointPath;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class NetworkRestrictedPathLayer : MappableItemLayer, IDisposable
    {
        #region Fields

        private IEventAggregator _eventAggregator;

        #endregion

        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkRestrictedPathLayer"/> class.
        /// </summary>
        public NetworkRestrictedPathLayer() 
            : base(false)
        {
            _eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // The handler must be the same method group that Dispose later passes to Unsubscribe.
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);

            AddStyle(new NetworkRestrictedPathStyle(), 1, 20);
            AddMapItemBuilder<NetworkRestrictedPath>(ConvertNetworkRestrictedPath);
            
            HitTestMargin = new Thickness(4);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Converts a restricted path into a map line.
        /// </summary>
        /// <param name="networkRestrictedPath">The restricted path to convert.</param>
        /// <returns>The map line of the path.</returns>
        private List<MapItem> ConvertNetworkRestrictedPath(
            NetworkRestrictedPath networkRestrictedPath)
        {
            // Each source point is turned into a spatial coordinate, keeping its order; the map
            // line joins them in that order.
            PointPath path =
                new PointPath(
                    networkRestrictedPath.Points.Points.Select(
                        p => p.ToSpatial()));
            
            return new List<MapItem> { new MapLine(path) };
        }

        public void Dispose()
        {
            // After the first call the field is null, so a second Dispose does nothing.
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedEventHandler);
                _eventAggregator = null;
            }
        }

        private void MapOptionsChangedEventHandler(object o)
        {
            // Items are rebuilt through the builder first, so the RefreshMap that follows draws
            // the rebuilt lines and not the old ones.
            RecreateMapItems();
            RefreshMap();
        }
        #endregion
    }
}
