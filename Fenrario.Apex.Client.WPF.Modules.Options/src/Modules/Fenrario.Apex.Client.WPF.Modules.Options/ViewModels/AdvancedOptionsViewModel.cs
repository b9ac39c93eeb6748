namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Mapping.Models;
    using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;
    using Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources;
    using System;
    using System.Linq;
    using Common.Core.Models;
    using WPF.Infrastructure.Services.Models;

    /// <summary>
    /// View model for the Advanced Options form of the Options module.
    /// </summary>
    public class AdvancedOptionsViewModel : EditableViewModel, IOptionsChildViewModel
    {
        #region Private Fields
        /// <summary>
        /// Unity container used for resolving classes.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Logger instance for logging to the file system.
        /// </summary>
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Map tile caches in the application
        /// </summary>
        private readonly MapTileCache[] _mapTileCaches;

        /// <summary>
        /// Service object for displaying message boxes
        /// </summary>
        private readonly IUserMessageService _userMessageService;
        #endregion

        #region Private members

        /// <summary>
        /// Display peferences
        /// </summary>
        private DisplayPreferences _displayPreferences = null;

        /// <summary>
        /// Browser peferences
        /// </summary>
        private BrowserPreferences _browserPreferences = null;

        /// <summary>
        /// Form state loaded by Populate and written back by Save.
        /// </summary>
        private bool _isAdvancedLoggingEnabled;
        private bool _disableWindowsAeroTheme;
        private bool _useEOWP;
        private bool _automaticallyComputeTollCosts;
        /// <summary>
        /// Set whenever the toll property actually changes value, including the assignment made in
        /// Populate; nothing in this class clears it, and Save sends settings to the server only
        /// while it is set.
        /// </summary>
        private bool _automaticallyComputeTollCostsChanged;
        private UserSettings _settings;
        #endregion

        #region Constructor
        /// <summary>
        /// Instantiates a new instance of <see cref="AdvancedOptionsViewModel"/>.
        /// </summary>
        /// <param name="container">Unity container used for resolving classes.</param>
        /// <param name="logger">Logger instance for logging to the file system.</param>
        public AdvancedOptionsViewModel(IUnityContainer container, ICustomLogger logger, MapRenderingConfiguration mapRenderingConfiguration, IUserMessageService userMessageService,
            IClientConfigurationDataService clientConfigurationDataService)
        {
            _container = container;
            // The tile caches are captured once, when the view model is constructed.
            _mapTileCaches = mapRenderingConfiguration.GetAllTileCaches().ToArray();
            _userMessageService = userMessageService;
            _logger = logger;
            // Both preference objects are read from configuration once, here; Populate copies
            // their in-memory values rather than reading configuration again.
            _displayPreferences = new DisplayPreferences(clientConfigurationDataService);
            _displayPreferences.Deserialize();
            _browserPreferences = new BrowserPreferences(clientConfigurationDataService);
            _browserPreferences.Deserialize();

            DeleteTileCacheCommand = new DelegateCommandEx(DeleteMapTileCacheExecute);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets whether or not advanced logging is enabled.
        /// </summary>
        public bool IsAdvancedLoggingEnabled
        {
            get { return _isAdvancedLoggingEnabled; }
            set
            {
                // PropertyChanged is raised only when the value really changes.
                if (_isAdvancedLoggingEnabled != value)
                {
                    _isAdvancedLoggingEnabled = value;
                    OnPropertyChanged("IsAdvancedLoggingEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not WindowsAero theme is disabled if applicable on the OS.
        /// </summary>
        public bool DisableWindowsAeroTheme
        {
            get { return _disableWindowsAeroTheme; }
            set
            {
                if (_disableWindowsAeroTheme != value)
                {
                    _disableWindowsAeroTheme = value;
                    OnPropertyChanged("DisableWindowsAeroTheme");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not EOWP is enabled.
        /// </summary>
        public bool UseEOWP
        {
            get { return _useEOWP; }
            set
            {
                if (_useEOWP != value)
                {
                    _useEOWP = value;
                    OnPropertyChanged("UseEOWP");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not the user wants toll costs to be computed automatically
        /// </summary>
        public bool AutomaticallyComputeTollCosts
        {
            get { return _automaticallyComputeTollCosts; }
            set
            {
                if (_automaticallyComputeTollCosts != value)
                {
                    _automaticallyComputeTollCosts = value;
                    _automaticallyComputeTollCostsChanged = true;
                    OnPropertyChanged("AutomaticallyComputeTollCosts");
                }
            }
        }
        #endregion

        #region Public Commands

        /// <summary>
        /// Gets whether or not the Windows Aero theme option is available
        /// </summary>
        public bool WindowsAeroThemeAvailable
        {
            // Read on every access, so the result follows the current theme rather than the theme
            // at construction.
            get { return AeroThemeTool.CurrentThemeIsAero; }
        }

        /// <summary>
        /// Delete tile cache Command.
        /// </summary>
        public System.Windows.Input.ICommand DeleteTileCacheCommand { get; private set; }

        /// <summary>
        /// Executed when Delete tile cache button is clicked.
        /// </summary>
        private void DeleteMapTileCacheExecute()
        {
            // With no tile caches the user is not asked anything.
            if (_mapTileCaches.Length > 0)
            {
                if (_userMessageService.AskQuestion(AdvancedOptionsEditView.DeleteTileCacheConfirmationQuestion, AdvancedOptionsEditView.DeleteTileCacheButtonCaption, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                {
                    // Every cache is cleared, and only after the user answers Yes.
                    foreach (var item in _mapTileCaches)
                        item.Clear();
                }
            }
        }

        /// <summary>
        /// Determines if the options change requires a logout / login
        /// </summary>
        public bool RequiresLogout
        {
            get;
            private set;
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Method used by the outer options view model to populate the view model when it is time
        /// to populate the options.
        /// </summary>
        public void Populate()
        {
            IsAdvancedLoggingEnabled = ApplicationPropertiesTool.IsAdvancedLoggingEnabled;
            DisableWindowsAeroTheme = _displayPreferences.DisableWindowsAeroTheme;
            UseEOWP = _browserPreferences.UseEOWP;
            // A user without settings gets a new object with toll computation off and the region's
            // measurement options. Otherwise this is the session user's own Settings instance, so
            // Save changes it in place.
            _settings = _container.Resolve<UserSession>().User.Settings ?? new UserSettings()
            {
                AutomaticallyComputeTollCosts = false,
                MeasurementOptions = SingleRegionContext.RegionMeasurementOptions
            };

            // A null stored value counts as false.
            AutomaticallyComputeTollCosts = _settings.AutomaticallyComputeTollCosts ?? false;

            // Loading goes through the property setters, so the form is marked unchanged
            // afterwards.
            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Method used by the outer options view model to save the view model when it is time
        /// to save the options.
        /// </summary>
        public void Save()
        {
            // Save advanced logging settings
            IRouteManipulationService navigator = _container.Resolve<IRouteManipulationService>();
            // The local flag is set before the route service is told about the new logging state.
            ApplicationPropertiesTool.IsAdvancedLoggingEnabled = IsAdvancedLoggingEnabled;
            navigator.EnableAdvancedLogging(new AdvancedLoggingOptions() { Enabled = IsAdvancedLoggingEnabled });

            // Save display settings
            _displayPreferences.DisableWindowsAeroTheme = DisableWindowsAeroTheme;
            // Written through the client configuration data service passed in at construction.
            _displayPreferences.Serialize();

            // Save browser settings
            _browserPreferences.UseEOWP = UseEOWP;
            _browserPreferences.Serialize();


            // Apply and save the Windows Aero theme preference
            if (AeroThemeTool.CurrentThemeIsAero)
            {
                // The theme is switched only when Aero is the current theme; the argument is true
                // when Aero should stay on.
                AeroThemeTool.ToggleWindowsAeroTheme(!DisableWindowsAeroTheme, _logger);
            }

            // The other settings above are always saved; the server is contacted only for a toll
            // setting change.
            if (_automaticallyComputeTollCostsChanged)
            {
                // The in-memory settings change here, before the call, so they keep the new value
                // even if the server update fails.
                _settings.AutomaticallyComputeTollCosts = _automaticallyComputeTollCosts;
                UserSession userSession = _container.Resolve<UserSession>();

                UpdateUserSettingsParameters parameters = new UpdateUserSettingsParameters()
                {
                    UserSettings = _settings
                };

                SessionHeader sessionHeader = new SessionHeader()
                {
                    SessionGuid = userSession.Guid
                };

                // A failed update is logged and shown to the user, not rethrown, so Save still
                // returns normally.
                try
                {
                    UpdateUserSettingsRequest request = new UpdateUserSettingsRequest(sessionHeader, parameters);
                    IRoutingService routingService = _container.Resolve<IRoutingService>();
                    routingService.UpdateUserSettings(request);
                }
                catch (Exception err)
                {
                    // The error message is formatted with the session's user name.
                    string userMessage = string.Format(Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources.OptionsView.QUAVITEC_ErrorMessage, userSession.Username);
                    _logger.LogError(err.ToString());
                    _userMessageService.ShowErrorMessage(userMessage);
                }
            }
        }
        #endregion
    }
}
