// Stand-in for EO.WebBrowser of the EO.WebBrowser embedded browser: the web view, its JavaScript bridge and events.
// Written from the client's calls. The view records the address it is sent to and raises LoadCompleted for it; it runs
// no pages or scripts. A page's JavaScript extension call (ExtInvoke) reaches the handler the client registered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace EO.WebBrowser
{
    public static class Runtime
    {
        private static readonly List<string> _licenseKeys = new List<string>();

        /// <summary>Keeps the licence key it is given; nothing in this stand-in is licensed by it.</summary>
        public static void AddLicense(string licenseKey)
        {
            _licenseKeys.Add(licenseKey);
        }
    }

    public delegate void JSExtInvokeHandler(object sender, JSExtInvokeArgs e);

    public class JSExtInvokeArgs : EventArgs
    {
        public JSExtInvokeArgs(string functionName, object[] arguments)
        {
            FunctionName = functionName;
            Arguments = arguments;
        }

        internal string FunctionName { get; private set; }

        public object[] Arguments { get; private set; }

        /// <summary>The value handed back to the page.</summary>
        public object ReturnValue { get; set; }
    }

    /// <summary>A JavaScript value: an object with named properties, or a plain value such as a string.</summary>
    public class JSObject
    {
        public static readonly JSObject Undefined = new JSObject(new Dictionary<string, object>());

        private readonly Dictionary<string, object> _properties;
        private readonly object _value;

        public JSObject(IDictionary<string, object> properties)
        {
            _properties = new Dictionary<string, object>(properties);
        }

        public JSObject(object value)
        {
            _properties = new Dictionary<string, object>();
            _value = value;
        }

        public object this[string propertyName]
        {
            get { return _properties.TryGetValue(propertyName, out var value) ? value : Undefined; }
        }

        public string[] GetPropertyNames()
        {
            return _properties.Keys.ToArray();
        }

        /// <summary>Calls a function of the page; this stand-in runs no scripts, so the result is undefined.</summary>
        public object InvokeFunction(string functionName, params object[] arguments)
        {
            return Undefined;
        }

        public override string ToString()
        {
            return _value != null ? Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture) : "[object Object]";
        }
    }

    public class JSException : Exception
    {
        public JSException(string message)
            : base(message)
        {
        }
    }

    /// <summary>A script to run in the page.</summary>
    public class ScriptTask
    {
        public ScriptTask(string javaScriptCode)
        {
            JavaScriptCode = javaScriptCode;
        }

        internal string JavaScriptCode { get; private set; }
    }

    public class LoadCompletedEventArgs : EventArgs
    {
        public LoadCompletedEventArgs(string url)
        {
            Url = url;
        }

        internal string Url { get; private set; }
    }

    public class NewWindowEventArgs : EventArgs
    {
        public NewWindowEventArgs(string targetUrl)
        {
            TargetUrl = targetUrl;
        }

        public string TargetUrl { get; private set; }

        public bool Accepted { get; set; } = true;
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        public string Message { get; set; }

        public string Source { get; set; }

        public int LineNumber { get; set; }
    }

    public class WebViewClosedEventArgs : EventArgs
    {
    }

    public class CertificateErrorEventArgs : EventArgs
    {
    }

    public class MenuItem
    {
        public MenuItem(string text, int commandId)
        {
            Text = text;
            CommandId = commandId;
        }

        internal string Text { get; private set; }

        public int CommandId { get; private set; }
    }

    public class Menu
    {
        public List<MenuItem> Items { get; } = new List<MenuItem>();
    }

    public class BeforeContextMenuEventArgs : EventArgs
    {
        public BeforeContextMenuEventArgs(Menu menu)
        {
            Menu = menu;
        }

        public Menu Menu { get; private set; }
    }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(int commandId)
        {
            CommandId = commandId;
        }

        public int CommandId { get; private set; }
    }

    /// <summary>The ids of context menu commands; each command name the client registers gets its own.</summary>
    public static class CommandIds
    {
        private const int _firstUserCommandId = 10000;
        private static readonly List<string> _userCommands = new List<string>();

        public static int RegisterUserCommand(string name)
        {
            lock (_userCommands)
            {
                if (!_userCommands.Contains(name))
                {
                    _userCommands.Add(name);
                }
                return _firstUserCommandId + _userCommands.IndexOf(name);
            }
        }
    }

    /// <summary>A browser view.</summary>
    public class WebView : IDisposable
    {
        private readonly Dictionary<string, JSExtInvokeHandler> _extensionFunctions = new Dictionary<string, JSExtInvokeHandler>();
        private string _url;

        public EO.WebEngine.Engine Engine
        {
            get { return EO.WebEngine.Engine.Default; }
        }

        /// <summary>The address the view was last sent to. Setting it raises LoadCompleted, after the caller's current work.</summary>
        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                var context = SynchronizationContext.Current;
                if (context != null)
                {
                    context.Post(_ => OnLoadCompleted(value), null);
                }
                else
                {
                    OnLoadCompleted(value);
                }
            }
        }

        public JSException LastJSException { get; private set; }

        public event EventHandler<LoadCompletedEventArgs> LoadCompleted;

        public event EventHandler<NewWindowEventArgs> NewWindow;

        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;

        public event EventHandler<WebViewClosedEventArgs> Closed;

        public event EventHandler<CertificateErrorEventArgs> CertificateError;

        public event EventHandler<BeforeContextMenuEventArgs> BeforeContextMenu;

        public event EventHandler<CommandEventArgs> Command;

        /// <summary>Sends the view to the address and returns once it has loaded.</summary>
        public bool LoadUrlAndWait(string url)
        {
            _url = url;
            OnLoadCompleted(url);
            return true;
        }

        public void RegisterJSExtensionFunction(string functionName, JSExtInvokeHandler handler)
        {
            _extensionFunctions[functionName] = handler;
        }

        /// <summary>A call of the page's script to a registered extension function: it reaches the handler registered
        /// under the name, and the handler's return value goes back to the page.</summary>
        public object ExtInvoke(string functionName, params object[] arguments)
        {
            if (!_extensionFunctions.TryGetValue(functionName, out var handler))
            {
                throw new JSException("No extension function named '" + functionName + "' is registered.");
            }
            var args = new JSExtInvokeArgs(functionName, arguments);
            handler(this, args);
            return args.ReturnValue;
        }

        /// <summary>Runs a script in the page; this stand-in runs no scripts, so the result is undefined.</summary>
        public object EvalScript(string javaScriptCode)
        {
            return JSObject.Undefined;
        }

        /// <summary>Queues a script to run in the page; this stand-in runs no scripts.</summary>
        public void QueueScriptTask(ScriptTask task)
        {
        }

        /// <summary>The window object of the page, once the view has been sent to an address.</summary>
        public JSObject GetDOMWindow()
        {
            return _url == null ? JSObject.Undefined : new JSObject(new Dictionary<string, object> { { "location", _url } });
        }

        public void Dispose()
        {
            Closed?.Invoke(this, new WebViewClosedEventArgs());
        }

        private void OnLoadCompleted(string url)
        {
            LoadCompleted?.Invoke(this, new LoadCompletedEventArgs(url));
        }
    }

    /// <summary>Runs web views off the user interface thread.</summary>
    public class ThreadRunner : IDisposable
    {
        public WebView CreateWebView()
        {
            return new WebView();
        }

        /// <summary>Runs the action on the runner and returns when it is done.</summary>
        public void Send(Action action)
        {
            action();
        }

        public void Dispose()
        {
        }
    }
}
