/*
 * Sets up a map tile layer that draws satellite imagery behind other overlays. The constructor
 * configures one satellite overlay, adds it to Overlays so the layer's visibility and opacity
 * handling reaches it, then applies proxy preferences from the service locator. Visibility changes
 * also show or hide the logo adornment in the parent control.
 */
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{
    /// <summary>
    /// Class SatelliteLayer.
    /// </summary>
    public class SatelliteLayer : TileLayer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteLayer"/> class.
        /// </summary>
        public SatelliteLayer() : base(new SatelliteOverlay())
        {
            SatelliteOverlay.RenderPriority = OverlayRenderPriority.Background;
            SatelliteOverlay.DrawingExceptionMode = DrawingExceptionMode.DrawException;
            SatelliteOverlay.TileBuffer = 1;
            Overlays.Add(SatelliteOverlay);

            SetupProxy();
        }

        /// <summary>
        /// This method is called when [visibility changed handler].
        /// </summary>
        protected override void VisibilityChangedHandler()
        {
            // Base first, so the overlays are updated before the logo is synced.
            base.VisibilityChangedHandler();

            // Before the layer has a parent control there is no adornment overlay to reach, so
            // only the overlays change.
            if (ParentControl == null)
                return;

            AdornmentLayer logoLayer =
                ParentControl.AdornmentOverlay.Layers.FirstOrDefault(l => l is LogoAdornmentLayer);
            // The inequality check skips the adornment refresh when the logo already matches.
            if (logoLayer != null && logoLayer.IsVisible != Visible)
            {
                logoLayer.IsVisible = Visible;
                ParentControl.AdornmentOverlay.Refresh();
            }
        }

        /// <summary>
        /// Gets the satellite overlay.
        /// </summary>
        /// <value>The satellite overlay.</value>
        private SatelliteOverlay SatelliteOverlay
        {
            // Returns null if TileOverlay is not a SatelliteOverlay.
            get { return TileOverlay as SatelliteOverlay; }
        }

        /// <summary>
        /// Applies the proxy.
        /// </summary>
        private void SetupProxy()
        {
            var proxyPreferences = ServiceLocator.Current.GetInstance<ProxyPreferences>();

            // Port 0 passes this check; only negative ports, a null URL or disabled preferences
            // leave the proxy unset.
            if (!proxyPreferences.Enabled || (proxyPreferences.URL == null) || (proxyPreferences.Port < 0))
                return;

            if (proxyPreferences.UseDefaultSettings)
            {
                // Address is "URL:Port"; true bypasses the proxy for local addresses, and no
                // credentials are given.
                SatelliteOverlay.Proxy = new WebProxy(string.Format("{0}:{1}", proxyPreferences.URL,
                    proxyPreferences.Port), true, new string[] { });

                return;
            }

            // The stored password is decrypted with CurrentUser scope before building the
            // credentials.
            SatelliteOverlay.Proxy = new WebProxy(
                string.Format("{0}:{1}", proxyPreferences.URL, proxyPreferences.Port), true,
                new string[] { }, new NetworkCredential(proxyPreferences.UserName,
                    PasswordTool.Decrypt(proxyPreferences.EncryptedPassword, DataProtectionScope.CurrentUser)));
        }
    }
}
