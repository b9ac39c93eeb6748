using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Spatial;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using System;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Persistence
{
    /// <summary>
    /// Cache of route template paths.  Only keeps one copy of the point path per path id.  Unam route template paths are kept in 
    /// a semi-permanent cache.  Routes are kept in a transient cache.
    /// </summary>
    public class RouteTemplatePathCache
    {
        #region Fields

        // Holds each route's path.  Multiple routes may use the same path (if transient copies of routes)
        private readonly ConcurrentDictionary<long, RoutePath> _routeTemplatePathCache = new ConcurrentDictionary<long, RoutePath>();

        // Holds each unique cached route template path.
        private readonly ConcurrentDictionary<long, RoutePath> _uniqueRouteTemplatePathCache = new ConcurrentDictionary<long, RoutePath>();
        #endregion

        #region Public Methods
        /// <summary>
        /// Fills in path with path obtained from cache.  If path is not found, returns false.
        /// </summary>
        /// <param name="routeTemplate">The route or route template to try to get an existing path for</param>
        /// <param name="path">The cached path</param>
        /// <returns>True if the route's path was found in the cache, false otherwise</returns>
        public bool TryGetPath(RouteTemplate routeTemplate, out RoutePath path)
        {
            // First see if the route template already has an entry in the cache.  If it does, we don't need to do anything.
            if (_routeTemplatePathCache.TryGetValue(routeTemplate.EntityKey, out path))
            {
                return true;
            }

            // Now see if the route has no path (PathId = -1)
            if (routeTemplate.PathId == -1)
            {
                // A PathId of -1 means there is no path. Such routes are never looked up by path
                // id, so they are found only through their own entity key entry.
                return false;
            }

            // Otherwise, see if there's already a path for this path ID. Among other things, this will exist for route templates that didn't have a path (PathId = -1)
            // that have been saved and given a (new) PathId
            RoutePath tempPath;
            // A hit lets the method build this route's entry from the cached PointPath and
            // StopIndices, so the path does not have to be deserialized again.
            if (_uniqueRouteTemplatePathCache.TryGetValue(routeTemplate.PathId, out tempPath))
            {
                // If there's already an entry for this path ID, we can create the new route path easily based on the 
                // version and id from the route template and the point path already cached.
                path = new RoutePath(routeTemplate, tempPath.PointPath, tempPath.StopIndices);
                // Stored by entity key, so the next lookup for this template returns at the first
                // check.
                _routeTemplatePathCache[routeTemplate.EntityKey] = path;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the cache with the provided route template and path.  If a route's travel path is changed, call this method
        /// with the new path and assign the output of this method to it's path polyline encoding
        /// 
        /// A route template (or route) is assigned a new path id every time we create a new path.  This is true even if the route
        /// only had stop directions changed - ie, the road path itself remained the same.  To avoid deserializing the path for every
        /// route experience layer object during reads with the same path, we use a two-tiered cache.  The first layer is keyed
        /// by the route template's entity key.  This allows for a route to have its travel path changed - that only changes the one
        /// entry.
        /// 
        /// However, getting some routes to update simply by reading them would make this cache useless if most routes have separate 
        /// path ids. So, say you read the route templates for a region and all have different path ids (a common occurence).
        /// We'd do the same number of path deserialiations as if we weren't caching paths.  To fix this on reads (not writes),
        /// we only really need one copy of each path per path id.  So, we keep a second layer cache that caches
        /// the path for each path id.
        /// 
        /// This way, 15k routes with 15k paths creates 15k route template path entries, and 15k path entries.  
        /// 15k routes with 500 distinct paths will create 15k route template path entries, but only 500 path id path entries.
        /// 
        /// For most hessian readings, this cuts about 100 seconds (for about 90s of dll work) - from around 220 seconds to around
        /// 110 seconds for 15k routes.  Without this, the path DLL calls will match the number of the routes on each call,
        /// while with this cache it will never exceed the number of unique route templates plus one for the route template that was just saved,
        /// since its new path id won't yet be in the PathCache,  Most routes will have different path ids from
        /// other routes when they are saved.  They will correspond with a route template with the same path.  So the overhead
        /// of adding a route template path (and returning the correct polyline encoding to the web service) only happens when the route template
        /// is requested/saved and not when the routes are then later requested from the web service.
        /// </summary>
        /// <param name="routeTemplate">The route template being updated</param>
        /// <param name="path">The new path being associated with the route.</param>
        /// <returns>A list of routes that can either be view rendered or have its polyline encoding sent to the client</returns>
        public List<RoutePath> UpdateFullPath(RouteTemplate routeTemplate, RoutePath path)
        {
            // Store all of the routes to be updated: the route template, and any other route templates that have the same path id and 
            // also may not have the new path.  Since the path has just been updated (by deserializing the hessian on the server), we need to update all other 
            // caches that contain this path id, since they hold a serialized version of the now out-of-date path
            List<RoutePath> routesToBeUpdated = new List<RoutePath>();

            // Both tiers are overwritten unconditionally. Later reads for this PathId therefore
            // get the new path even for templates not yet cached.
            _routeTemplatePathCache[routeTemplate.EntityKey] = path;
            routesToBeUpdated.Add(path);

            _uniqueRouteTemplatePathCache[routeTemplate.PathId] = path;

            // See if there are any route templates with the same path (old path) and update their entries
            // Previously, we kept two separate paths - one for stops and one without.  However, this takes about 75% longer
            // than generation a polyline encoding.  The difference is that encoding is about double the size of the hessian.
            List<RoutePath> routesWithSamePath = _routeTemplatePathCache.Values.Where(rp => rp.RouteEntityKey != routeTemplate.EntityKey && rp.PathId == routeTemplate.PathId).ToList();
            // Each sibling keeps its own entity key, version, PathId and template flag but takes
            // the new point paths and stop indices. For example, if A, B and C share PathId 7,
            // updating A returns three paths: A's new one followed by rebuilt entries for B and C.
            // The list is a snapshot, so entries written in this loop are not revisited.
            routesWithSamePath.ForEach(rp =>
            {
                // They have the new version and new path
                RoutePath updatedPath = new RoutePath(rp.RouteEntityKey, rp.Version, rp.PathId, rp.IsRouteTemplatePath,path.PointPath, path.PointPathWithoutDepots, path.StopIndices);
                _routeTemplatePathCache[rp.RouteEntityKey] = updatedPath;
                routesToBeUpdated.Add(updatedPath);
            });
            // The first element is always the path for routeTemplate itself.
            return routesToBeUpdated;
        }

        /// <summary>
        /// Unlike UpdateFullPath, this sets only this template's entry. It adds a per-path entry
        /// only when none exists, and leaves other templates with the same PathId untouched.
        /// </summary>
        public void UpdateXYPath(RouteTemplate routeTemplate, RoutePath path)
        {
            _routeTemplatePathCache[routeTemplate.EntityKey] = path;

            if (!_uniqueRouteTemplatePathCache.ContainsKey(routeTemplate.PathId))
            {
                _uniqueRouteTemplatePathCache[routeTemplate.PathId] = path;
            }


        }

        /// <summary>
        /// Only the entity-key tier is emptied. Per-path-id entries remain, so TryGetPath can still
        /// rebuild entries from them after a Clear.
        /// </summary>
        public void Clear()
        {
            _routeTemplatePathCache.Clear();
        }
        #endregion

    }
}
