using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Base.IO;
using Fenrario.Base.Spatial;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Coordinate = Fenrario.Apex.Client.Common.Core.Models.Coordinate;
using PointPath = Fenrario.Base.Spatial.PointPath;
using Viewport = Fenrario.Base.Spatial.Viewport;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
   /// <summary>
   /// Service class for methods related to Route Path
   /// </summary>
   public class RoutePathService : IDisposable
   {
      #region Variables

      private readonly IEventAggregator _eventAggregator;
      private readonly IUnityContainer _container;
      private readonly CorePersistableSettings _coreSettings;
      /// <summary>
      /// Shared by all instances and computed once, on the first read of PathCacheDirectory.
      /// </summary>
      private static string _routePathCacheDirectory;
      private static readonly string _rtCacheFolderName = "PathCache";
      private readonly object _lockObject = new object();
      /// <summary>
      /// Keyed by route entity key. _uniquePathCache below is keyed by PathId and shared by routes
      /// with identical paths. Both are read and written only under _lockObject.
      /// </summary>
      private readonly Dictionary<long, RoutePath> _routePathCache = new Dictionary<long, RoutePath>();
      private readonly Dictionary<long, RoutePath> _uniquePathCache = new Dictionary<long, RoutePath>();
      private readonly ICustomLogger _logger;

      /// <summary>
      /// Cache of route template paths
      /// </summary>
      private readonly RouteTemplatePathCache _routeTemplatePathCache = new RouteTemplatePathCache();

      /// <summary>
      /// Bounded to 20 items: Add blocks while 20 path requests are outstanding, which caps
      /// concurrent synchronous path requests at 20. The async path request does not use it.
      /// </summary>
      private readonly BlockingCollection<object> _pathRequestBlockingCollection = new BlockingCollection<object>(20);

      #endregion

      #region Properties

      /// <summary>
      /// Gets the Path Cache Directory
      /// </summary>
      public static string PathCacheDirectory
      {
         get
         {
            if(_routePathCacheDirectory == null)
            {
               _routePathCacheDirectory = string.Empty;
               // Ends with a backslash so cache file names are appended directly, for example
               // <AppData>\<data dir>\PathCache\R42. The data directory comes from
               // ClientConfigurationDataDirectory when that setting exists.
               _routePathCacheDirectory = string.Format("{0}\\{1}\\{2}\\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ConfigurationManager.AppSettings["ClientConfigurationDataDirectory"] ?? "Fenrario Technologies\\Apex", _rtCacheFolderName);
               if(!Directory.Exists(_routePathCacheDirectory))
               {
                  try
                  {
                     Directory.CreateDirectory(_routePathCacheDirectory);
                  }
                  catch
                  {
                     // A directory that cannot be created leaves an empty prefix, so files are
                     // named by key alone, such as R42. The value is no longer null, so creation
                     // is not attempted again.
                     _routePathCacheDirectory = string.Empty;
                  }
               }
            }
            return _routePathCacheDirectory;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="container"></param>
      /// <param name="eventAggregator"></param>
      /// <param name="coreSettings"></param>
      /// <param name="logger"></param>
      public RoutePathService(IUnityContainer container, IEventAggregator eventAggregator, CorePersistableSettings coreSettings, ICustomLogger logger)
      {
         _container = container;
         _eventAggregator = eventAggregator;

         _logger = logger;
         _logger.SetLoggerName(GetType());

         _coreSettings = coreSettings;

         // Deleting routes or templates removes their cached path files; Dispose drops these
         // subscriptions.
         _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(DeleteRouteTemplatePathFileEventHandler);
         _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(DeleteRoutePathFileEventHandler);
      }

      /// <summary>
      /// Gets the route path with stop information from the cached values
      /// If not found - updates the cache with path of a straight line between stops
      /// Retrieves the full road path for the route and updates the cache and then fires the RoutePathUpdatedEvent
      /// </summary>
      /// <param name="route"></param>
      /// <param name="compress">A value indicating if the full path should be compressed</param>
      /// <param name="cacheUniquePaths">Caches the full path for similar paths (paths of routes that were optimized together and are identical)</param>
      /// <returns></returns>
      public RoutePath GetRoutePath(Route route, bool compress = false, bool cacheUniquePaths = false)
      {
         // Never waits for the server. It returns the cached path, or a straight-line path through
         // the stops when nothing is cached or the cached path is older than
         // TravelPathChangedVersion. In that case the road path is fetched in the background and
         // announced through RoutePathUpdatedEvent.
         using(var perfLogger = PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new StackTrace().GetFrame(0), this) : null)
         {
            RoutePath routePath;
            lock(_lockObject)
            {
               _routePathCache.TryGetValue(route.EntityKey, out routePath);
               if(routePath == null && cacheUniquePaths)
               {
                  _uniquePathCache.TryGetValue(route.PathId, out var uniuePathRoutePath);
                  if(uniuePathRoutePath != null)
                  {
                     // Routes optimized together share a PathId. The shared points are wrapped in
                     // a new RoutePath carrying this route's identity and the shared entry's IsXY
                     // flag.
                     routePath = new RoutePath(route, uniuePathRoutePath.PointPath, uniuePathRoutePath.StopIndices) { IsXY = uniuePathRoutePath.IsXY };
                     _routePathCache[route.EntityKey] = routePath;
                  }
               }
            }
            if(routePath == null || routePath.Version < route.TravelPathChangedVersion)
            {
               routePath = GetXYRoutePath(route, resetCache: false);
               lock(_lockObject)
               {
                  _routePathCache[route.EntityKey] = routePath;

                  // Only the first route of a PathId seeds the unique cache with its straight-line
                  // path. Later routes reuse it until the full path replaces it.
                  if(cacheUniquePaths && !_uniquePathCache.ContainsKey(route.PathId))
                  {
                     _uniquePathCache[route.PathId] = routePath;
                  }
               }
               RetrieveLatestPath(route, compress, cacheUniquePaths);
            }

            if(perfLogger != null)
            {
               perfLogger.AdditionalData = $"{route}|Path Points|{routePath.PointPath.NumberOfPoints}";
            }
            return routePath;
         }
      }

      /// <summary>
      /// Gets the route template path with stop information from the cached values
      /// If not found - updates the cache with path of a straight line between stops
      /// Retrieves the full road path for the route template and updates the cache and then fires the RoutePathUpdatedEvent
      /// </summary>
      /// <param name="routeTemplate"></param>
      /// <returns></returns>
      public RoutePath GetRouteTemplatePath(RouteTemplate routeTemplate)
      {
         _routeTemplatePathCache.TryGetPath(routeTemplate, out var routePath);
         if(routePath == null || routePath.Version < routeTemplate.TravelPathChangedVersion)
         {
            routePath = GetXYRouteTemplatePath(routeTemplate, resetCache: false);
            _routeTemplatePathCache.UpdateXYPath(routeTemplate, routePath);
            RetrieveLatestPath(routeTemplate);
         }
         return routePath;
      }

      /// <summary>
      /// Gets the XY route path with just stop information not full road path
      /// </summary>
      /// <param name="route"></param>
      /// <param name="resetCache">Value indicating if the cache should be reset for all equal path points within the route path cache. The cache is reset by default.</param>
      /// <returns></returns>
      public RoutePath GetXYRoutePath(Route route, bool resetCache = true)
      {
         // Capacity counts every stop plus the depots, so it can exceed the points added: 4 stops
         // (one cancelled) and both depots reserve 6 but add 5.
         var capacity = route.Stops != null ? route.Stops.Count() : 0;
         if(route.OriginDepot != null)
         {
            capacity++;
         }
         if(route.DestinationDepot != null)
         {
            capacity++;
         }
         var fullPath = new PointPath(capacity);
         var stopIndices = new List<int>();

         if(route.OriginDepot != null)
         {
            fullPath.Add(route.OriginDepot.Coordinate.ToSpatial());
         }
         if(route.Stops != null)
         {
            foreach(var stop in route.Stops)
            {
               if(stop.Coordinate != null && !stop.IsCancelled)
               {
                  // StopIndices records each stop's point position, so an origin depot shifts them
                  // by one. Depot, A, cancelled B, C, depot gives points [O, A, C, D] and indices
                  // [1, 2].
                  stopIndices.Add(fullPath.NumberOfPoints);
                  var spatialCoordinate = stop.Coordinate.ToSpatial();
                  fullPath.Add(spatialCoordinate);
               }
            }
         }
         if(route.DestinationDepot != null)
         {
            fullPath.Add(route.DestinationDepot.Coordinate.ToSpatial());
         }
         // Resetting clears every cached route path, not just this route's; callers that only need
         // a path pass resetCache: false.
         if(resetCache)
         {
            lock(_lockObject)
            {
               _routePathCache.Clear();
            }
         }
         return new RoutePath(route, fullPath, stopIndices) { IsXY = true };
      }

      /// <summary>
      /// Get the full path for the set of routes provided
      /// </summary>
      /// <param name="routes"></param>
      /// <returns></returns>
      public async Task<bool> GetRoutePathsInBatchesAsync(IEnumerable<Route> routes)
      {
         // Completes immediately; all the work below runs before the method returns true.
         await Task.FromResult(true);

         // Get the path for all given routes in batches if not already cached
         routes.Batch(20).ForEach(rb =>
         {
            // The server call under GetFullRoutePathAsync completes synchronously. Each batch of
            // 20 therefore finishes inside Parallel.ForEach before the next batch starts.
            Parallel.ForEach(rb, async r =>
            {
               await GetFullRoutePathAsync(r, cacheUniquePaths: true);
            });
         });
         return true;
      }

      /// <summary>
      /// Gets the route path with road alignment information
      /// Retrieves the full road path from the Routing Service and updates the path cache.
      /// </summary>
      /// <param name="route"></param>
      /// <param name="compress">A value indicating if the full path should be compressed</param>
      /// <param name="cacheUniquePaths">Caches the full path for similar paths (paths of routes that were optimized together and are identical)</param>
      /// <returns></returns>
      public async Task<RoutePath> GetFullRoutePathAsync(Route route, bool compress = false, bool cacheUniquePaths = false)
      {
         // Unlike GetRoutePath, a stale or missing path is fetched from the server before
         // returning, and the result is not persisted to disk.
         using(var perfLogger = PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new StackTrace().GetFrame(0), this) : null)
         {
            RoutePath routePath;
            lock(_lockObject)
            {
               _routePathCache.TryGetValue(route.EntityKey, out routePath);
               if(routePath == null && cacheUniquePaths)
               {
                  _uniquePathCache.TryGetValue(route.PathId, out var uniuePathRoutePath);
                  if(uniuePathRoutePath != null)
                  {
                     // The copy is not marked IsXY, so later full-path updates for the same PathId
                     // do not replace it.
                     routePath = new RoutePath(route, uniuePathRoutePath.PointPath, uniuePathRoutePath.StopIndices);
                     _routePathCache[route.EntityKey] = routePath;
                  }
               }
            }
            if(routePath == null || routePath.Version < route.TravelPathChangedVersion)
            {
               // A failed server call yields an empty path. It is returned but not cached, so the
               // next call asks the server again.
               routePath = await RetrieveLatestPathAsync(route, compress, cacheUniquePaths);
            }

            if(perfLogger != null)
            {
               perfLogger.AdditionalData = $"{route}|Path Points|{routePath.PointPath.NumberOfPoints}";
            }
            return routePath;
         }
      }

      /// <summary>
      /// Gets the XY route path for a route template with just stop information not full road path
      /// </summary>
      /// <param name="routeTemplate"></param>
      /// <param name="resetCache">Value indicating if the cache should be reset for all equal path points within the route path cache. The cache is reset by default.</param>
      /// <returns></returns>
      public RoutePath GetXYRouteTemplatePath(RouteTemplate routeTemplate, bool resetCache = true)
      {
         var capacity = routeTemplate.Stops != null ? routeTemplate.Stops.Count() : 0;
         if(routeTemplate.OriginDepot != null)
         {
            capacity++;
         }
         if(routeTemplate.DestinationDepot != null)
         {
            capacity++;
         }
         var fullPath = new PointPath(capacity);
         var stopIndices = new List<int>();

         if(routeTemplate.OriginDepot != null)
         {
            fullPath.Add(routeTemplate.OriginDepot.Coordinate.ToSpatial());
         }
         if(routeTemplate.Stops != null)
         {
            foreach(var stop in routeTemplate.Stops)
            {
               if(stop.Coordinate != null)
               {
                  stopIndices.Add(fullPath.NumberOfPoints);
                  var spatialCoordinate = stop.Coordinate.ToSpatial();
                  fullPath.Add(spatialCoordinate);
               }
            }
         }
         if(routeTemplate.DestinationDepot != null)
         {
            fullPath.Add(routeTemplate.DestinationDepot.Coordinate.ToSpatial());
         }
         if(resetCache)
         {
            _routeTemplatePathCache.Clear();
         }
         return new RoutePath(routeTemplate, fullPath, stopIndices);
      }

      /// <summary>
      /// Gets the next stop in the given route path, based on the provided viewport of the route map
      /// </summary>
      /// <param name="route"></param>
      /// <param name="hitTestViewport"></param>
      /// <returns></returns>
      public Stop GetNextStop(Route route, Viewport hitTestViewport)
      {
         RoutePath path;
         lock(_lockObject)
         {
            _routePathCache.TryGetValue(route.EntityKey, out path);
         }

         if(path == null)
         {
            // The fallback path is built for this lookup only and is not stored.
            path = GetXYRoutePath(route, resetCache: false);
         }

         if(path != null && route.Stops != null)
         {
            var nextStopIndex = GetNextStopIndex(path, hitTestViewport);
            // Uses the same stop filter as GetXYRoutePath, so the ordinal from GetNextStopIndex
            // picks the matching stop.
            var pathStops = route.Stops.Where(s => s.Coordinate != null && !s.IsCancelled).ToList();
            if(nextStopIndex >= 0 && nextStopIndex < pathStops.Count)
            {
               return pathStops[nextStopIndex];
            }
         }
         return null;
      }

      /// <summary>
      /// Gets the next stop template in the given route template path, based on the provided viewport of the route map
      /// </summary>
      /// <param name="routeTemplate"></param>
      /// <param name="hitTestViewport"></param>
      /// <returns></returns>
      public StopTemplate GetNextStopTemplate(RouteTemplate routeTemplate, Viewport hitTestViewport)
      {
         RoutePath path;
         lock(_lockObject)
         {
            _routeTemplatePathCache.TryGetPath(routeTemplate, out path);
         }
         if(path == null)
         {
            path = GetXYRouteTemplatePath(routeTemplate, resetCache: false);
         }
         if(path != null && routeTemplate.Stops != null)
         {
            var nextStopIndex = GetNextStopIndex(path, hitTestViewport);
            // Template stops have no cancelled filter, matching GetXYRouteTemplatePath.
            var pathStops = routeTemplate.Stops.Where(s => s.Coordinate != null).ToList();
            if(nextStopIndex >= 0 && nextStopIndex < pathStops.Count)
            {
               return pathStops[nextStopIndex];
            }
         }
         return null;
      }

      /// <summary>
      /// Removes the path for a route from the cache
      /// </summary>
      /// <param name="route"></param>
      public void RemoveRoutePathFromCache(Route route)
      {
         lock(_lockObject)
         {
            if(_routePathCache.ContainsKey(route.EntityKey))
            {
               _routePathCache.Remove(route.EntityKey);
               // Other routes with this PathId keep their own cache entries but can no longer copy
               // the shared path. A PathId of 0 is left in the unique cache.
               if(route.PathId != 0)
               {
                  _uniquePathCache.Remove(route.PathId);
               }
            }
         }
      }

      /// <summary>
      /// Resets the entire route path cache
      /// </summary>
      public void ClearCache()
      {
         lock(_lockObject)
         {
            _routePathCache.Clear();
            _uniquePathCache.Clear();
         }
      }

      #region Private Methods

      /// <summary>
      /// Gets the Session Header
      /// </summary>
      /// <returns>Instance of <see cref="SessionHeader"/></returns>
      protected SessionHeader GetSessionHeader()
      {
         return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
      }

      /// <summary>
      /// Returns the region context that the region currently viewing
      /// </summary>
      /// <returns>Instance of <see cref="RegionContext"/></returns>
      private RegionContext GetRegionContext()
      {
         return SingleRegionContext.Current;
      }

      /// <summary>
      /// Get the map route settings for the set of route types
      /// </summary>
      /// <param name="routePath">Route path to get route settings for</param>
      /// <returns></returns>
      private MapRouteSettings GetMapRouteSettings(RoutePath routePath)
      {
         // Template paths use the template setting set; planned routes and all other route phases
         // read the same route setting set.
         var mapRouteSettings = routePath.IsRouteTemplatePath
            ? _coreSettings.GetMapRouteSettings(MapSettingSetType.RouteTemplateMapSettingSet.ToString())
            : routePath.Phase.HasFlag(RoutePhase.Planned) ?
                   _coreSettings.GetMapRouteSettings(MapSettingSetType.RouteMapSettingSet.ToString()) :
                   _coreSettings.GetMapRouteSettings(MapSettingSetType.RouteMapSettingSet.ToString());

         return mapRouteSettings;
      }

      /// <summary>
      /// Gets the next stop index for a RoutePath and a supplies viewport
      /// </summary>
      /// <returns></returns>
      private int GetNextStopIndex(RoutePath path, Viewport hitTestViewport)
      {
         // Returns the position within StopIndices of the first stop after the first path segment
         // the viewport touches, or -1. With StopIndices [1, 3, 5] and the viewport hitting
         // segment 3→4, the result is 2. When depots are hidden, the search starts at the first
         // stop and skips the origin-depot leg.
         var pointCount = path.PointPath.NumberOfPoints;
         var startIndex = 0;
         if(!GetMapRouteSettings(path).ShowDepots && path.StopIndices.Count > 0)
         {
            startIndex = path.StopIndices[0];
         }
         var nextPointIndex = -1;
         // Stops one short of the end because each segment uses point i + 1. A path of 0 or 1
         // points has no segments and yields -1.
         for(var i = startIndex; i < pointCount - 1; i++)
         {
            var firstPoint = path.PointPath[i];
            var secondPoint = path.PointPath[i + 1];
            var segment = new Segment(firstPoint, secondPoint);
            if(hitTestViewport.Intersects(segment))
            {
               nextPointIndex = i;
               break;
            }
         }
         if(nextPointIndex >= 0)
         {
            for(var i = 0; i < path.StopIndices.Count; i++)
            {
               var pointIndex = path.StopIndices[i];
               // A hit on the leg after the final stop, such as the one toward the destination
               // depot, matches no stop and yields -1.
               if(nextPointIndex < pointIndex)
               {
                  return i;
               }
            }
         }
         return -1;
      }

      /// <summary>
      /// Retrieves the route path for a route
      /// </summary>
      /// <param name="route"></param>
      /// <param name="compress">A value indicating if the full path should be compressed</param>
      /// <param name="cacheUniquePaths">Caches the full path for similar paths (paths of routes that were optimized together and are identical)</param>
      private void RetrieveLatestPath(Route route, bool compress = false, bool cacheUniquePaths = false)
      {
         // Runs in the background. Only planned routes use the disk cache, stored under R plus the
         // entity key; other phases always go to the server and are not saved. Any version
         // difference from TravelPathChangedVersion triggers a refetch.
         ThreadHelper.RunInBackground(() =>
         {
            List<RoutePath> routePathsToUpdate;
            RoutePath path = null;
            var updateCache = false;
            if(route.Phase == RoutePhase.Planned)
            {
               var cachedPathFileName = $"{PathCacheDirectory}R{route.EntityKey}";
               path = LocalBinaryPersistableObject.Retrieve<RoutePath>(cachedPathFileName, _logger, false, false);
               if(path == null || path.Version != route.TravelPathChangedVersion)
               {
                  _logger.LogInfo($"Retrieving route {route.EntityKey} - {route.Identifier} path from server.");
                  path = GetRoutePathFromServer(route, compress);
                  updateCache = true;
               }
               else
               {
                  _logger.LogInfo($"Found cached path for route {route.EntityKey} - {route.Identifier}.");
                  // Paths read from disk get their map lines rebuilt before they are cached and
                  // published.
                  path.CreateMapLines();
               }
            }
            else
            {
               _logger.LogInfo($"Retrieving route {route.EntityKey} - {route.Identifier} path from server.");
               path = GetRoutePathFromServer(route, compress);
            }
            if(path != null)
            {
               routePathsToUpdate = new List<RoutePath>();
               lock(_lockObject)
               {
                  _routePathCache[route.EntityKey] = path;
                  routePathsToUpdate.Add(path);
                  if(cacheUniquePaths)
                  {
                     _uniquePathCache[route.PathId] = path;
                     // Only straight-line entries of other routes with the same PathId are
                     // replaced, so full paths those routes already have are kept. Each
                     // replacement keeps that route's key and version.
                     _routePathCache.Values.Where(rp => rp.RouteEntityKey != route.EntityKey && rp.PathId == route.PathId && rp.IsXY).ToList().ForEach(rp =>
                     {
                        var newPath = new RoutePath(rp.RouteEntityKey, rp.Version, rp.PathId, rp.IsRouteTemplatePath, path.PointPath, path.PointPathWithoutDepots, path.StopIndices);
                        _logger.LogInfo($"Updating path for route {rp.RouteEntityKey} with equivilent path from route {route.EntityKey}.");
                        _routePathCache[rp.RouteEntityKey] = newPath;
                        routePathsToUpdate.Add(newPath);
                     });
                  }
               }

               _eventAggregator.GetEvent<RoutePathUpdatedEvent>().PublishOnUI(routePathsToUpdate);
               // Only paths fetched from the server are written to disk, and equivalent routes'
               // paths are saved under their own keys. A path loaded from disk is not written
               // back.
               if(updateCache)
               {
                  routePathsToUpdate.ForEach(rp =>
                  {
                     var cachedPathFileName = $"{PathCacheDirectory}R{rp.RouteEntityKey}";
                     LocalBinaryPersistableObject.Save(rp, cachedPathFileName, _logger);
                  });
               }
            }
         });
      }

      /// <summary>
      /// Retrieves the route template path for a route template
      /// </summary>
      /// <param name="routeTemplate"></param>
      private void RetrieveLatestPath(RouteTemplate routeTemplate)
      {
         ThreadHelper.RunInBackground(() =>
         {
            // Template files have no R prefix, so route 42 and template 42 are stored as R42 and
            // 42.
            var cachedPathFileName = $"{PathCacheDirectory}{routeTemplate.EntityKey}";
            var path = LocalBinaryPersistableObject.Retrieve<RoutePath>(cachedPathFileName, _logger, false, false);
            var updateCache = false;
            if(path == null || path.Version != routeTemplate.TravelPathChangedVersion)
            {
               _logger.LogInfo("Retrieving route template " + routeTemplate.Identifier + " path from server.");
               path = GetRouteTemplatePathFromServer(routeTemplate);
               updateCache = true;
            }

            if(path != null)
            {
               var routePathsToUpdate = new List<RoutePath>();
               routePathsToUpdate = _routeTemplatePathCache.UpdateFullPath(routeTemplate, path);
               _eventAggregator.GetEvent<RoutePathUpdatedEvent>().PublishOnUI(routePathsToUpdate);
               if(updateCache)
               {
                  routePathsToUpdate.ForEach(rp => LocalBinaryPersistableObject.Save(rp, cachedPathFileName, _logger));
               }
            }
         });
      }

      /// <summary>
      /// Retrieves the route path for a route
      /// </summary>
      /// <param name="route"></param>
      /// <param name="compress">A value indicating if the full path should be compressed</param>
      /// <param name="cacheUniquePaths">Caches the full path for similar paths (paths of routes that were optimized together and are identical)</param>
      private async Task<RoutePath> RetrieveLatestPathAsync(Route route, bool compress = false, bool cacheUniquePaths = false)
      {
         // Unlike RetrieveLatestPath, this publishes no event and touches no disk file. An empty
         // result is returned but not cached.
         var path = await GetRoutePathFromServerAsync(route, compress);
         if(path != null && path.PointPath.NumberOfPoints > 0)
         {
            var routePathsToUpdate = new List<RoutePath>();
            lock(_lockObject)
            {
               _routePathCache[route.EntityKey] = path;
               routePathsToUpdate.Add(path);
               if(cacheUniquePaths)
               {
                  _uniquePathCache[route.PathId] = path;
                  var similarRoutePaths = _routePathCache.Values.Where(rp => rp.RouteEntityKey != route.EntityKey && rp.PathId == route.PathId && rp.IsXY).ToList();
                  similarRoutePaths.ForEach(rp =>
                  {
                     var newPath = new RoutePath(rp.RouteEntityKey, rp.Version, rp.PathId, rp.IsRouteTemplatePath, path.PointPath, path.PointPathWithoutDepots, path.StopIndices);
                     _routePathCache[rp.RouteEntityKey] = newPath;
                  });
                  routePathsToUpdate.AddRange(similarRoutePaths);
               }
            }
         }
         return path;
      }

      /// <summary>
      /// Retrieves the full route path from the Routing Service
      /// </summary>
      /// <param name="route"></param>
      /// <param name="compress">A value indicating if the full path should be compressed</param>
      private Task<RoutePath> GetRoutePathFromServerAsync(Route route, bool compress = false)
      {
         // Not throttled by _pathRequestBlockingCollection. The server call runs on the caller's
         // thread and the result is wrapped in a completed task. On failure it returns an empty
         // path instead of null.
         _logger.LogDebug($"Requesting full path for pkey: {route.EntityKey}, ID: {route.Identifier}");
         using(var perfLogger = PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new StackTrace().GetFrame(0), this) : null)
         {
            var regionContext = GetRegionContext();
            var measurementOptions = SingleRegionContext.CurrentMeasurementOptions;
            // Business unit measurement options take precedence over the region's current ones.
            if(SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
               measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }
            var request = new GenerateRoutePathRequest(GetSessionHeader(), regionContext, new GenerateRoutePathOptions
            {
               MeasurementOptions = measurementOptions,
               RouteInstance = route.DomainInstance,
               PropertyOptions = new RoutePathResultPropertyOptions
               {
                  FullPath = true,
                  FullPathOptions = new TravelPathResultPropertyOptions
                  {
                     DestinationPointIndices = true,
                     Path = true     // Need root points
                  },
                  CompressPathPoints = compress
               }
            });

            var service = _container.Resolve<IRoutingService>();

            // The timeout is set to 3 minutes for this call and restored in finally.
            var operationTimeout = ((IClientChannel)service).OperationTimeout;
            try
            {
               ((IClientChannel)service).OperationTimeout = TimeSpan.FromMinutes(3);
               var response = service.GenerateRoutePath(request);

               RoutePath routePath = null;
               if(response != null)
               {
                  var routePathResult = response.GenerateRoutePathResult;
                  if(compress)
                  {
                     // Compressed paths arrive as bytes that DecodeCoordinateSequence turns into
                     // points; the compressed copy is then dropped.
                     routePathResult.FullPath.Path = new Fenrario.Apex.Client.Common.Core.Models.PointPath(DecodeCoordinateSequence(routePathResult.FullPath.CompressedPath));
                     routePathResult.FullPath.CompressedPath = null;
                  }
                  var stopIndices = routePathResult.FullPath.DestinationPointIndices.ToList();
                  if(route.OriginDepot != null)
                  {
                     // With an origin depot, the first destination index is removed, so
                     // StopIndices starts at the first stop as in GetXYRoutePath: [0, 4, 9]
                     // becomes [4, 9].
                     stopIndices.RemoveAt(0);
                  }
                  routePath = new RoutePath(route, routePathResult.FullPath.Path.ToSpatial(), stopIndices);
                  if(perfLogger != null)
                  {
                     perfLogger.AdditionalData = $"{route}|Path Points|{routePath.PointPath.NumberOfPoints}";
                  }
               }

               return Task.FromResult(routePath);
            }
            catch(Exception ex)
            {
               ex.HandleServerException("RoutingService.GenerateRoutePath", ProjectResources.RoutePathRetrievalError, _logger);
               return Task.FromResult(new RoutePath(route, new PointPath(), new List<int>()));
            }
            finally
            {
               ((IClientChannel)service).OperationTimeout = operationTimeout;
            }
         }
      }

      private RoutePath GetRoutePathFromServer(Route route, bool compress = false)
      {
         _logger.LogDebug($"Requesting full path for pkey: {route.EntityKey}, ID: {route.Identifier}, Executing Path Requests: {_pathRequestBlockingCollection.Count()}");
         using(var perfLogger = PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new StackTrace().GetFrame(0), this) : null)
         {
            var regionContext = GetRegionContext();
            var measurementOptions = SingleRegionContext.CurrentMeasurementOptions;
            if(SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
               measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }
            var request = new GenerateRoutePathRequest(GetSessionHeader(), regionContext, new GenerateRoutePathOptions
            {
               MeasurementOptions = measurementOptions,
               RouteInstance = route.DomainInstance,
               PropertyOptions = new RoutePathResultPropertyOptions
               {
                  FullPath = true,
                  FullPathOptions = new TravelPathResultPropertyOptions
                  {
                     DestinationPointIndices = true,
                     Path = true     // Need root points
                  },
                  CompressPathPoints = compress
               }
            });

            var service = _container.Resolve<IRoutingService>();

            var operationTimeout = ((IClientChannel)service).OperationTimeout;
            try
            {
               ((IClientChannel)service).OperationTimeout = TimeSpan.FromMinutes(3);
               // Blocks while 20 requests are outstanding; the matching TryTake is in finally.
               _pathRequestBlockingCollection.Add(new object());
               var response = service.GenerateRoutePath(request);

               RoutePath routePath = null;
               if(response != null)
               {
                  var routePathResult = response.GenerateRoutePathResult;
                  if(compress)
                  {
                     routePathResult.FullPath.Path = new Fenrario.Apex.Client.Common.Core.Models.PointPath(DecodeCoordinateSequence(routePathResult.FullPath.CompressedPath));
                     routePathResult.FullPath.CompressedPath = null;
                  }
                  var stopIndices = routePathResult.FullPath.DestinationPointIndices.ToList();
                  if(route.OriginDepot != null)
                  {
                     stopIndices.RemoveAt(0);
                  }
                  routePath = new RoutePath(route, routePathResult.FullPath.Path.ToSpatial(), stopIndices);
                  if(perfLogger != null)
                  {
                     perfLogger.AdditionalData = $"{route}|Path Points|{routePath.PointPath.NumberOfPoints}";
                  }
               }

               return routePath;
            }
            catch(Exception ex)
            {
               ex.HandleServerException("RoutingService.GenerateRoutePath", ProjectResources.RoutePathRetrievalError, _logger);
               return null;
            }
            finally
            {
               // Removes one item, waiting at most 100 ms, so the slot is freed whether the
               // request succeeded or threw.
               _pathRequestBlockingCollection.TryTake(out var @object, 100);
               ((IClientChannel)service).OperationTimeout = operationTimeout;
            }
         }
      }

      /// <summary>
      /// Retrieves the full route template path from the Routing Service
      /// </summary>
      /// <param name="routeTemplate"></param>
      private RoutePath GetRouteTemplatePathFromServer(RouteTemplate routeTemplate)
      {
         _logger.LogDebug($"Requesting full path for pkey: {routeTemplate.EntityKey}, ID: {routeTemplate.Identifier}, Executing Path Requests: {_pathRequestBlockingCollection.Count()}");

         var regionContext = GetRegionContext();
         var measurementOptions = SingleRegionContext.CurrentMeasurementOptions;
         if(SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
         {
            measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
         }
         var request = new GenerateRouteTemplateTravelPathRequest(GetSessionHeader(), regionContext, new GenerateRouteTemplateTravelPathOptions
         {
            MeasurementOptions = measurementOptions,
            PropertyOptions = new TravelPathResultPropertyOptions { DestinationPointIndices = true, Path = true },     // Need root points
            RouteTemplateInstance = routeTemplate.DomainInstance
         });

         try
         {
            var service = _container.Resolve<IRoutingService>();
            // The timeout is only ever raised to 4 minutes, never lowered.
            if(((IClientChannel)service).OperationTimeout < TimeSpan.FromMinutes(4))
            {
               ((IClientChannel)service).OperationTimeout = TimeSpan.FromMinutes(4);
            }
            _pathRequestBlockingCollection.Add(new object());
            var response = service.GenerateRouteTemplateTravelPath(request);
            if(response != null)
            {
               var routePathResult = response.GenerateRouteTemplateTravelPathResult;
               var stopIndices = routePathResult.DestinationPointIndices.ToList();
               if(routeTemplate.OriginDepot != null)
               {
                  stopIndices.RemoveAt(0);
               }
               return new RoutePath(routeTemplate, routePathResult.Path.ToSpatial(), stopIndices);
            }
            return null;
         }
         catch(Exception ex)
         {
            ex.HandleServerException("RoutingService.GenerateRouteTemplateTravelPath", ProjectResources.RoutePathRetrievalError, _logger);
            return null;
         }
         finally
         {
            _pathRequestBlockingCollection.TryTake(out var @object, 100);
         }

      }


      public void DeleteRouteTemplatePathFileEventHandler(List<RouteTemplate> routes)
      {
         // Delete cache files in the background - not on UI thread since this is a little more time consuming and this is not an event that the UI needs
         ThreadHelper.RunInBackground(() =>
         {
            foreach(var routeTemplate in routes)
            {
               var cachedPathFileName = $"{PathCacheDirectory}{routeTemplate.EntityKey}";
               LocalBinaryPersistableObject.Delete<RoutePath>(_logger, cachedPathFileName);
            }
         });
      }

      public void DeleteRoutePathFileEventHandler(List<Route> routes)
      {
         // Only planned routes are written to disk, so nothing is deleted unless at least one
         // deleted route is planned. In that case every listed route's file is deleted.
         if(routes.Any(r => r.Phase == RoutePhase.Planned))
         {
            // Delete cache files in the background - not on UI thread since this is a little more time consuming and this is not an event that the UI needs
            ThreadHelper.RunInBackground(() =>
            {
               foreach(var route in routes)
               {
                  var cachedPathFileName = $"{PathCacheDirectory}R{route.EntityKey}";
                  LocalBinaryPersistableObject.Delete<RoutePath>(_logger, cachedPathFileName);
               }
            });
         }
      }

      /// <summary>
      /// Reads a packed delta sequence: a 32-wide count, then a 32-wide starting x and y. Each
      /// further coordinate has a 2-wide selector choosing x/y delta widths of 6/8, 14/16 or 30/32,
      /// and offsets advance by each field's width. A selector of 3 reads no delta and reuses the
      /// previous x and y values.
      /// </summary>
      public IEnumerable<Coordinate> DecodeCoordinateSequence(byte[] byteCharacters)
      {
         var result = new List<Coordinate>();

         // Retrieve the number of coordinates
         var offset = 0;
         var size = BitEncoder.Decode(byteCharacters, offset, 32);
         offset += 32;

         // Construct the initial starting Coordinate
         var x = BitEncoder.Decode(byteCharacters, offset, 32);
         offset += 32;
         var y = BitEncoder.Decode(byteCharacters, offset, 32);
         offset += 32;

         // The first coordinate is always added, so a count of 0 or 1 still returns one point.
         var previousCoordinate = new Coordinate(x, y);
         result.Add(previousCoordinate);

         // For all remaining coordinates (since first was the startCoordinate already constructed)
         for(var i = 1; i < size; i++)
         {
            var lat_len = BitEncoder.DecodeUnsigned(byteCharacters, offset, 2);    // Shift by 2
            offset += 2;

            if(lat_len == 0)
            {
               x = BitEncoder.Decode(byteCharacters, offset, 6);
               offset += 6;
               y = BitEncoder.Decode(byteCharacters, offset, 8);
               offset += 8;
            }
            else
            {
               if(lat_len == 1)
               {
                  // Selector 1 costs 2 + 14 + 16 = 32 of width per coordinate.
                  x = BitEncoder.Decode(byteCharacters, offset, 14);    // If is 1: 2 byte encoded
                  offset += 14;
                  y = BitEncoder.Decode(byteCharacters, offset, 16);
                  offset += 16;
               }
               else
               {
                  if(lat_len == 2)
                  {
                     x = BitEncoder.Decode(byteCharacters, offset, 30);    // If is 2: 4 byte encoded
                     offset += 30;
                     y = BitEncoder.Decode(byteCharacters, offset, 32);
                     offset += 32;
                  }
               }
            }
            // x is added to Latitude and y to Longitude, each relative to the previous coordinate.
            previousCoordinate = new Coordinate(previousCoordinate.Latitude + x, previousCoordinate.Longitude + y);
            result.Add(previousCoordinate);
         }

         return result;
      }

      #endregion

      #region IDispose

      /// <summary>
      /// Dispose
      /// </summary>
      public void Dispose()
      {
         // Removes the deletion handlers subscribed in the constructor.
         if(_eventAggregator != null)
         {
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(DeleteRouteTemplatePathFileEventHandler);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(DeleteRoutePathFileEventHandler);
         }
      }

      #endregion

      #endregion
   }
}
