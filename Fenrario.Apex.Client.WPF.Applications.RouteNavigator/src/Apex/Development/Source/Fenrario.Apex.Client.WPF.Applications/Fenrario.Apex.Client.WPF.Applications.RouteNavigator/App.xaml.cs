namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows;

    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Base.SystemExtensions;

    /// <summary>
    /// The Route Navigator application: runs the <see cref="Bootstrapper"/> at startup and tells the modules what it is.
    /// </summary>
    public partial class App : Application, IApplicationInfo
    {
        #region Protected Methods

        /// <summary>
        /// Runs the bootstrapper, which shows the shell and the login.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            // The base call raises the Startup event before the bootstrapper runs.
            base.OnStartup(e);

            new Bootstrapper().Run();
        }

        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// Starts the application anew and ends this instance.
        /// </summary>
        public static void Restart()
        {
            // The new instance is started before this one ends.
            Process.Start(Assembly.GetExecutingAssembly().Location);

            // Kill ends the process at once, so no exit events or finally blocks of this instance
            // run.
            Process.GetCurrentProcess().Kill();
        }

        #endregion Public Methods

        #region IApplicationInfo Members

        /// <summary>
        /// These values come from the executing assembly, which is this application's own.
        /// </summary>
        public string Title => Assembly.GetExecutingAssembly().Title();

        public string Version => Assembly.GetExecutingAssembly().Version();

        public string Copyright => Assembly.GetExecutingAssembly().Copyright();

        public string BuildType => Assembly.GetExecutingAssembly().BuildType();

        /// <summary>
        /// These URLs stay null until a module sets them.
        /// </summary>
        public string CultureInstallationUrl { get; set; }

        public string RoutingServiceUrl { get; set; }

        public string QueryServiceUrl { get; set; }

        public string MappingServiceUrl { get; set; }

        public string AdministrationServiceUrl { get; set; }

        public string LoginServiceUrl { get; set; }

        #endregion IApplicationInfo Members
    }
}
