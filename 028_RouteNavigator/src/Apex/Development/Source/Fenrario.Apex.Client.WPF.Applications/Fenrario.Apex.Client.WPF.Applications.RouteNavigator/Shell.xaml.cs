namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using System.Windows;

    using DevExpress.Xpf.Bars;
    using Microsoft.Practices.Prism.Events;

    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;

    /// <summary>
    /// The main window: the menus and toolbars, the peripheral and workspace regions and the application status.
    /// </summary>
    public partial class Shell : Window
    {
        #region Fields

        private readonly IEventAggregator _eventAggregator;

        private WindowState _savedWindowState = WindowState.Maximized;
        private Rect _savedBounds = Rect.Empty;

        #endregion Fields

        #region Constructors

        public Shell(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;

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
        /// Puts the window back where the user left it and lets it be resized.
        /// </summary>
        public void RestoreSettings()
        {
            if (!_savedBounds.IsEmpty)
            {
                Left = _savedBounds.Left;
                Top = _savedBounds.Top;
                Width = _savedBounds.Width;
                Height = _savedBounds.Height;
            }

            WindowState = _savedWindowState;
        }

        /// <summary>
        /// Keeps where the window stands, then tells that the shell's settings are saved.
        /// </summary>
        public void SaveSettings()
        {
            if (WindowState != WindowState.Minimized)
            {
                _savedWindowState = WindowState;
                _savedBounds = RestoreBounds;
            }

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
