// Stand-in for EO.Base of the EO.WebBrowser embedded browser: its runtime switch and proxy settings.
// Written from the client's calls.
namespace EO.Base
{
    public static class Runtime
    {
        /// <summary>Whether the browser engine runs in its own process; kept as set.</summary>
        public static bool EnableEOWP { get; set; }
    }

    public enum ProxyType
    {
        HTTP
    }

    /// <summary>The proxy the browser engine connects through.</summary>
    public class ProxyInfo
    {
        public static readonly ProxyInfo Direct = new ProxyInfo();

        private ProxyInfo()
        {
            Port = -1;
        }

        public ProxyInfo(ProxyType type, string hostName, int port)
            : this(type, hostName, port, null, null)
        {
        }

        public ProxyInfo(ProxyType type, string hostName, int port, string userName, string password)
        {
            Type = type;
            HostName = hostName;
            Port = port;
            UserName = userName;
            Password = password;
        }

        /// <summary>The proxy protocol; none for a direct connection.</summary>
        internal ProxyType? Type { get; private set; }

        internal string HostName { get; private set; }

        internal int Port { get; private set; }

        internal string UserName { get; private set; }

        internal string Password { get; private set; }
    }
}
