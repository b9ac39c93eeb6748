namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using System.Windows;

    using DevExpress.Xpf.Bars;
    using Microsoft.Practices.Prism.Events;

    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;

    /// <summary>
    /// The main window: the menus and toolbars, the peripheral and workspace regions and the application status.
    /// </summary>
    public partial class Shell : Window
    {
        #region Fields

        private readonly IEventAggregator _eventAggregator;
        private readonly IUnityContainer _container;

        #endregion Fields

        #region Constructors

        public Shell(IEventAggregator eventAggregator, IUnityContainer container)
        {
            _eventAggregator = eventAggregator;
            _container = container;

            InitializeComponent();

            Title = ApplicationInfoTool.ApplicationTitle + ApplicationInfoTool.BuildTypeDescription;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The bar manager that the application command manager fills with the menus and toolbars.
        /// </summary>
        public BarManager BarManager
        {
            get { return MainBarManager; }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Puts the window back where the user's shell settings left it and lets it be resized.
        /// </summary>
        public void RestoreSettings()
        {
            ShellSettings settings = _container.Resolve<CorePersistableSettings>().ShellSettings;

            // Stored bounds are applied only when both width and height are positive. Zero or
            // negative values keep the size from the XAML.
            if (settings.WindowWidth > 0 && settings.WindowHeight > 0)
            {
                Left = settings.WindowLeftPosition;
                Top = settings.WindowTopPosition;
                Width = settings.WindowWidth;
                Height = settings.WindowHeight;
            }

            // A null stored state opens the window maximized.
            WindowState = settings.WindowState ?? WindowState.Maximized;
        }

        /// <summary>
        /// Keeps where the window stands in the user's shell settings, then tells that they are saved.
        /// </summary>
        public void SaveSettings()
        {
            // A minimized window is not recorded, so the previous values stay and the next start
            // does not come back minimized.
            if (WindowState != WindowState.Minimized)
            {
                ShellSettings settings = _container.Resolve<CorePersistableSettings>().ShellSettings;
                settings.WindowState = WindowState;
                // RestoreBounds gives the normal-state bounds, so a maximized window still records
                // the size it returns to.
                settings.WindowLeftPosition = RestoreBounds.Left;
                settings.WindowTopPosition = RestoreBounds.Top;
                settings.WindowWidth = RestoreBounds.Width;
                settings.WindowHeight = RestoreBounds.Height;
            }

            // The event is published even when nothing was recorded because the window was
            // minimized.
            _eventAggregator.GetEvent<ShellSettingsSavedEvent>().Publish(null);
        }

        /// <summary>
        /// Removes the views of the user session that ended and its status.
        /// </summary>
        public void Cleanup()
        {
            RegionTool.RemoveAllViews();

            ApplicationStatus.Content = null;
        }

        #endregion Public Methods
    }
}
