/*
 * Keeps local map tile caches in step with map edits on the server. Every 15 minutes a timer pass
 * asks the mapping service for areas edited since a timestamp saved in a TileRefreshConfig file in
 * the default tile cache directory. The pass then deletes cached tiles in those areas, or clears
 * every cache when the whole world is reported, publishes map refresh events on the UI thread, and
 * saves the new timestamp. Every 5 minutes a second timer clears the traffic cache.
 * StartAutoRefresh runs one changed-area pass at once and starts both timers; RefreshTiles runs a
 * forced pass in the background.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Apex.Client.WPF.Mapping.Models;
using Fenrario.Base.Persistence;
using System;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Tile refresh service.
    /// Provides functionality to:
    ///     1) Automatically refresh tile caches for changed map areas and traffic
    ///     2) Refresh all tile caches on demand
    /// </summary>
    public class MapTileRefreshService : IMapTileRefreshService
    {
        #region Private Members
        /// <summary>
        /// Upper bound on the arc edits requested per changed-area query, sent as
        /// MaxNumberOfArcEdits.
        /// </summary>
        private static readonly int _maxMapChangesToRetrieve = 300;
        /// <summary>
        /// The timestamp file lives directly in the tile cache directory; for example, C:\Tiles
        /// gives C:\Tiles\TileRefreshConfig.
        /// </summary>
        private static readonly string _configFileFormatString = "{0}\\TileRefreshConfig";
        private static readonly int _changedAreaRefreshInterval = 900000; // 15 Mins
        private static readonly int _trafficRefreshInterval = 300000; // 5 Mins

        private readonly SessionHeader _sessionHeader;
        private readonly IMappingService _mappingService;
        private readonly ICustomLogger _logger;
        /// <summary>
        /// Both timer handlers take this lock, so a changed-area pass and a traffic clear never run
        /// at the same time.
        /// </summary>
        private readonly object _lockObject = new object();
        private readonly string _tileCacheDirectory;        
        /// <summary>
        /// Copied to an array at construction, so later changes to the configuration's cache list
        /// are not seen.
        /// </summary>
        private readonly MapTileCache[] _tileCaches;
        private readonly MapTileCache _trafficTileCache;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on thread-pool threads. That is why the handlers
        /// publish through PublishOnUI instead of touching the UI directly.
        /// </summary>
        private readonly Timer _changedAreaRefreshTimer;
        private readonly Timer _trafficRefreshTimer;

        /// <summary>
        /// Read by the changed-area pass and sent as ForceEditsRefresh; it is set to true only
        /// around the pass started by RefreshTiles.
        /// </summary>
        private bool _forceRefresh;

        #endregion Private Members

        #region Constructors and Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MapTileRefreshService(IMappingService mappingService,
            UserSession userSession,
            MapRenderingConfiguration mapRenderingConfiguration,
            IEventAggregator eventAggregator,
            ICustomLogger logger)
        {
            // The session GUID is captured once, so every request from this service uses the
            // session given at construction.
            _sessionHeader = new SessionHeader
            {
                SessionGuid = userSession.Guid
            };
            _mappingService = mappingService;
            _eventAggregator = eventAggregator;

            _tileCacheDirectory = mapRenderingConfiguration.DefaultTileCache.CacheDirectory;
            _tileCaches = mapRenderingConfiguration.GetAllTileCaches(true).ToArray();
            _trafficTileCache = mapRenderingConfiguration.TrafficTileCache;
            _logger = logger;
            _logger.SetLoggerName(GetType());

            // The timers are created stopped, so nothing refreshes automatically until
            // StartAutoRefresh is called.
            _changedAreaRefreshTimer = new Timer(_changedAreaRefreshInterval);
            _changedAreaRefreshTimer.Elapsed += ChangedAreaRefreshTimerElapsed;

            _trafficRefreshTimer = new Timer(_trafficRefreshInterval);
            _trafficRefreshTimer.Elapsed += TrafficRefreshTimerElapsed;
        }
       
        #endregion Constructors and Destructor

        #region IMapTileRefreshService Implementation

        /// <summary>
        /// Refreshes all registered mapTileCaches and causes the map and all layers to rerender.
        /// </summary>
        public void RefreshTiles()
        {
            ThreadHelper.RunInBackground(() =>
            {
                // The forced pass runs the same changed-area handler on a background thread and
                // waits on the lock if a timer pass is already running.
                _forceRefresh = true;
                ChangedAreaRefreshTimerElapsed(this, new EventArgs());
                _forceRefresh = false;
            });
        }

        /// <summary>
        /// Begins the automatic tile cache refresh service.
        /// </summary>
        public void StartAutoRefresh()
        {
            // The first pass runs at once because the timer's first Elapsed event comes only after
            // a full 15-minute interval.
            ThreadHelper.RunInBackground(() => ChangedAreaRefreshTimerElapsed(this, new EventArgs()));
            _changedAreaRefreshTimer.Start();
            _trafficRefreshTimer.Start();
        }

        /// <summary>
        /// Ends the automatic tile cache refresh service.
        /// </summary>
        public void StopAutoRefresh()
        {
            // Stopping the timers does not interrupt a pass that is already running.
            _changedAreaRefreshTimer.Stop();
            _trafficRefreshTimer.Stop();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// With no saved timestamp, the pass stores the current UTC time and clears all caches
        /// without asking the server. Later passes then fetch only edits made after that point.
        /// </summary>
        private void ChangedAreaRefreshTimerElapsed(object sender, EventArgs e)
        {
            lock (_lockObject)
            {
                try
                {
                    // Null when the timestamp file does not exist yet.
                    DateTime? minDateTime = GetLastRefreshDateTime();

                    if (!minDateTime.HasValue)
                    {
                        //Retrieving tiles for the first time, don't retrieve changed areas.
                        SetLastRefreshDateTime(DateTime.UtcNow);

                        //We still may have stale caches so clear them
                        foreach (MapTileCache mapTileCache in _tileCaches)
                        {
                            mapTileCache.Clear();
                        }

                        return;
                    }
                    
                    // Null means the call failed or returned nothing. In that case, or when no
                    // areas come back, the saved timestamp stays unchanged, so the next pass
                    // queries from the same point again.
                    NetworkChangedAreas networkChangedAreas = RetrieveChangedAreas(minDateTime.Value, _forceRefresh);
                    if (networkChangedAreas == null || networkChangedAreas.ChangedAreas == null || networkChangedAreas.ChangedAreas.Length == 0)
                    {
                        return;
                    }
                    
                    // A single area equal to Viewport.World means the whole map changed, so every
                    // cache is cleared instead of deleting tiles area by area.
                    if (networkChangedAreas.ChangedAreas.Any(area => area.ToSpatial() == Base.Spatial.Viewport.World))
                    {
                        //The world got changed, so clear the tile caches.
                        foreach (MapTileCache mapTileCache in _tileCaches)
                        {
                            mapTileCache.Clear();
                        }
                    }
                    else
                    {
                        Base.Spatial.Viewport[] viewportsToDelete = networkChangedAreas.ChangedAreas
                            .Select(ca => ca.ToSpatial())
                            .ToArray();

                        //Delete Tiles around these viewports.
                        foreach (MapTileCache mapTileCache in _tileCaches)
                        {
                            // Each cache receives all changed viewports in a single DeleteTiles
                            // call.
                            mapTileCache.DeleteTiles(viewportsToDelete);
                        }
                    }

                    //Tell the map that it should refresh all of it's changed areas
                    _eventAggregator.GetEvent<MapChangedAreasRefreshPreviewEvent>().PublishOnUI(null);

                    // Tell the map to refresh
                    _eventAggregator.GetEvent<MapRefreshRequestEvent>().PublishOnUI(null);

                    // The timestamp advances to the last edit time reported by the server, not to
                    // the current time. When the server reports none, the next pass queries from
                    // the old timestamp again.
                    if (networkChangedAreas.LastChangedAreaEditTime.HasValue)
                    {
                        SetLastRefreshDateTime(networkChangedAreas.LastChangedAreaEditTime.Value);
                    }

                    // Tell the map we're done refreshing the changed areas.
                    ThreadHelper.RunOnUI(DispatcherPriority.Background, () => _eventAggregator.GetEvent<MapChangedAreasRefreshCompletedEvent>().PublishOnUI(null));
                }
                catch (Exception ex)
                {
                    _logger.LogError("Error during ChangedAreaRefresh background process.", ex);
                }
            }
        }

        /// <summary>
        /// Clears the entire traffic cache on every tick, under the same lock as the changed-area
        /// pass.
        /// </summary>
        private void TrafficRefreshTimerElapsed(object sender, EventArgs e)
        {
            lock (_lockObject)
            {
                try
                {
                    _trafficTileCache.Clear();                    
                }
                catch (Exception ex)
                {
                    _logger.LogError("Error during TrafficRefresh background process.", ex);
                }
            }
        }        

        #endregion Private Methods

        #region ServerCommunication

        /// <summary>
        /// Returns null when the call throws, when the response is null, or when its result is
        /// null; errors are logged and not rethrown.
        /// </summary>
        private NetworkChangedAreas RetrieveChangedAreas(DateTime dateTime, bool forceRefresh = false)
        {
            var options = new RetrieveMapChangedAreasOptions()
            {
                MaxNumberOfArcEdits = _maxMapChangesToRetrieve,
                ForceEditsRefresh = forceRefresh,
                PropertyOptions = NetworkArcPropertyOptions.VisualPropertyOptions,
                PropertyInclusionMode = PropertyInclusionMode.IncludeRoutingProperties
            };

            var request = new RetrieveMapChangedAreasRequest()
            {
                SessionHeader = _sessionHeader,
                regionContext = SingleRegionContext.Current,
                dateTime = dateTime,
                options = options,
                viewport = null
            };            

            RetrieveMapChangedAreasResponse response;
            try
            {
                using (_logger.CreateInfoScope("MappingService.RetrieveMapChangedAreas"))
                {
                    response = _mappingService.RetrieveMapChangedAreas(request);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Error during MapService.RetrieveChangedAreas.", ex);
                return null;
            }
            
            if (response == null || response.RetrieveMapChangedAreasResult == null)
            {
                return null;
            }

            return response.RetrieveMapChangedAreasResult.NetworkChangedAreas;

        }

        /// <summary>
        /// Because the timestamp lives in a file, it survives application restarts.
        /// </summary>
        private DateTime? GetLastRefreshDateTime()
        {
            string fileName = string.Format(_configFileFormatString, _tileCacheDirectory);
            if (File.Exists(fileName))
            {
                return SerializeHelper.FromBinaryFile<DateTime>(fileName);
            }
            return null;
        }

        /// <summary>
        /// The directory is created first, since the tile cache directory may not exist yet on the
        /// first run.
        /// </summary>
        private void SetLastRefreshDateTime(DateTime dateTime)
        {
            if (!Directory.Exists(_tileCacheDirectory))
            {
                Directory.CreateDirectory(_tileCacheDirectory);
            }
            SerializeHelper.ToBinaryFile(string.Format(_configFileFormatString, _tileCacheDirectory), dateTime);
        }       

        #endregion ServerCommunication
    }
}
