// Stand-in for EO.Wpf of the EO.WebBrowser embedded browser: the WPF control that hosts a web view.
// Written from the client's calls.
using System;
using System.Windows.Controls;

namespace EO.Wpf
{
    public class WebControl : Control, IDisposable
    {
        public WebControl()
        {
            WebView = new EO.WebBrowser.WebView();
        }

        public EO.WebBrowser.WebView WebView { get; private set; }

        public void Dispose()
        {
            WebView.Dispose();
        }
    }
}
