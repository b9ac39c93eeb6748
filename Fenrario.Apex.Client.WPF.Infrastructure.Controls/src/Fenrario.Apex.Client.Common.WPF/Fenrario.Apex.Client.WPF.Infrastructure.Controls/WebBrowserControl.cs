/*
 * Hosts an EO web view and configures the shared engine's proxy from stored proxy preferences
 * before starting that engine. The constructor first loads the preferences into instance fields.
 * It writes an enabled proxy to Engine.Default only when none is set yet, so the first control
 * created decides the proxy for later ones, while disabled preferences always force a direct
 * connection. It then subscribes to the console, close, certificate-error and new-window events,
 * and starts the engine if it is unloaded.
 */
using System;
using System.Security.Cryptography;
using EO.Base;
using EO.WebBrowser;
using EO.WebEngine;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class WebBrowserControl : EO.Wpf.WebControl
    {
        private bool _proxyEnabled;
        private bool _useDefaultSettings;
        int _proxyPort;
        string _proxyUsername = string.Empty;
        string _proxyPassword = string.Empty;
        string _proxyUrl = string.Empty;

        public WebBrowserControl()
        {
            LoadProxyPreferences();
            
            // Enabled preferences without a parsed host, or with a negative port, fall through
            // both branches and leave the engine proxy as it is.
            if(_proxyEnabled && !(_proxyUrl.Equals(string.Empty)) && _proxyPort > -1 && Engine.Default.Options.Proxy == null)
            {
                // When default settings are requested, the engine proxy is not assigned here.
                if (_useDefaultSettings == false)
                {
                    ProxyInfo proxyInfoObject;
                    // Credentials are passed only when both the user name and the decrypted
                    // password are non-empty.
                    if (!(_proxyUsername.Equals(string.Empty)) && !(_proxyPassword.Equals(string.Empty)))
                    {
                        proxyInfoObject = new ProxyInfo(ProxyType.HTTP, _proxyUrl, _proxyPort, _proxyUsername, _proxyPassword);
                    }
                    else
                    {
                        proxyInfoObject = new ProxyInfo(ProxyType.HTTP, _proxyUrl, _proxyPort);
                    }

                    Engine.Default.Options.Proxy = proxyInfoObject;
                }               
            }
            else if(!_proxyEnabled) //We need make sure we are set to Direct Proxy is proxy is turned off but the engine was set. EO handles this all been set at startup.
            {
                Engine.Default.Options.Proxy = ProxyInfo.Direct;
            }

            WebView.ConsoleMessage += WebBrowserControlConsoleMessage;
            WebView.Closed +=WebBrowserControlClosed;
            WebView.CertificateError += WebBrowserCertificateError;
            WebView.NewWindow += WebBrowserNewWindow;

            // This runs after the proxy options above are written, and an engine that is already
            // running is not restarted.
            if (Engine.Default.State == EngineState.Unloaded)
            {
                Engine.Default.Start();
            }            
        }

        private void LoadProxyPreferences()
        {
            var proxyPreferences = ServiceLocator.Current.GetInstance<ProxyPreferences>();
            _proxyEnabled = proxyPreferences.Enabled;
            if (_proxyEnabled == true)
            {
                _proxyUrl = string.Empty; // We need to reset URL. Extra precaution
                _useDefaultSettings = proxyPreferences.UseDefaultSettings;
                if(!(proxyPreferences.URL == null) && proxyPreferences.Port > -1)
                {                          
                    var hostPart = proxyPreferences.URL.Contains("://") ? proxyPreferences.URL.Substring(proxyPreferences.URL.IndexOf("://", StringComparison.Ordinal) + 3) : proxyPreferences.URL;
                    var strings = hostPart.Split(new[] { ':', '/' }, StringSplitOptions.RemoveEmptyEntries);
                    _proxyUrl = strings.Length > 0 ? strings[0] : _proxyUrl;
                    _proxyPort = proxyPreferences.Port;
                }
                // The password is decrypted in the current user's data protection scope, so it
                // must have been encrypted under the same Windows user.
                if (!(proxyPreferences.UserName == null) && !(proxyPreferences.EncryptedPassword == null))
                {
                    _proxyUsername = proxyPreferences.UserName;
                    _proxyPassword = PasswordTool.Decrypt(proxyPreferences.EncryptedPassword, DataProtectionScope.CurrentUser);                    
                }
            }
        }

        /// <summary>
        /// Display messages coming from the browser. For debugging.
        /// </summary>
        private void WebBrowserControlConsoleMessage(object sender, ConsoleMessageEventArgs e)
        {
            Console.WriteLine("{0} - {1}:{2}", e.Message, e.Source, e.LineNumber);
        }   

        private void WebBrowserControlClosed(object sender, WebViewClosedEventArgs e)
        {
        }

        private void WebBrowserCertificateError(object sender, CertificateErrorEventArgs e)
        {
            // Certificate errors are not ignored; the request is not continued.
        }

        void WebBrowserNewWindow(object sender, NewWindowEventArgs e)
        {
            // Every request from the page to open a new window is rejected.
            e.Accepted = false;
        }
    }
}
