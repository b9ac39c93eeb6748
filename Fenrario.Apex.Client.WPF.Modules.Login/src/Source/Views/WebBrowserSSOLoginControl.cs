using System;
using EO.WebBrowser;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Browser control hosting the single sign on login page. The page hands the tokens of the signed in user
    /// to the client through its AuthenticationTokenFound extension function (token, refresh token).
    /// </summary>
    public class WebBrowserSSOLoginControl : WebBrowserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WebBrowserSSOLoginControl()
        {
            // The login page calls this JavaScript function with the token as the first argument
            // and an optional refresh token as the second.
            WebView.RegisterJSExtensionFunction("AuthenticationTokenFound", OnAuthenticationTokenFound);
            WebView.BeforeContextMenu += WebViewBeforeContextMenu;
        }

        /// <summary>
        /// Whether the page may show its context menu.
        /// </summary>
        public bool ContextMenuSupport { get; set; }

        /// <summary>
        /// This event will be fired when the login page hands over the authentication tokens.
        /// </summary>
        public event EventHandler<JwtTokenEventArgs> AuthenticationTokenFound;

        private void WebViewBeforeContextMenu(object sender, BeforeContextMenuEventArgs e)
        {
            // With the items cleared there is nothing left to show, so the page gets no context
            // menu unless ContextMenuSupport is true.
            if (!ContextMenuSupport)
            {
                e.Menu.Items.Clear();
            }
        }

        private void OnAuthenticationTokenFound(object sender, JSExtInvokeArgs e)
        {
            // A call with a single argument yields a null refresh token. The first argument is
            // always read, so a call must pass at least one.
            var refreshToken = e.Arguments.Length > 1 ? Convert.ToString(e.Arguments[1]) : null;
            AuthenticationTokenFound?.Invoke(this, new JwtTokenEventArgs(Convert.ToString(e.Arguments[0]), refreshToken));
        }
    }
}
