using System;
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Login.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Login.Resources;
using Fenrario.Apex.Client.WPF.Modules.Login.Validation;
using Fenrario.Apex.Client.WPF.Modules.Login.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
    /// <summary>
    /// Responsible for validating and managing the proxy
    /// </summary>
    public class ProxyViewModel : BaseDialogViewModel, IProxyViewModel
    {
        #region member variables

        private readonly ProxyPreferences _proxyPreferences;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// Placeholder put in both password boxes when a saved password exists, so the decrypted
        /// password is never shown. The DisplayedPassword setter ignores this exact value.
        /// </summary>
        private static readonly string _mockPassword = "???????";

        #endregion member variables

        #region construtors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyViewModel"/> class.
        /// </summary>
        /// <param name="titleInfo">The proxy view model's title info.</param>
        /// <param name="clientConfigurationDataService">The client configuration data service.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="customLogger">custom logger instance</param>
        public ProxyViewModel(ITitleViewModel titleInfo, IClientConfigurationDataService clientConfigurationDataService, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base (titleInfo)
        {
            TitleInfo.Title = ProxyView.ProxyTitle;
            _proxyPreferences = new ProxyPreferences(clientConfigurationDataService);
            _userMessageService = userMessageService;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(this.GetType());

            // Runs after _customLogger is assigned, because loading logs the preferences.
            this.LoadPreferences();

            // Each time the command asks whether it can run, CanSaveProxyExecute also refreshes
            // ValidationError as a side effect.
            this.SaveCommand = new DelegateCommandEx<object>(this.SaveProxyExecute, this.CanSaveProxyExecute, _customLogger);
        }

        #endregion construtors

        #region properties

        /// <summary>
        /// Username
        /// </summary>
        public string UserID
        {
            get
            {
                return _userID;
            }

            set
            {
                if (_userID != value)
                {
                    _userID = value;
                    OnPropertyChanged("UserID");
                }
            }
        }
        private string _userID;

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }

            set
            {
                if (_password != value)
                {
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        private string _password;

        /// <summary>
        /// Password as displayed to the user, obscured for security purposes
        /// </summary>
        public string DisplayedPassword
        {
            get
            {
                return _displayedPassword;
            }

            set
            {
                if (_displayedPassword != value)
                {
                    _displayedPassword = value;
                    OnPropertyChanged("DisplayedPassword");

                    // Any text other than the placeholder replaces the real password. Setting the
                    // placeholder, as LoadPreferences does, leaves the decrypted Password
                    // untouched. A user typing exactly the placeholder is also ignored.
                    if (_displayedPassword != _mockPassword)
                    {
                        Password = _displayedPassword;
                    }
                }
            }
        }
        private string _displayedPassword;

        /// <summary>
        /// Verifies password to ensure it is as expected
        /// </summary>
        public string VerifiedDisplayedPassword
        {
            get
            {
                return _verifiedDisplayedPassword;
            }

            set
            {
                if (_verifiedDisplayedPassword != value)
                {
                    _verifiedDisplayedPassword = value;
                    OnPropertyChanged("VerifiedDisplayedPassword");
                }
            }
        }
        private string _verifiedDisplayedPassword;

        /// <summary>
        /// URL to site used to authenticate through a Proxy Server's firewall
        /// </summary>
        public string URL
        {
            get
            {
                return _url;
            }

            set
            {
                if (_url != value)
                {
                    _url = value;
                    OnPropertyChanged("URL");
                }
            }
        }
        private string _url;

        /// <summary>
        /// The port number.
        /// </summary>
        public int Port
        {
            get
            {
                return _port;
            }

            set
            {
                if (_port != value)
                {
                    _port = value;
                    OnPropertyChanged("Port");
                }
            }
        }
        private int _port;

        /// <summary>
        /// Gets or sets a value indicating whether the proxy is enabled
        /// </summary>
        /// <value>
        /// <c>true</c> if the proxy is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    // Turning the proxy on while default settings are off forces custom settings
                    // on. Turning it off leaves UseCustomProxySettings as it was.
                    if (_enabled && !_useDefaultSettings)
                    {
                        UseCustomProxySettings = true;
                    }
                    OnPropertyChanged("Enabled");
                }
            }
        }
        private bool _enabled;

        /// <summary>
        /// Gets or sets a value indicating whether [use default settings].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use default settings]; otherwise, <c>false</c>.
        /// </value>
        public bool UseDefaultSettings
        {
            get
            {
                return _useDefaultSettings;
            }

            set
            {
                if (_useDefaultSettings != value)
                {
                    _useDefaultSettings = value;
                    OnPropertyChanged("UseDefaultSettings");
                }
            }
        }
        private bool _useDefaultSettings;

        /// <summary>
        /// Flag indicating that user has chosen to use a custom (override) settings for Proxy connections
        /// </summary>
        public bool UseCustomProxySettings
        {
            get
            {
                return _useCustomProxySettings;
            }

            set
            {
                if (_useCustomProxySettings != value)
                {
                    _useCustomProxySettings = value;
                    OnPropertyChanged("UseCustomProxySettings");
                }
            }
        }
        private bool _useCustomProxySettings;

        /// <summary>
        /// Gets a value indicating whether [enabled and not using default settings].
        /// </summary>
        public bool EnabledAndNotUsingDefaultSettings
        {
            get
            {
                return Enabled && !UseDefaultSettings;
            }
        }

        /// <summary>
        /// Gets or sets the validation error.
        /// </summary>
        public string ValidationError
        {
            get
            {
                return _validationError;
            }
            set
            {
                if (_validationError != value)
                {
                    _validationError = value;
                    OnPropertyChanged("ValidationError");
                }
            }
        }
        private string _validationError;

        /// <summary>
        /// OK button command
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Proxy preferences that can be retrieved by outside classes.
        /// </summary>
        public ProxyPreferences ProxyPreferences
        {
            get
            {
                return _proxyPreferences;
            }
        }

        #endregion properties

        #region methods

        /// <summary>
        /// Saves changes to the proxy server and closes the window.
        /// </summary>
        /// <param name="o">command parameter</param>
        private void SaveProxyExecute(object o)
        {
            // Only when something changed are the web engine's proxy cleared and the engine
            // stopped. This happens before the new settings are written.
            if (base.HasUnsavedChanges)
            {
                _customLogger.LogInfo("Detected Change in Proxy Stopping Essential Object Engine");
                EO.WebEngine.Engine.Default.Options.Proxy = null;
                EO.WebEngine.Engine.Default.Stop(false);
            }

            // Must come before FireRequestClose, which reloads from preferences. Closing first
            // would discard the edits.
            this.SavePreferences();

            this.FireRequestClose(o);
        }

        /// <summary>
        /// Determines whether the save command should be enabled
        /// </summary>
        /// <param name="o">command parameter</param>
        /// <returns></returns>
        private bool CanSaveProxyExecute(object o)
        {
            bool isValid;
            // Only an enabled proxy is validated. A disabled proxy can always be saved, and any
            // old error text is cleared.
            if (Enabled)
            {
                ValidationResult result = Validate();
                ValidationError = result.IsValid ? "" : result.ErrorContent.ToString();
                isValid = result.IsValid;
            }
            else
            {
                ValidationError = "";
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// Event should be fired when the requested viewModel should be closed.
        /// </summary>
        /// <param name="o">command parameter</param>
        protected override void FireRequestClose(object o)
        {
            //resetting the values backs the UI up to last saved properties
            this.LoadPreferences();
            // The reload above runs for every close, so a cancelled dialog shows the saved values
            // the next time it opens.
            base.FireRequestClose(o);
        }

        /// <summary>
        /// Loads the preferences.
        /// </summary>
        private void LoadPreferences()
        {
            _proxyPreferences.Deserialize();
            _customLogger.LogInfo(_proxyPreferences.ToString());
            // The Enabled setter reads _useDefaultSettings, which at this point still holds the
            // previous value and may force UseCustomProxySettings to true.
            this.Enabled = _proxyPreferences.Enabled;
            this.UseDefaultSettings = _proxyPreferences.UseDefaultSettings;
            // Set after Enabled so the stored value overrides anything the Enabled setter forced.
            this.UseCustomProxySettings = _proxyPreferences.UseCustomProxySettings;
            this.URL = _proxyPreferences.URL;
            this.Port = _proxyPreferences.Port;
            this.UserID = _proxyPreferences.UserName;
            // Set directly rather than through DisplayedPassword, so the placeholder assigned
            // below cannot replace it.
            this.Password = DecryptPassword(_proxyPreferences.EncryptedPassword);

            //populate the (mock) password and verified password fields for the UI, ONLY if a password was
            //read fromt he preferences (i.e., it wasn't null or blank/empty)
            if (!string.IsNullOrEmpty(this.Password))
            {
                this.DisplayedPassword = _mockPassword;
                this.VerifiedDisplayedPassword = _mockPassword;
            }

        }

        /// <summary>
        /// Decrypts a UTF8 byte array for the password using the current user scope (decryptable only by the same user).
        /// </summary>
        /// <param name="encryptedPassword">The encrypted proxy password.</param>
        /// <returns>The decrypted password.</returns>
        private string DecryptPassword(byte[] encryptedPassword)
        {
            try
            {
                string password = string.Empty;
                // Null bytes mean no password was stored. The result is then an empty string,
                // never null.
                if (encryptedPassword != null)
                {
                    password = PasswordTool.Decrypt(encryptedPassword, DataProtectionScope.CurrentUser);
                }

                return password;
            }
            catch (CryptographicException ex)
            {
                // With CurrentUser scope, bytes protected under another Windows account cannot be
                // decrypted here. The user is notified and loading continues with an empty
                // password.
                _customLogger.LogError(string.Format("Failed to decrypt proxy password: {0}",Convert.ToBase64String(encryptedPassword)), false);
                _customLogger.LogError("Exception thrown when decrypting proxy password from preferences file", ex, false);
                _userMessageService.ShowMessage(ProjectResources.LoadProxyPreferencesError, null, null);
                return string.Empty;
            }
        }

        /// <summary>
        /// Saves the preferences.
        /// </summary>
        private void SavePreferences()
        {
            _proxyPreferences.Enabled = this.Enabled;
            _proxyPreferences.UseDefaultSettings = this.UseDefaultSettings;
            _proxyPreferences.UseCustomProxySettings = this.UseCustomProxySettings;
            // Uses the backing fields, which always hold the same values as the properties.
            _proxyPreferences.UserName = _userID;
            _proxyPreferences.URL = _url;
            _proxyPreferences.Port = _port;
            // An empty or null password is stored as null, which DecryptPassword reads back as an
            // empty string.
            _proxyPreferences.EncryptedPassword = EncryptPassword(this.Password);
            _customLogger.LogInfo(_proxyPreferences.ToString());
            _proxyPreferences.Serialize();
        }

        /// <summary>
        /// Encrypts the UTF8 password using the current user scope (decryptable only by the same user).
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns>An encrypted byte array</returns>
        private byte[] EncryptPassword(string password)
        {
            try
            {
                byte[] encryptedPassword = null;
                // Null and empty passwords both yield null, so no encryption call is made for
                // them.
                if (password != null && password.Length > 0)
                {
                    encryptedPassword = PasswordTool.Encrypt(password, DataProtectionScope.CurrentUser);
                }

                return encryptedPassword;
            }
            catch (CryptographicException ex)
            {
                _customLogger.LogError("Exception thrown when encrypting proxy password for preferences file", ex, false);
                _userMessageService.ShowMessage(ProjectResources.SaveProxyPreferencesError,null, null);
                // Null is stored on failure, so the saved password is cleared while the other
                // settings are still serialized.
                return null;
            }
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            // With default settings no field is needed. When the proxy is disabled, every field is
            // still checked if this is called directly; CanSaveProxyExecute only calls it when
            // Enabled.
            if (_enabled && _useDefaultSettings)
            {
                return new ValidationResult(true, null);
            }

            //validate URL
            ValidationResult result = ProxyValidation.UrlValidator.Validate(this.URL, CultureInfo.CurrentUICulture);
            // Fields are checked in screen order, and only the first failure is reported.
            if (!result.IsValid)
            {
                return result;
            }

            //validate port
            result = ProxyValidation.PortValidator.Validate(this.Port, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            //validate userID
            result = ProxyValidation.UserIDValidator.Validate(this.UserID, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            //validate displayed password
            result = ProxyValidation.PasswordValidator.Validate(this.DisplayedPassword, CultureInfo.CurrentUICulture);
            // Checks the displayed text, not Password. A loaded password shows as the 7-character
            // placeholder and passes the 100-character cap.
            if (!result.IsValid)
            {
                return result;
            }

            //validate verified password
            result = ProxyValidation.VerifiedPasswordValidator.Validate(this.VerifiedDisplayedPassword, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            //ensure passwords match
            if (!this.DisplayedPassword.Equals(this.VerifiedDisplayedPassword))
            {
                string errorText = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PasswordsDoNotMatchError;
                return new ValidationResult(false, errorText);
            }

            return new ValidationResult(true, null);
        }

        #endregion methods


    }
}
