/*
 * Shows WMS map tiles by wrapping a WmsLayerOverlay as the layer's tile overlay. The constructor
 * fixes the request parameters, timeout and proxy, then subscribes to each UriTile as the overlay
 * draws it, so every tile request and finished tile is reported to the parent control with its
 * extent, one-based zoom and cache id. The ServerUri and Identifier dependency properties push
 * their values into the overlay through change callbacks. ShowVendorCopyright is read only when
 * visibility changes, to turn the legend adornment back on.
 */
using System;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.WpfDesktopEdition;
using OverlayRenderPriority = Fenrario.Apex.Client.WPF.Mapping.Enums.OverlayRenderPriority;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    /// <summary>
    /// A mapping layer that is used to display Web Map Service (WMS) map resources within Apex.
    /// WMS overlays requests to map resources that are then downloaded and cached locally to
    /// optimize map rendering performance. WMS layers consist of one or more map tiles.
    /// </summary>
    public class WmsLayer : TileLayer
    {
        /// <summary>
        /// Default is null; each change rebuilds the overlay's server list through
        /// OnServerUriChanged.
        /// </summary>
        public static DependencyProperty ServerUriProperty =
            DependencyProperty.Register("ServerUri", typeof (Uri), typeof (WmsLayer),
                                        new PropertyMetadata(null, OnServerUriChanged));

        /// <summary>
        /// Default is null; each change is copied to the overlay's Name through
        /// OnIdentifierChanged.
        /// </summary>
        public static DependencyProperty IdentifierProperty =
            DependencyProperty.Register("Identifier", typeof (string), typeof (WmsLayer),
                                        new PropertyMetadata(null, OnIdentifierChanged));

        /// <summary>
        /// Has no change callback, so toggling it has no effect until the next visibility change.
        /// </summary>
        public static DependencyProperty ShowVendorCopyrightProperty =
            DependencyProperty.Register("ShowVendorCopyright", typeof (bool), typeof (WmsLayer),
                                        new PropertyMetadata(false));

        /// <summary>
        /// Identify the MapRequestEvent routed event.
        /// </summary>
        public static readonly RoutedEvent PreviewMapRequestEvent = EventManager.RegisterRoutedEvent(
            "PreviewMapRequest", RoutingStrategy.Direct, typeof (MapRequestEventHandler), typeof (WmsLayer));

        /// <summary>
        /// Initializes a new <see cref="WmsLayer"/> instance.
        /// </summary>
        public WmsLayer() :
            base(new WmsLayerOverlay())
        {
            WmsOverlay.DrawingExceptionMode = DrawingExceptionMode.DrawException;
            // Each tile request is allowed 20 seconds.
            WmsOverlay.TimeoutInSeconds = 20;
            WmsOverlay.RenderPriority = OverlayRenderPriority.Background;
            WmsOverlay.ImageFormat = TileImageFormat.Png;
            // These four parameters are set once and sent with every tile request the overlay
            // makes.
            WmsOverlay.Parameters["LAYERS"] = "MapPlugin";
            WmsOverlay.Parameters["STYLES"] = Identifier;
            WmsOverlay.Parameters["FORMAT"] = "IMAGE/PNG";
            WmsOverlay.Parameters["REQUESTID"] = "0";

            // Resolves ProxyPreferences through the service locator, so a registration must exist
            // before any WmsLayer is constructed.
            SetupProxy();

            // Runs for every tile the overlay draws; tiles that are not UriTile are ignored and
            // are never reported to the parent control.
            WmsOverlay.DrawingTile += (sender, eventArgs) =>
                {
                    var drawingTile = eventArgs.DrawingTile as UriTile;
                    if (drawingTile != null)
                    {
                        drawingTile.SendingWebRequest += OnSendingTileRequest;
                        drawingTile.Drawn += OnTileDrawn;
                    }
                };

            // Without this the overlay would be configured but never rendered by the layer.
            Overlays.Add(WmsOverlay);
        }

        #region WmsLayer overrides

        /// <summary>
        /// After the base handling, this only ever turns the legend on: when the layer becomes
        /// visible and the legend is hidden, it is shown and the adornment overlay refreshed.
        /// Hiding the layer never hides the legend.
        /// </summary>
        protected override void VisibilityChangedHandler()
        {
            base.VisibilityChangedHandler();

            if (!ShowVendorCopyright)
            {
                return;
            }

            // Takes the first legend adornment; if there is none, nothing is changed.
            AdornmentLayer legendAdornmentLayer =
                ParentControl.AdornmentOverlay.Layers.FirstOrDefault(l => l is LegendAdornmentLayer);

            if (legendAdornmentLayer != null && Visible && !legendAdornmentLayer.IsVisible)
            {
                legendAdornmentLayer.IsVisible = Visible;
                ParentControl.AdornmentOverlay.Refresh();
            }
        }
        #endregion

        #region WmsLayer properties

        /// <summary>
        /// Gets/sets the server <see cref="Uri"/> of the WMS provider.
        /// </summary>
        public Uri ServerUri
        {
            get { return (Uri) GetValue(ServerUriProperty); }
            set { SetValue(ServerUriProperty, value); }
        }

        /// <summary>
        /// Gets/sets the corresponding to the <see cref="TileOverlay.Name"/> property on the <see cref="TileLayer.TileOverlay"/> property.
        /// </summary>
        public string Identifier
        {
            get { return (string) GetValue(IdentifierProperty); }
            set { SetValue(IdentifierProperty, value); }
        }

        /// <summary>
        /// Gets/sets whether the layer should show the vendor's copyright legend on the map.
        /// </summary>
        public bool ShowVendorCopyright
        {
            get { return (bool) GetValue(ShowVendorCopyrightProperty); }
            set { SetValue(ShowVendorCopyrightProperty, value); }
        }
        #endregion

        #region WmsLayer event emitters

        /// <summary>
        /// Clearing before adding keeps at most one server URI in the overlay; setting ServerUri to
        /// null leaves the list empty.
        /// </summary>
        private static void OnServerUriChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            var wmsLayer = dependencyObject as WmsLayer;
            if (wmsLayer != null)
            {
                wmsLayer.WmsOverlay.ServerUris.Clear();
                if (wmsLayer.ServerUri != null)
                {
                    wmsLayer.WmsOverlay.ServerUris.Add(wmsLayer.ServerUri);
                }
            }
        }

        private static void OnIdentifierChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            var wmsLayer = dependencyObject as WmsLayer;
            if (wmsLayer != null)
            {
                wmsLayer.WmsOverlay.Name = wmsLayer.Identifier;
            }
        }

        /// <summary>
        /// Emitted just before a map tile is requested from the remote WMS server.
        /// <remarks>This event allows you to modify the map tile request before it is sent.</remarks>
        /// </summary>
        public event MapRequestEventHandler PreviewMapRequest
        {
            add { AddHandler(PreviewMapRequestEvent, value); }
            remove { RemoveHandler(PreviewMapRequestEvent, value); }
        }

        /// <summary>
        /// Passes the outgoing WebRequest to the parent control before it is sent, so the control
        /// can alter it. ZoomLevelIndex is zero-based and reported one-based, so index 0 becomes
        /// zoom 1. If the sender is not a UriTile, zoom stays 0, the extent is an empty
        /// RectangleShape and the cache id is empty.
        /// </summary>
        private void OnSendingTileRequest(object sender, SendingWebRequestEventArgs eventArgs)
        {
            int zoomLevel = 0;
            RectangleShape extent = new RectangleShape();
            string cacheId = string.Empty;

            if (sender is UriTile)
            {
                UriTile tile = sender as UriTile;
                extent = tile.TargetExtent;
                zoomLevel = tile.ZoomLevelIndex + 1;
                if (tile.TileCache != null)
                {
                    cacheId = tile.TileCache.CacheId;
                }
            }

            if (ParentControl != null)
            {
                // Skipped when the layer has no parent control, in which case the request goes out
                // unchanged.
                ParentControl.UpdateMapRequest(eventArgs.WebRequest, extent, zoomLevel, cacheId);
            }
        }

        /// <summary>
        /// Uses the same extent, zoom and cache-id extraction as OnSendingTileRequest, but reports
        /// completion instead of a pending request.
        /// </summary>
        private void OnTileDrawn(object sender, DrawnTileEventArgs e)
        {
            int zoomLevel = 0;
            RectangleShape extent = new RectangleShape();
            string cacheId = string.Empty;

            if (sender is UriTile)
            {
                UriTile tile = sender as UriTile;
                extent = tile.TargetExtent;
                zoomLevel = tile.ZoomLevelIndex + 1;
                if (tile.TileCache != null)
                {
                    cacheId = tile.TileCache.CacheId;
                }
            }

            if (ParentControl != null)
            {
                ParentControl.UpdateTileDrawn(extent, zoomLevel, cacheId);
            }
        }
        #endregion

        /// <summary>
        /// Leaves WebProxy unset when the proxy is disabled, the URL is null or the port is
        /// negative. The address is built as URL, colon, port. Both branches bypass the proxy for
        /// local addresses and pass an empty bypass list. When UseDefaultSettings is false, the
        /// stored password is decrypted with CurrentUser scope, so only the same Windows user who
        /// encrypted it can decrypt it.
        /// </summary>
        private void SetupProxy()
        {
            var proxyPreferences = ServiceLocator.Current.GetInstance<ProxyPreferences>();
            if (proxyPreferences.Enabled)
            {
                if (proxyPreferences.URL == null || proxyPreferences.Port < 0)
                {
                    return;
                }

                if (proxyPreferences.UseDefaultSettings)
                {
                    WmsOverlay.WebProxy = new WebProxy(string.Format("{0}:{1}", proxyPreferences.URL, proxyPreferences.Port), true, new string[] {});
                }
                else
                {
                    WmsOverlay.WebProxy = new WebProxy(string.Format("{0}:{1}", proxyPreferences.URL, proxyPreferences.Port),
                                                       true,
                                                       new string[] {},
                                                       new NetworkCredential(proxyPreferences.UserName,
                                                                             PasswordTool.Decrypt(
                                                                                 proxyPreferences.
                                                                                     EncryptedPassword,
                                                                                 DataProtectionScope.
                                                                                     CurrentUser)));
                }
            }
        }

        /// <summary>
        /// Returns null if TileOverlay is not a WmsLayerOverlay; the constructor passes one to the
        /// base class, so callers here assume it is non-null.
        /// </summary>
        private WmsLayerOverlay WmsOverlay
        {
            get
            {
                return TileOverlay as WmsLayerOverlay;
            }
        }

        /// <summary>
        /// Handles the <see cref="PreviewMapRequest"/> routed event.
        /// </summary>
        public delegate void MapRequestEventHandler(object sender, MapRequestEventArgs eventArgs);
    }
}
