// Stand-in for EO.WebEngine of the EO.WebBrowser embedded browser: the engine, its options and cookies.
// Written from the client's calls. The engine keeps its state and options; it runs no pages.
namespace EO.WebEngine
{
    public enum EngineState
    {
        Unloaded,
        Running
    }

    public class EngineOptions
    {
        public EO.Base.ProxyInfo Proxy { get; set; }
    }

    /// <summary>The cookies of an engine; this stand-in loads no pages, so it holds none.</summary>
    public class CookieManager
    {
        public void DeleteCookies(string url, string name)
        {
        }
    }

    public class Engine
    {
        public static Engine Default { get; } = new Engine();

        public EngineOptions Options { get; } = new EngineOptions();

        public EngineState State { get; private set; }

        public CookieManager CookieManager { get; } = new CookieManager();

        public void Start()
        {
            State = EngineState.Running;
        }

        public void Stop(bool waitForExit)
        {
            State = EngineState.Unloaded;
        }
    }
}
