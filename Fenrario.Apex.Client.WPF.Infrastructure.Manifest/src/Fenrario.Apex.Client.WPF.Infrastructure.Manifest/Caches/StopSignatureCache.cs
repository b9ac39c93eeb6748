using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Caches
{
    /// <summary>
    /// Cache for stop signatures needed for reporting and printing.
    /// </summary>
    public class StopSignatureCache
    {
        private IQueryService _queryService;
        private ICustomLogger _logger;
        private SessionHeader _sessionHeader;
        /// <summary>
        /// Running total of the byte lengths of every cached signature. Each stop adds to it on
        /// refresh, and RemoveFromCache subtracts it again.
        /// </summary>
        private long _sizeInBytes;

        /// <summary>
        /// 200 * 1024 * 1024 = 209,715,200 bytes. The product still fits in an int before it widens
        /// to long.
        /// </summary>
        private const long MaxMemorySize = 200 * 1024 * 1024; // 200MBs

        /// <summary>
        /// Route key to stop key to encoded image bytes. Only stops with a signature get an entry.
        /// </summary>
        private Dictionary<long, Dictionary<long, byte[]>> _signatureCache =
            new Dictionary<long, Dictionary<long, byte[]>>();

        /// <summary>
        /// Route keys in the order they were cached, oldest first, for FIFO eviction. It must hold
        /// the same keys as _signatureCache.
        /// </summary>
        private Queue<long> _queue = new Queue<long>();

        /// <summary>
        /// StopSignatureCache constructor
        /// </summary>
        /// <param name="queryService">QueryService for communication with backend</param>
        /// <param name="userSession">signed in user's user session</param>
        /// <param name="logger">logging</param>
        public StopSignatureCache(IQueryService queryService,
                                  UserSession userSession,
                                  ICustomLogger logger)
        {
            _queryService = queryService;
            _logger = logger;

            _sessionHeader = new SessionHeader() { SessionGuid = userSession.Guid };
        }

        /// <summary>
        /// Get stop's signature
        /// </summary>
        /// <param name="stop">stop to retrieve the signature from</param>
        /// <returns>returns stop's signature if stop has one, null if it doesn't.</returns>
        public Bitmap RetrieveSignature(ServiceableStop stop)
        {
            // A stop without a signature never triggers a backend call.
            if (!stop.HasSignature)
            {
                return null;
            }

            Dictionary<long, byte[]> routeCache;
            if (_signatureCache.TryGetValue(stop.Route.EntityKey, out routeCache))
            {
                byte[] signature;
                if (routeCache.TryGetValue(stop.EntityKey, out signature))
                {
                    return GetBitmapFromByteArray(signature);
                }

                // The route is cached but this stop is not, so the whole route is fetched again.
                // The old entry must go first, because the Dictionary.Add in
                // RefreshRouteSignatures throws on a duplicate route key.
                RemoveSpecific(stop.Route.EntityKey);
                return RefreshRouteSignatures(stop);
            }

            return RefreshRouteSignatures(stop);
        }

        /// <summary>
        /// Make call to backend to retrieve all stops' signature within a route
        /// </summary>
        /// <param name="stop">stop within route to refresh cache</param>
        /// <returns>stop's signature from database</returns>
        private Bitmap RefreshRouteSignatures(ServiceableStop stop)
        {
            try
            {
                RetrieveRouteSignaturesRequest request =
                    new RetrieveRouteSignaturesRequest(_sessionHeader,
                                                       SingleRegionContext.Current, stop.Route.EntityKey);
                // The wait indicator stays up only for the backend call and is removed on dispose,
                // even when the call throws.
                using (new ApplicationWaitService())
                using (_logger.CreateDebugScope("IQueryService.RetrieveRouteSignatures"))
                {
                    RetrieveRouteSignaturesResponse response = _queryService.RetrieveRouteSignatures(request);
                    if (response != null)
                    {
                        Dictionary<long, byte[]> stopSignatures = new Dictionary<long, byte[]>();
                        foreach (ServiceableStop responseStop in response.RetrieveRouteSignaturesResult.Stops.OfType<ServiceableStop>())
                        {
                            if (responseStop.HasSignature)
                            {
                                stopSignatures.Add(responseStop.EntityKey, responseStop.Signature);
                                _sizeInBytes += responseStop.Signature.Length;
                            }
                        }

                        _signatureCache.Add(stop.Route.EntityKey, stopSignatures);
                        _queue.Enqueue(stop.Route.EntityKey);
                        
                        // Count > 1 always keeps the route just added, even if it alone exceeds
                        // the limit. With A at 150 MB cached and B at 80 MB added, 230 MB > 200
                        // MB, so A is evicted and 80 MB remain.
                        while (_sizeInBytes > MaxMemorySize && _signatureCache.Count > 1)
                        {
                            RemoveOldest();
                        }

                        // If the response holds no signature for this stop, the indexer throws and
                        // the catch below reports it. The method then returns null.
                        return GetBitmapFromByteArray(stopSignatures[stop.EntityKey]);
                    }

                    // A null response goes through the same error reporting as a failed call.
                    throw new Exception("IQueryService.RetrieveRouteSignatures Response is null");
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "QueryService.RetrieveRouteSignatures",
                                                  Controls.Resources.StopSignatureRenderer.SignatureRetrievalError,
                                                  _logger, true);
            }

            return null;
        }

        /// <summary>
        /// Removes a map cache for a route using a FIFO approach.
        /// </summary>
        private void RemoveOldest()
        {
            // The queue head is the route cached longest ago. Dequeue throws on an empty queue.
            long key = _queue.Dequeue();
            this.RemoveFromCache(key);
        }

        /// <summary>
        /// Removes Stop signatures for a specific route with the specified key.
        /// </summary>
        /// <param name="key">Route key to remove the signatures for.</param>
        private void RemoveSpecific(long key)
        {
            // Rebuilds the queue without this key and keeps the order of the other routes.
            _queue = new Queue<long>(_queue.Where(p => p != key));
            this.RemoveFromCache(key);
        }

        /// <summary>
        /// Removes Stop signatures for a specific route with the specified key and updates the size of the cache.
        /// </summary>
        /// <param name="key">Route key to remove stop signatures from.</param>
        private void RemoveFromCache(long key)
        {
            // The indexer throws KeyNotFoundException when the route is not cached, so callers
            // pass only cached keys.
            Dictionary<long, byte[]> signature = _signatureCache[key];

            foreach (byte[] bytes in signature.Values)
            {
                _sizeInBytes -= bytes.Length;
            }

            signature.Clear();
            _signatureCache.Remove(key);
        }

        /// <summary>
        /// Converts a byte array into a typed <c>Bitmap</c> instance.
        /// </summary>
        /// <param name="byteArray">The byte array to convert.</param>
        /// <returns>The constructed <c>Bitmap</c> instance.</returns>
        private static Bitmap GetBitmapFromByteArray(byte[] byteArray)
        {
            // GDI+ needs the stream to stay open while an image loaded from it lives. Copying into
            // a new Bitmap lets both the stream and the loaded image be disposed here. The caller
            // owns the returned Bitmap.
            Bitmap destination;
            using (MemoryStream stream = new MemoryStream(byteArray))
            using (Image image = Bitmap.FromStream(stream))
            {
                destination = new Bitmap(image);
            }
            return destination;
        }
    }
}
