using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Caches
{
    /// <summary>
    /// Cache of the latest opened IManifestView.
    /// </summary>
    public class ManifestViewCache: IManifestViewCache
    {
        private ICustomLogger _logger;

        /// <summary>
        /// Only the two properties below read this value; AddManifestViewToCache does not enforce
        /// it.
        /// </summary>
        private readonly int _allowedNumberOfManifest = 10;

        private List<ManifestViewInfo> _currentOpenedManifests = new List<ManifestViewInfo>();

        /// <summary>
        /// Constructor for cache
        /// </summary>
        /// <param name="logger">Logging used for transaction logging.</param>
        public ManifestViewCache(ICustomLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Indicates if it can open any more pinned manifest
        /// </summary>
        public bool CanAllowNewPinnedManifestViews
        {
            get
            {
                // get the manifest that are currently locked by users
                int numberOfManifestsLocked = _currentOpenedManifests.Count(info => info.ManifestView.IsLocked.HasValue && 
                                                                              info.ManifestView.IsLocked.Value);
                // With 10 allowed, this stays true up to 8 locked views (9 > 8) and turns false at
                // 9, so at least one slot is always left for an unlocked view.
                return (_allowedNumberOfManifest - 1) > numberOfManifestsLocked;
            }
        }

        /// <summary>
        /// Get number of allowed opened manifest allowed within workspace at a time.
        /// </summary>
        public int NumberOfAllowedManifestViews
        {
            get { return _allowedNumberOfManifest; }
        }

        /// <summary>
        /// Gets last accessed view which was created
        /// </summary>
        public BaseManifestView LastAccessedManifestView
        {
            get
            {
                if (_currentOpenedManifests.Count < 1)
                {
                    return null;
                }
                // Ascending order picks the unlocked view with the earliest LastAccessedTime. A
                // null IsLocked counts as unlocked, and locked views are never returned, so the
                // result is null when every cached view is locked.
                ManifestViewInfo unlockedInfo = _currentOpenedManifests.Where(info => info.ManifestView.IsLocked == null || !info.ManifestView.IsLocked.Value)
                                          .OrderBy(info => info.LastAccessedTime)
                                          .FirstOrDefault();
                return unlockedInfo == null ? null : unlockedInfo.ManifestView;
            }
        } 

        /// <summary>
        /// Add manifest view to cache
        /// </summary>
        /// <param name="manifestView">Manifest view</param>
        public void AddManifestViewToCache(BaseManifestView manifestView)
        {
            ManifestViewInfo manifestViewInfo = new ManifestViewInfo(manifestView);
            _currentOpenedManifests.Add(manifestViewInfo);
            this._logger.LogInfo(string.Format("Added manifest view {0}", manifestViewInfo));
        }

        /// <summary>
        /// Removes the given manifest view.
        /// </summary>
        /// <param name="manifestView">Manifest view to remove from cache</param>
        public void RemoveManifestViewFromCache(BaseManifestView manifestView)
        {
            // Add does not check for duplicates. If the same view is added twice, SingleOrDefault
            // throws InvalidOperationException here, and also in IsInCache and TryOpenNewView.
            ManifestViewInfo manifestViewInfo = _currentOpenedManifests.SingleOrDefault(info => info.ManifestView == manifestView);
            if (manifestViewInfo != null)
            {
                _currentOpenedManifests.Remove(manifestViewInfo);
                this._logger.LogInfo(string.Format("Removed manifest view {0}", manifestViewInfo));
            }
            else
            {
                this._logger.LogInfo(string.Format("Could not find manifest view for removal from ManifestViewCache."));
            }
        }

         /// <summary>
        /// Updates the last accessed time for manifest view
        /// </summary>
        /// <param name="manifestView">Manifest view</param>
        public void UpdateLastAccessedTimeForView(BaseManifestView manifestView)
        {
            // Single throws if the view is not cached, or is cached more than once, so callers
            // must add the view before updating it.
            _currentOpenedManifests.Single(info => info.ManifestView == manifestView).LastAccessedTime = DateTime.Now;
        }

        /// <summary>
        /// Check if the given manifest view is in cache.
        /// </summary>
        /// <param name="manifestView"></param>
        /// <returns></returns>
        public bool IsInCache(BaseManifestView manifestView)
        {
           return _currentOpenedManifests.SingleOrDefault(info => info.ManifestView == manifestView) != null;            
        }

        /// <summary>
        /// Adds a perspective manifest view to cache
        /// </summary>
        /// <param name="manifestView"></param>
        public void AddPrespectiveManifestViewToCache(BaseManifestView manifestView)
        {
            AddManifestViewToCache(manifestView);
        }

        /// <summary>
        /// Try to open new view with the given view type and back to the last accessed manifest_View
        /// </summary>
        /// <param name="viewType">Type of manifest view.</param>
        /// <param name="focussedItem">Focused item the reused view is initialized with.</param>
        /// <returns></returns>
        public bool TryOpenNewView(Type viewType, object focussedItem)
        {
            // IsSubclassOf is false for BaseManifestView itself, so only derived view types get
            // through.
            if (!viewType.IsSubclassOf(typeof(BaseManifestView)))
            {
                return false;
            }

            if (viewType == typeof(PlanningManifestView))
            {
                // The match is on the exact type, so subclasses of PlanningManifestView are not
                // found. An existing planning view is reused whatever its lock state or access
                // time, and more than one cached planning view makes this throw.
                var planningView = _currentOpenedManifests.SingleOrDefault(v => v.ManifestView.GetType() == typeof(PlanningManifestView));
                if (planningView != null)
                {
                    // Initialize and BringToFront are bound at runtime on the concrete type, so a
                    // view lacking them fails with a RuntimeBinderException rather than at compile
                    // time.
                    dynamic manifestView = planningView.ManifestView;
                    manifestView.Initialize(focussedItem);
                    manifestView.BringToFront(null);

                    return true;
                }
            }

            dynamic lastAccessedView = this.LastAccessedManifestView;

            // Reuse needs an exact type match, so a subclass of viewType is not reused.
            if (lastAccessedView != null && lastAccessedView.GetType() == viewType)
            {
                lastAccessedView.Initialize(focussedItem);
                lastAccessedView.BringToFront(null);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds view to the manifest cache.
        /// </summary>
        /// <param name="viewType">Type of view</param>
        /// <param name="regionView">RegionView to be added.</param>
        public void AddViewToCache(Type viewType, IRegionView regionView)
        {
            if (viewType.IsSubclassOf(typeof(BaseManifestView)))
            {
                // Only viewType is checked, so regionView must actually be a BaseManifestView.
                // Otherwise the cast yields null.
                AddManifestViewToCache(regionView as BaseManifestView);
            }
        }

        /// <summary>
        /// Checks if this the viewtype is a manifest view
        /// </summary>
        /// <param name="viewType">Type of view</param>
        /// <returns></returns>
        public bool IsTypeOfManifestView(string viewType)
        {
            // The name must resolve through Type.GetType, which needs an assembly-qualified name
            // unless the type is in the calling assembly or mscorlib. An unresolved name gives
            // null, and the next line then throws.
            Type type = Type.GetType(viewType);
            return type.IsSubclassOf(typeof(BaseManifestView));
        }

        /// <summary>
        /// Class used fo managing manifest cache
        /// </summary>
        public class ManifestViewInfo
        {
            public ManifestViewInfo(BaseManifestView manifestView)
            {
                ManifestView = manifestView;
                CachedTime = DateTime.Now;
                // Starting the access time at the cache time lets a never-accessed view sort by
                // when it was added.
                LastAccessedTime = CachedTime;
            }

            /// <summary>
            /// Gets the manifest view
            /// </summary>
            public BaseManifestView ManifestView { get; private set; }

            /// <summary>
            /// Gets the cached time
            /// </summary>
            public DateTime CachedTime { get; private set; }

            /// <summary>
            /// Gets or sets last accessed time
            /// </summary>
            public DateTime LastAccessedTime { get; set; }

            /// <summary>
            /// overriding toString for better logging
            /// </summary>
            /// <returns>string rep of manifest info object</returns>
            public override string ToString()
            {
                return string.Format("Manifest View Type: {0}, Cached Time: {1}, Last Accessed Time: {2}", 
                                    (ManifestView).GetType(), 
                                    CachedTime, 
                                    LastAccessedTime);
            }
        }
    }
}
