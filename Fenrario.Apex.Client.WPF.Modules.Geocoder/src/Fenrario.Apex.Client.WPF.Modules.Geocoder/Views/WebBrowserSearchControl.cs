/*
 * Web browser control that can replace the page context menu with a short navigation menu plus a
 * custom "Home" command. Setting ContextMenuSupport to true subscribes to the WebView's
 * context-menu and command events and registers that command's id. Setting it to false clears the
 * control's ContextMenu. Choosing Home navigates the WebView to a fixed address.
 */
using EO.WebBrowser;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    public class WebBrowserSearchControl : WebBrowserControl
    {
        private bool _contextMenuSupport;
        /// <summary>
        /// Holds -1 until SetupContextMenu registers the user command and stores the id it returns.
        /// </summary>
        private int _homeCommandId = -1;
        public WebBrowserSearchControl ()
            : base()
        {
            _contextMenuSupport = false;
        }

        public bool ContextMenuSupport
        {
            get
            {
                return _contextMenuSupport;
            }
            // Setting true calls SetupContextMenu, which adds the event handlers again on each
            // call. Setting false only clears ContextMenu and leaves those handlers attached.
            set
            {
                if (value)
                {
                    SetupContextMenu();
                }
                else
                {
                    ContextMenu = null;
                }

                _contextMenuSupport = value;
            }
        }
        public void SetupContextMenu()
        {
            WebView.BeforeContextMenu += WebViewBeforeContextMenu;
            WebView.Command += WebViewCommand;

            _homeCommandId = CommandIds.RegisterUserCommand("Home");
        }

        /// <summary>
        /// Drops the entries with command ids 132 and 131. If an entry with id 101 is present, the
        /// whole menu is rebuilt as Back (100), Forward (101) and the localized home caption using
        /// the registered id.
        /// </summary>
        private void WebViewBeforeContextMenu(object sender, BeforeContextMenuEventArgs e)
        {
            EO.WebBrowser.MenuItem mi = e.Menu.Items.FirstOrDefault((obj) => {return obj.CommandId == 132;});
            e.Menu.Items.Remove(mi);

            mi = e.Menu.Items.FirstOrDefault((obj) => { return obj.CommandId == 131; });
            e.Menu.Items.Remove(mi);

            mi = e.Menu.Items.FirstOrDefault((obj) => { return obj.CommandId == 101; });
            if(mi != null)
            {
                e.Menu.Items.Clear();
                e.Menu.Items.Add(new EO.WebBrowser.MenuItem("Back", 100));
                e.Menu.Items.Add(new EO.WebBrowser.MenuItem("Forward", 101));
                e.Menu.Items.Add(new EO.WebBrowser.MenuItem(Views.Resources.WebBrowserSearchControl.GoHomeCaption, _homeCommandId));
            }
        }

        /// <summary>
        /// Responds only to the registered home command id; every other command passes through
        /// untouched.
        /// </summary>
        private void WebViewCommand(object sender, CommandEventArgs e)
        {
            if(e.CommandId == _homeCommandId)
            {
                WebView wv = (WebView)sender;
                wv.Url = "http://www.google.com";
            }
        }
    }
}
