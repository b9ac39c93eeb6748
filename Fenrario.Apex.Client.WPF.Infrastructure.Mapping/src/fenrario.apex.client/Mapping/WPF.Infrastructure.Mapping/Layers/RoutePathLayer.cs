/*
 * Turns Route and RouteTemplate objects into map lines drawn with a RoutePathStyle, taking the
 * path geometry from RoutePathService. It keeps the owning RouteLayer's related items in step with
 * path selection, including when paths are removed. Settings come from CorePersistableSettings and
 * decide whether depots are shown and whether full or XY paths are fetched. They are reloaded when
 * IsStrategic or IsRouteTemplate is set or a MapOptionsChangedEvent arrives, and the options event
 * also resets the style and cached styles and recreates every item. RoutePathUpdatedEvent delivers
 * recalculated paths, whose matching objects are cycled through Items. Dispose removes both event
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Route = Fenrario.Apex.Client.Common.Core.Models.Route;
using MapLine = Fenrario.Apex.Client.WPF.Mapping.MapItems.MapLine;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using Fenrario.Base.SystemExtensions;
using RoutePath = Fenrario.Apex.Client.WPF.Infrastructure.Services.Models.RoutePath;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    /// <summary>
    /// A layer specifically for showing the route path. Note that the route path layer is embedded in the route layer
    /// </summary>
    public class RoutePathLayer : MappableItemLayer, IDisposable
    {
        // A flag that determines whether this is a strategic map route layer
        private Boolean _isStrategic;

        // A flag that determines whether this is a route template map route layer
        private Boolean _isRouteTemplate;

        /// <summary>
        /// Receives every selection sync call made by this layer and supplies the setting set type
        /// used for the first settings load.
        /// </summary>
        private RouteLayer _parentLayer;

        private IEventAggregator _eventAggregator;

        /// <summary>
        /// Read by both converters for ShowDepots and ShowFullRoutePaths. UpdateMapSettings
        /// replaces it.
        /// </summary>
        private MapRouteSettings _settings;

        /// <summary>
        /// Kept as a field so the same style instance can be re-initialized when map options
        /// change.
        /// </summary>
        private RoutePathStyle _routePathStyle;

        /// <summary>
        /// Source of all path geometry. Which of its methods is called depends on
        /// ShowFullRoutePaths.
        /// </summary>
        private RoutePathService _routePathService;

        // determine if cache should be used
        private Boolean _enableUniquePathCache;

        #region

        /// <summary>
        /// Constructor
        /// </summary>
        public RoutePathLayer(RouteLayer parentLayer)
            : base(false)
        {
            _parentLayer = parentLayer;

            // Collaborators are resolved through the service locator rather than passed in. The
            // two subscriptions below stay live until Dispose.
            var container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _routePathService = container.Resolve<RoutePathService>();
            _eventAggregator = container.Resolve<IEventAggregator>();
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedEventHandler);
            _eventAggregator.GetEvent<RoutePathUpdatedEvent>()
                .Subscribe(RoutePathUpdatedHandler);
            var coresettings = container.Resolve<CorePersistableSettings>();
            // The first load is keyed by the parent layer's MapSettingSetType. UpdateMapSettings
            // instead picks the set from the IsStrategic and IsRouteTemplate flags.
            _settings = coresettings.GetMapRouteSettings(_parentLayer.MapSettingSetType.ToString());
            AllowHitTesting = true;
            SelectionEnabled = true;
            DraggingEnabled = true;
            DropOnEnabled = true;

            _routePathStyle = new RoutePathStyle();
            // The style starts with the layer's Opacity here, whereas
            // MapOptionsChangedEventHandler re-initializes it with 1.
            _routePathStyle.InitializeFromSettings(_settings, Opacity);
            AddStyle(_routePathStyle, 1, 20);

            // Add the item builder
            AddMapItemBuilder<Route>(ConvertRoute);
            AddMapItemBuilder<RouteTemplate>(ConvertRouteTemplate);
            // Hit testing uses a margin of 4 on every side.
            HitTestMargin = new System.Windows.Thickness(4);
        }
        #endregion

        #region implement sync selected item

        /// <summary>
        /// After the base refresh, the item's current IsSelected value is pushed to the parent. Any
        /// source object that is not a Route is passed through the RouteTemplate cast.
        /// </summary>
        public override void RefreshItem(MapItem mapItem, MapItemState changedState)
        {
            base.RefreshItem(mapItem, changedState);
            //sync the selected state to the corresponding item (load tender or route board) selected state
            if (mapItem.SourceObject is Route)
            {
                _parentLayer.UpdateRelatedMapItemsForRoutePathSelection(mapItem.IsSelected,
                    mapItem.SourceObject as Route);
            }
            else
            {
                _parentLayer.UpdateRelatedMapItemsForRoutePathSelection(mapItem.IsSelected,
                    mapItem.SourceObject as RouteTemplate);
            }
        }

        /// <summary>
        /// Each path being removed is reported to the parent as deselected before the base removes
        /// it. The same Route or RouteTemplate split as in RefreshItem applies.
        /// </summary>
        protected override void RemoveMapItems(IEnumerable<MapItem> mapItems)
        {
            mapItems.ForEach(mi =>
            {
                if (mi.SourceObject is Route)
                {
                    _parentLayer.UpdateRelatedMapItemsForRoutePathSelection(false, mi.SourceObject as Route);
                }
                else
                {
                    _parentLayer.UpdateRelatedMapItemsForRoutePathSelection(false, mi.SourceObject as RouteTemplate);
                }
            });

            base.RemoveMapItems(mapItems);
        }

        /// <summary>
        /// Same deselection report as RemoveMapItems, but for every current map item before all are
        /// cleared.
        /// </summary>
        protected override void RemoveAllMapItems()
        {
            GetAllMapItems().ForEach(mi =>
            {
                if (mi.SourceObject is Route)
                {
                    _parentLayer.UpdateRelatedMapItemsForRoutePathSelection(false, mi.SourceObject as Route);
                }
                else
                {
                    _parentLayer.UpdateRelatedMapItemsForRoutePathSelection(false, mi.SourceObject as RouteTemplate);
                }
            });

            base.RemoveAllMapItems();
        }

        /// <summary>
        /// New items start selected when their source object is already in
        /// ParentControl.SelectedItems. This lets a rebuilt path, for example after
        /// RecreateMapItems or a re-add in RoutePathUpdatedHandler, keep its selected state.
        /// </summary>
        protected override List<MapItem> BuildMapItem(object mappable)
        {
            var result = base.BuildMapItem(mappable);

            if (result != null && ParentControl.SelectedItems != null)
            {
                result.ForEach(newMapItem =>
                    newMapItem.InitializeSelected(ParentControl.SelectedItems.Contains(mappable)));
            }

            return result;
        }
        #endregion

        #region Implementation

        private List<MapItem> ConvertRoute(Route route)
        {
            int stopCount = 0;
            if (route.Stops != null)
            {
                // Only serviceable, mid-route depot and layover stops count here. Origin and
                // destination depots are separate properties checked below.
                stopCount = route.Stops.Count(s => s is ServiceableStop ||
                    s is MidRouteDepotStop ||
                    s is LayoverStop);
            }

            // No stops so don't bother, nothing to display anyway.
            // Have to deal with routes with just depots.
            if (stopCount == 0)
            {
                // A route with no counted stops is still drawn when ShowDepots is on and it has an
                // origin or destination depot. For example, a route with only an origin depot
                // yields a line if ShowDepots is true, and null (no item) if it is false.
                if (!_settings.ShowDepots || (route.OriginDepot == null && route.DestinationDepot == null))
                {
                    return null;
                }
            }

            RoutePath routePathResult;
            if (_settings.ShowFullRoutePaths)
            {
                // The unique path cache flag is forwarded only on the full path call.
                routePathResult = _routePathService.GetRoutePath(route, false, _enableUniquePathCache);
            }
            else
            {
                routePathResult = _routePathService.GetXYRoutePath(route, true);
            }

            // Check to see whether we show the depots (with the depot context menu), or not (more efficient drawing).
            if (_settings.ShowDepots)
            {
                // With ShowDepots on, the line includes the depot legs. Both branches take ShapeId
                // from MapLine, so the line without depots carries the same shape id.
                return new List<MapItem>
                       {
                           new MapLine(routePathResult.MapLine.Points)
                           {
                               ShapeId = routePathResult.MapLine
                               .ShapeId
                           }
                       };
            }

            return new List<MapItem>
            {
                new MapLine(routePathResult.MapLineWithoutDepots.Points)
                {
                    ShapeId = routePathResult.MapLine.ShapeId
                }
            };
        }

        private List<MapItem> ConvertRouteTemplate(RouteTemplate routeTemplate)
        {
            // No stops or only depots so don't bother, nothing to display anyway.
            if (routeTemplate.Stops == null || routeTemplate.Stops.Length <= 1)
            {
                if (!_settings.ShowDepots)
                {
                    return null;
                }
            }

            RoutePath routePathResult;
            if (_settings.ShowFullRoutePaths)
            {
                routePathResult = _routePathService.GetRouteTemplatePath(routeTemplate);
            }
            else
            {
                routePathResult = _routePathService.GetXYRouteTemplatePath(routeTemplate, true);
            }

            // Check to see whether we show the depots (with the depot context menu), or not (more efficient drawing).
            if (_settings.ShowDepots)
            {
                // Template lines are built from PointPath and get no ShapeId, unlike route lines.
                return new List<MapItem> { new MapLine(routePathResult.PointPath) };
            }

            return new List<MapItem> { new MapLine(routePathResult.PointPathWithoutDepots) };
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Updates the route paths with current setting options
        /// </summary>
        /// <param name="o"></param>
        private void MapOptionsChangedEventHandler(Object o)
        {
            // Order matters: settings are reloaded first, then the style is re-initialized from
            // them, cached styles on every item are cleared, and only then are items recreated so
            // they pick up the new styles.
            UpdateMapSettings();

            //force the RoutePathStyle to recalculate since the settings set the default internal variables that the 
            //GetCachedStyle uses to recalculate
            _routePathStyle.InitializeFromSettings(_settings, 1);

            //RoutePath and RoutePathStyle need cached to be null, so to recache the styles
            GetAllMapItems().ForEach(
                path =>
                {
                    path.DefaultCachedStyles = null;
                    path.SelectedCachedStyles = null;
                });

            RecreateMapItems();
        }

        private void RoutePathUpdatedHandler(List<RoutePath> routePaths)
        {
            List<Route> availableRoutes = new List<Route>();
            List<RouteTemplate> availableRouteTemplates = new List<RouteTemplate>();

            // The kind of object to match is decided once for the whole batch. If any path is a
            // template path, only templates are collected, so route paths in the same batch find
            // no match.
            if (routePaths.Any(rp => rp.IsRouteTemplatePath))
            {
                availableRouteTemplates.AddRange(GetAllMappables().OfType<RouteTemplate>());
            }
            else
            {
                availableRoutes.AddRange(GetAllMappables().OfType<Route>());
            }

            foreach (RoutePath routePath in routePaths)
            {
                if (routePath != null)
                {
                    // Pads the point path to at least two points. An empty path gets two default
                    // coordinates; a one-point path gets a copy of its first point, so a path at
                    // (10, 20) becomes (10, 20) → (10, 20). This changes the RoutePath object that
                    // was passed in.
                    if (routePath.PointPath.NumberOfPoints == 0)
                    {
                        routePath.PointPath.Add(new Coordinate());
                        routePath.PointPath.Add(new Coordinate());
                    }
                    else if (routePath.PointPath.NumberOfPoints == 1)
                    {
                        routePath.PointPath.Add(new Coordinate(routePath.PointPath.FirstPoint.Longitude, routePath.PointPath.FirstPoint.Latitude));
                    }
                    
                    if (routePath.IsRouteTemplatePath)
                    {
                        // Matching is by EntityKey against RouteEntityKey. Only the first match is
                        // used.
                        var availableRouteTempate = availableRouteTemplates.FirstOrDefault(r => r.EntityKey.Equals(routePath.RouteEntityKey));
                        if (availableRouteTempate != null)
                        {
                            // The same object is removed from Items and added back. If it is
                            // selected, the parent is then told it is selected again.
                            Items.Remove(availableRouteTempate);
                            Items.Add(availableRouteTempate);
                            if (ParentControl.SelectedItems.Contains(availableRouteTempate))
                            {
                                _parentLayer.UpdateRelatedMapItemsForRoutePathSelection(true, availableRouteTempate);
                            }
                        }
                    }
                    else
                    {
                        // Same matching as the template branch, but against the Route objects
                        // collected above.
                        var availableRoute = availableRoutes.FirstOrDefault(r => r.EntityKey.Equals(routePath.RouteEntityKey));
                        if (availableRoute != null)
                        {
                            Items.Remove(availableRoute);
                            Items.Add(availableRoute);
                            if (ParentControl.SelectedItems.Contains(availableRoute))
                            {
                                _parentLayer.UpdateRelatedMapItemsForRoutePathSelection(true, availableRoute);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        ///     Update the route settings for the kind of map this layer belongs to.
        /// </summary>
        private void UpdateMapSettings()
        {
            // The flags are checked in order, so if both are true the strategic set wins. With
            // neither set, the plain route set is used regardless of the parent's type.
            if (_isStrategic)
            {
                _settings =
                    ServiceLocator.Current.GetInstance<IUnityContainer>()
                        .Resolve<CorePersistableSettings>()
                        .GetMapRouteSettings(MapSettingSetType.StrategicPlanningMapSettingSet.ToString());
            }
            else if (_isRouteTemplate)
            {
                _settings =
                    ServiceLocator.Current.GetInstance<IUnityContainer>()
                        .Resolve<CorePersistableSettings>()
                        .GetMapRouteSettings(MapSettingSetType.RouteTemplateMapSettingSet.ToString());
            }
            else
            {
                _settings =
                    ServiceLocator.Current.GetInstance<IUnityContainer>()
                        .Resolve<CorePersistableSettings>()
                        .GetMapRouteSettings(MapSettingSetType.RouteMapSettingSet.ToString());
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Also passed to GetRoutePath when full paths are fetched.
        /// </summary>
        public Boolean EnableUniquePathCache
        {
            get { return _enableUniquePathCache; }
            set
            {
                _enableUniquePathCache = value;
                // Turning the cache on gives each default overlay a fresh empty ShapeIdCache,
                // dropping any ids it held. Turning it off sets the cache to null.
                foreach (var staticOverlay in DefaultOverlays)
                {
                    if (_enableUniquePathCache)
                    {
                        staticOverlay.ShapeIdCache = new List<long>();
                    }
                    else
                    {
                        staticOverlay.ShapeIdCache = null;
                    }
                }
            }
        }

        /// <summary>
        ///     Flag that determines whether this is a strategic map route layer
        /// </summary>
        public Boolean IsStrategic
        {
            get { return _isStrategic; }
            set
            {
                _isStrategic = value;
                // Only the settings are reloaded here. The style and existing items are not
                // rebuilt until the next MapOptionsChangedEvent.
                UpdateMapSettings();
            }
        }

        /// <summary>
        ///     Flag that determines whether this is a route template map route layer
        /// </summary>
        public Boolean IsRouteTemplate
        {
            get { return _isRouteTemplate; }
            set
            {
                _isRouteTemplate = value;
                // Same as IsStrategic: only the settings are reloaded, with no style reset or item
                // rebuild.
                UpdateMapSettings();
            }
        }

        #endregion

        public void Dispose()
        {
            // The aggregator is nulled after unsubscribing, so a second Dispose does nothing.
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedEventHandler);
                _eventAggregator.GetEvent<RoutePathUpdatedEvent>().Unsubscribe(RoutePathUpdatedHandler);
                _eventAggregator = null;
            }
        }
    }
}
