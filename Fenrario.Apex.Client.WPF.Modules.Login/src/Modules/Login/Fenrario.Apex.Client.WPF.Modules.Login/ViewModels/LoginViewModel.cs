/*
 * Runs the login dialog: it loads saved preferences and any single sign-on URL given on the
 * command line, exposes bound properties and commands, and performs the login on a background
 * thread. It supports password login, federated and GP2 single sign-on through an embedded browser
 * view that hands back a token, support-admin login into a chosen customer, and client or
 * language-pack upgrade prompts. ProcessLoginResult branches on the status in _loginResult; on
 * success HandleLogin registers the user session and query channel in the container and publishes
 * LoginSucceededEvent. The proxy must be applied before service calls, and the LoginService getter
 * registers the channel for the current ServerName before resolving it.
 */
#region Using Directives

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.Models;
using Fenrario.Apex.Client.WPF.Modules.Login.Events;
using Fenrario.Apex.Client.WPF.Modules.Login.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Login.Resources;
using Fenrario.Apex.Client.WPF.Modules.Login.Views;
using Fenrario.Base.MindTouch.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using EO.WebBrowser;
using PasswordResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;

#endregion //Using Directives

namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
    /// <summary>
    /// Binds to the login view. Command handlers run on the UI thread, while the service calls in
    /// LoginExecute and SupportCustomerExecute run through ThreadHelper.RunInBackground and send
    /// their UI updates back through RunOnUI or RunOnUIAndWait.
    /// </summary>
    public class LoginViewModel : BaseDialogViewModel
    {
        #region Private Constants

        /// <summary>
        /// Placeholder put into the password box when a saved password was loaded. The
        /// DisplayedPassword setter never copies this value into _password, so the real secret
        /// stays only in that field.
        /// </summary>
        private static readonly string _mockPassword = "???????";
        /// <summary>
        /// Path appended to the single sign-on server name by ShowSSOLogin to form the federated
        /// login page address.
        /// </summary>
        private const string _loginEndpoint = "/Account/Authenticate";
        private const string _loginGP2EndPoint = "/Account/AuthenticateGP2";
        /// <summary>
        /// Path appended to the configured or default web page host by PrivacyPolicynUrl.
        /// </summary>
        private const string _privacyPolicyEndpoint = "/privacy-policies";
        /// <summary>
        /// Sent as the referrer id in the default logout address and as the clientType query value
        /// in the GP2 login address.
        /// </summary>
        private const string ROUTENAV = "RN";

        #endregion //Private Constants

        #region Private Fields

        private DateTime _lastDiagnosticsUpdate;
        private double _loginPercentComplete;
        private bool _showIgnoreVersionMismatchButton;
        private readonly IUnityContainer _container;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _customLogger;
        private readonly IEventAggregator _eventAggregator;
        private readonly LoginPreferences _loginPreferences;
        /// <summary>
        /// Guards RegisterLoginService so service channels are registered only once per host. The
        /// ServerName setter clears it, so the next LoginService access registers channels again
        /// for the new server.
        /// </summary>
        private bool _loginServiceInitialized;
        private bool _rememberCredentials;
        private string _emailAddress;
        private string _serverName;
        private List<string> _favoriteServerNames;
        private string _loginStatusMessage;
        private string _loginErrorMessage;
        private bool _loginFailed;
        /// <summary>
        /// Backs IdpByEmailFailed. Setting it to true also moves LoginState to Failed.
        /// </summary>
        private bool _idpByEmailFailed;
        /// <summary>
        /// Backs LoginInvoked, which FireRequestClose reads to tell a closing after a successful
        /// login from any other closing.
        /// </summary>
        private bool _loginInvoked;
        private LoginState _loginState;
        private string _upgradeMessage;
        /// <summary>
        /// Result of the most recent login call. ProcessLoginResult and the Handle methods read it,
        /// and the next LoginExecute reads its status to decide which compatibility flags to send.
        /// </summary>
        private LoginResult _loginResult;
        private bool _debugAssertForMaps;
        private bool _isUpgrading;
        /// <summary>
        /// Application identity sent with every login. LoginExecute changes its compatibility flags
        /// in place and rebuilds it through GetClientAppInfo to clear them.
        /// </summary>
        private ClientApplicationInfo _appInfo;
        private List<Customer> _customers;
        private Customer _currentCustomer;
        private string _warningTitle;
        private string _warningMessage;
        /// <summary>
        /// Backing field for the lazily built CultureOptions. ResetCulture sets it to null so the
        /// next access rebuilds it from the current thread culture.
        /// </summary>
        private CultureOptions _cultureOptions;
        private bool _ignoreUpgrade;
        /// <summary>
        /// Stops the language-pack prompt from being shown twice during one login.
        /// HandleCultureUpdate sets it, and the end of HandleLogin clears it.
        /// </summary>
        private bool _languagePackDialogDisplayed;
        private string _versionInfo;
        private CustomerLicenseInfoService _licenseInfoService;
        /// <summary>
        /// Date the user last acknowledged the planning-term anniversary notice. It is persisted
        /// through SavePreferences and compared against the term start in
        /// HandlePlanningTermAnniversaryCheckEvent.
        /// </summary>
        private System.DateTime _acknowledgedPlanningAnniversaryDateTime;
        #endregion //Private Fields

        #region Constructor

        /// <summary>
        /// Order matters here. _loginPreferences must exist before LoadPreferences.
        /// ParseCommandLineArguments must run before LoadPreferences, because a command-line SSO
        /// URL makes LoadPreferences skip deserialization. LoginState is set after both, because
        /// PromptLoginState depends on IsSingleSignOnLoginEnabled.
        /// </summary>
        public LoginViewModel(
            IProxyViewModel proxyViewModel,
            IUnityContainer container, 
            IClientConfigurationDataService clientConfigurationDataService,
            IEventAggregator eventAggregator,
            ITitleViewModel titleInfo,
            IUserMessageService userMessageService,
            ICustomLogger customLogger,
            IProgressBarViewModel progressBarViewModel)
            : base(titleInfo)
        {
            TitleInfo.Title = ApplicationInfoTool.ApplicationTitle;

            _container = container;
            _eventAggregator = eventAggregator;
            _userMessageService = userMessageService;
            _customLogger = customLogger;
            // Tags the shared logger with this type's name so its entries can be told apart.
            _customLogger.SetLoggerName(this.GetType());

            UpgradeProgressBarViewModel = progressBarViewModel;
            // The progress range is 0 to 1, so the upgrade tool reports progress as a fraction;
            // 0.5 means half done.
            UpgradeProgressBarViewModel.ProgressMinimum = 0.0;
            UpgradeProgressBarViewModel.ProgressMaximum = 1.0;

            ProxyViewModel = proxyViewModel;
            
            // Holds the persisted email, server, encrypted password and GP2 token data. It is read
            // in LoadPreferences and written back by SavePreferences and ClearPreferences.
            _loginPreferences = new LoginPreferences(clientConfigurationDataService);

            _licenseInfoService = _container.Resolve<CustomerLicenseInfoService>();

            ParseCommandLineArguments();
            LoadPreferences();

            // Only LoginCommand takes a parameter, the ignoreUpgrade flag. A true value from the
            // view retries a login and accepts the version or culture mismatch reported by the
            // previous attempt.
            LoginCommand = new DelegateCommandEx<bool>(LoginExecute, CanLoginExecute, _customLogger);
            ProxySetupCommand = new DelegateCommandEx(ProxySetupExecute, CanProxySetupExecute, _customLogger);
            ChangePasswordCommand = new DelegateCommandEx(ChangePasswordExecute, CanChangePasswordExecute, _customLogger);
            ResetPasswordCommand = new DelegateCommandEx(ResetPasswordExecute, ResetPasswordCanExecute, _customLogger);
            CancelUpgradeCommand = new DelegateCommandEx(CancelUpgradeExecute, CancelUpgradeCanExecute, _customLogger);
            UpgradeCommand = new DelegateCommandEx(UpgradeExecute, UpgradeCanExecute, _customLogger);
            UpgradeCultureCommand = new DelegateCommandEx(UpgradeCultureExecute, UpgradeCanExecute, _customLogger);
            SupportCustomerCommand = new DelegateCommandEx(SupportCustomerExecute, SupportCustomerCanExcecute, _customLogger);
            // This command and the three below are created without a can-execute delegate.
            AcknowledgeVehicleLicenseViolationCommand = new DelegateCommandEx(AcknowledgeVehicleLicenseViolationExecute, _customLogger);
            ShowSSOLoginWindowCommand = new DelegateCommandEx(ShowSSOLogin, _customLogger);
            ShowSSOGP2LoginWindowCommand = new DelegateCommandEx(ShowSSOGP2Login, _customLogger);
            ShowPrivacyNoticeCommand = new DelegateCommandEx(ShowPrivacyNotice, _customLogger);

            // Starts on the single sign-on prompt when a command-line SSO URL was parsed,
            // otherwise on the password prompt.
            LoginState = PromptLoginState;

            _appInfo = GetClientAppInfo();
            // Initial layout flags for the email-first screen. ValidateEmail, LoginExecute and
            // ResetPasswordExecute change these three together to switch between layouts.
            IsNotSSO = false;
            EnableEmail = true;
            IsSSO = true;
            // Convert.ToBoolean on a missing setting (null) gives false. A value that is not a
            // boolean literal throws FormatException and stops construction.
            UseAdvancedLogin = Convert.ToBoolean(ConfigurationManager.AppSettings["UseAdvancedLogin"]);

            // Subscription with a method reference. OnDispose removes it with the same reference.
            _eventAggregator.GetEvent<CustomerPlanningTermAnniversaryCheckEvent>().Subscribe(HandlePlanningTermAnniversaryCheckEvent);
        }

        /// <summary>
        ///     Attempt to log the user in with re-instatement of a previously persisted login state.
        ///     This is currently supported for Single Sign On GP2 login
        /// </summary>
        public void LoadPersistedGP2Settings()
        {
            // Reuses a saved GP2 token only if it was renewed less than 58 minutes ago. Any
            // failure, including decryption, is logged and swallowed so startup falls back to the
            // normal prompt.
            try
            {
                if (_loginPreferences.GP2TokenRenewalDateTime != null)
                {
                    // Elapsed time since the stored renewal. For example, a renewal at 10:00 and a
                    // start at 10:30 gives 30 minutes, which is under 58, so the token is reused;
                    // a start at 11:05 gives 65 minutes and nothing is restored.
                    var timeLoadingApplication = DateTime.Now - _loginPreferences.GP2TokenRenewalDateTime;
                    var maxDurationBeforeTokenRenewal = TimeSpan.FromMinutes(58);
                    if (timeLoadingApplication < maxDurationBeforeTokenRenewal)
                    {
                        // Decrypted with the current Windows user's DPAPI scope, so only the same
                        // user account can read the stored token.
                        var token = PasswordTool.Decrypt(_loginPreferences.EncryptedGP2Token, DataProtectionScope.CurrentUser);
                        if (token != null)
                        {
                            SingleSignOnToken = token;
                            IsSingleSignOnLoginEnabled = true;
                            IsGP2 = true;
                            UseAdvancedLogin = false;
                            // Starts the login straight away with the restored token. The refresh
                            // token and renewal time below are assigned only after this call
                            // returns.
                            LoginExecute(false);
                        }

                        var refreshToken = PasswordTool.Decrypt(_loginPreferences.EncryptedRefreshGP2Token, DataProtectionScope.CurrentUser);
                        if (refreshToken != null)
                        {
                            RefreshSingleSignOnToken = refreshToken;
                        }

                        // Carries the original renewal time forward so a later SavePreferences
                        // writes the same value back.
                        GP2TokenRenewalDateTime = _loginPreferences.GP2TokenRenewalDateTime;
                    }
                }
            }
            catch
            {
                _customLogger.LogError("Failed to re-instate saved login state");
            }
        }

        /// <summary>
        /// Writes the DNS host name and the Windows account to the log. A failed lookup produces
        /// only a warning.
        /// </summary>
        public void LogClientContext()
        {
            try
            {
                var machineName = Dns.GetHostEntry(Environment.MachineName);
                var machineUser = WindowsIdentity.GetCurrent().Name;

                _customLogger.LogInfo($"Machine Name: {machineName.HostName}");
                _customLogger.LogInfo($"Current Machine User: {machineUser}");
            }
            catch(Exception ex)
            {
                _customLogger.LogWarning("Unable to obtain machine name or machine logged in user.", ex);
            }
        }

        /// <summary>
        /// Copies the bound values into the preferences object, encrypts the password, optionally
        /// stores the GP2 tokens, and writes the file. It may also start the token renewal timer.
        /// </summary>
        public void SavePreferences()
        {
            _loginPreferences.EmailAddress = EmailAddress;
            _loginPreferences.Remember = RememberCredentials;
            _loginPreferences.ServerName = ServerName;
            _loginPreferences.LastDiagnosticsUpdate = LastDiagnosticsUpdate;
            _loginPreferences.AcknowledgedPlanningAnniversaryDateTime = AcknowledgedPlanningAnniversaryDateTime;
            // Adds the current server to the favorites list once, so repeated saves do not create
            // duplicates.
            if (!_loginPreferences.FavoriteServerNames.Contains(ServerName))
            {
                _loginPreferences.FavoriteServerNames.Add(ServerName);
            }

            // When _password is null or empty, Encrypt returns null and the saved password is
            // cleared.
            _loginPreferences.EncryptedPassword = EncryptPassword(_password);

            // Tokens are written only when the user's permission allows it. Otherwise the token
            // fields already in the preferences object are left as they were.
            var saveSingleSignOn = UserPermissions.PersistGP2Token;
            if (saveSingleSignOn)
            {
                _loginPreferences.EncryptedGP2Token = EncryptGP2Token(SingleSignOnToken);
                _loginPreferences.EncryptedRefreshGP2Token = EncryptGP2Token(RefreshSingleSignOnToken);
                _loginPreferences.GP2TokenRenewalDateTime = GP2TokenRenewalDateTime;
            }

            _customLogger.LogInfo(_loginPreferences.ToString());
            _loginPreferences.Serialize();

            // Starts the renewal timer only for GP2 logins with token persistence, and only if the
            // renewer is not yet initialized, so repeated saves do not start it again. The
            // preferences are serialized first, so the renewer receives an object that is already
            // saved.
            var startRenewalTimer = !SingleSignOnTokenRenewer.IsInitialized && IsGP2 && saveSingleSignOn;
            if (startRenewalTimer)
            {
                SingleSignOnTokenRenewer.Instance.LoginPreferences = _loginPreferences;
                SingleSignOnTokenRenewer.StartRenewal();
            }
        }

        #endregion //Constructor

        #region Public Properties
        /// <summary>
        /// Selects the prompt state the view returns to, based on whether single sign-on was turned
        /// on.
        /// </summary>
        public LoginState PromptLoginState
        {
            get
            {
                return IsSingleSignOnLoginEnabled ? LoginState.PromptSingleSignOnLogin : LoginState.PromptLogin;
            }
        }
        /// <summary>
        /// Turned on by a command-line SSO URL and by ShowSSOLogin and ShowSSOGP2Login. Turned off
        /// by ValidateEmail and the password-reset paths. When true, LoginExecute sends the token
        /// instead of the password.
        /// </summary>
        public bool IsSingleSignOnLoginEnabled
        {
            get;
            private set;
        }

        /// <summary>
        /// Chooses between the GP2 and the federated token login, and selects the logout address in
        /// LogoutSingleSignOn.
        /// </summary>
        public bool IsGP2
        {
            get;
            private set;
        }

        public IProgressBarViewModel UpgradeProgressBarViewModel
        {
            get;
            set;
        }

        public LoginState LoginState
        {
            get
            {
                return _loginState;
            }
            set
            {
                _loginState = value;
                this.OnPropertyChanged("LoginState");
            }
        }

        public string EmailAddress
        {
            get
            {
                return _emailAddress;
            }
            set
            {
                _emailAddress = value;
                this.OnPropertyChanged("EmailAddress");
            }
        }

        private string _displayedPassword;
        /// <summary>
        /// What the password box shows. It holds either the user's typing or the placeholder for a
        /// saved password.
        /// </summary>
        public string DisplayedPassword
        {
            get
            {
                return _displayedPassword;
            }
            set
            {
                // Ignores unchanged values so that re-binding the same text raises no
                // notification.
                if (_displayedPassword != value)
                {
                    _displayedPassword = value;
                    this.OnPropertyChanged("DisplayedPassword");
                    // Only typed values reach _password. Setting the placeholder leaves the saved
                    // secret untouched; typing "abc" makes _password "abc".
                    if (_displayedPassword != _mockPassword)
                    {
                        _password = _displayedPassword;
                    }
                }
            }
        }

        public bool RememberCredentials
        {
            get
            {
                return _rememberCredentials;
            }

            set
            {
                _rememberCredentials = value;
                this.OnPropertyChanged("RememberCredentials");
            }
        }

        public bool DebugAssertForMaps
        {
            get
            {
                return _debugAssertForMaps;
            }

            set
            {
                _debugAssertForMaps = value;
                this.OnPropertyChanged("DebugAssertForMaps");
            }
        }

        /// <summary>
        /// The login service address is built from this host name.
        /// </summary>
        public string ServerName
        {
            get
            {
                return _serverName;
            }

            set
            {
                // Strips every space, so "my server" is stored as "myserver". A null value throws
                // here, because Replace is called on it.
                _serverName = value.Replace(" ", string.Empty);
                // Forces RegisterLoginService to register its channels again against the new host
                // on the next LoginService access.
                _loginServiceInitialized = false;
                this.OnPropertyChanged("ServerName");
            }
        }

        public List<string> FavoriteServerNames
        {
            get
            {
                return _favoriteServerNames;
            }
            set
            {
                _favoriteServerNames = value;
                this.OnPropertyChanged("FavoriteServerNames");
            }
        }

        /// <summary>
        /// Set when a login starts. FireRequestClose resets it after a successful close.
        /// </summary>
        public bool LoginInvoked
        {
            get { return _loginInvoked; }
            set
            {
                if (value != _loginInvoked)
                {
                    _loginInvoked = value;
                    this.OnPropertyChanged("LoginInvoked");
                }
            }
        }

        public string LoginStatusMessage
        {
            get { return _loginStatusMessage; }
            set
            {
               if (value != _loginStatusMessage)
               {
                    _loginStatusMessage = value;
                    this.OnPropertyChanged("LoginStatusMessage");
               }
            }
        }

        public string LoginErrorMessage
        {
            get { return _loginErrorMessage; }
            set
            {
                if (value != _loginErrorMessage)
                {
                    _loginErrorMessage = value;
                    this.OnPropertyChanged("LoginErrorMessage");
                }
            }
        }

        public List<Customer> Customers
        {
            get
            {
                return _customers;
            }
            set
            {
                _customers = value;
                this.OnPropertyChanged("Customers");
            }
        }
        
        public Customer CurrentCustomer
        {
            get
            {
                return _currentCustomer;
            }
            set
            {
                _currentCustomer = value;
                this.OnPropertyChanged("CurrentCustomer");
            }
        }

        public string VersionMessage
        {
            get
            {
                return _versionInfo;
            }
            set
            {
                _versionInfo = value;
                this.OnPropertyChanged("VersionMessage");
            }
        }
        
        public string UpgradeMessage
        {
            get
            {
                return _upgradeMessage;
            }
            set
            {
                _upgradeMessage = value;
                this.OnPropertyChanged("UpgradeMessage");
            }
        }

        public string WarningTitle
        {
            get
            {
                return _warningTitle;
            }
            set
            {
                _warningTitle = value;
                this.OnPropertyChanged("WarningTitle");
            }
        }

        public string WarningMessage
        {
            get
            {
                return _warningMessage;
            }
            set
            {
                _warningMessage = value;
                this.OnPropertyChanged("WarningMessage");
            }
        }

        /// <summary>
        /// Setting true also moves LoginState to Failed. Setting false leaves LoginState unchanged,
        /// so callers set the next state themselves.
        /// </summary>
        public bool LoginFailed
        {
            get { return _loginFailed; }
            set
            {
                if (value != _loginFailed)
                {
                    if (value)
                    {
                        LoginState = LoginState.Failed;
                    }

                    _loginFailed = value;
                    this.OnPropertyChanged("LoginFailed");
                }
            }
        }

        /// <summary>
        /// Same rule as LoginFailed: a true value forces the Failed state.
        /// </summary>
        public bool IdpByEmailFailed
        {
            get { return _idpByEmailFailed; }
            set
            {
                if (value != _idpByEmailFailed)
                {
                    if (value)
                    {
                        LoginState = LoginState.Failed;
                    }

                    _idpByEmailFailed = value;
                    this.OnPropertyChanged("IdpByEmailFailed");
                }
            }
        }

        public DateTime LastDiagnosticsUpdate
        {
            get { return _lastDiagnosticsUpdate; }
            set
            {
                if (value != _lastDiagnosticsUpdate)
                {
                    _lastDiagnosticsUpdate = value;
                    this.OnPropertyChanged("LastDiagnosticsUpdate");
                }
            }
        }

        public DateTime AcknowledgedPlanningAnniversaryDateTime
        {
            get { return _acknowledgedPlanningAnniversaryDateTime; }
            set
            {
                if (value != _acknowledgedPlanningAnniversaryDateTime)
                {
                    _acknowledgedPlanningAnniversaryDateTime = value;
                    this.OnPropertyChanged("AcknowledgedPlanningAnniversaryDateTime");
                }
            }
        }
        /// <summary>
        /// Progress shown during login. ProcessLoginResult sets it to 40 before HandleLogin and to
        /// 80 after it.
        /// </summary>
        public double LoginPercentComplete
        {
            get { return _loginPercentComplete; }
            set
            {
                if (value != _loginPercentComplete)
                {
                    _loginPercentComplete = value;
                    this.OnPropertyChanged("LoginPercentComplete");
                }
            }
        }

        /// <summary>
        /// Besides controlling visibility, LoginExecute reads this as the gate for accepting a
        /// client or culture version mismatch on retry.
        /// </summary>
        public bool ShowIgnoreVersionMismatchButton
        {
            get { return _showIgnoreVersionMismatchButton; }
            set
            {
                _showIgnoreVersionMismatchButton = value;
                this.OnPropertyChanged("ShowIgnoreVersionMismatchButton");
            }
        }

        /// <summary>
        /// Set when the support-admin login path lists customers.
        /// HandleClientVersionExceedsMaximumValue and HandleForwardCompatibilityMode read it to
        /// decide whether to ask or proceed.
        /// </summary>
        public bool AdminUserSessionLogin { get; set; }

        /// <summary>
        /// Read from configuration in the constructor. A restored GP2 session turns it off.
        /// </summary>
        public bool UseAdvancedLogin
        {
            get;
            private set;
        }
        public IProxyViewModel ProxyViewModel
        {
            get;
            set;
        }

        public IChangePasswordViewModel ChangePasswordViewModel
        {
            get;
            set;
        }

        public ICommand LoginCommand
        {
            get;
            private set;
        }

        public ICommand ProxySetupCommand
        {
            get;
            private set;
        }
        public ICommand ChangePasswordCommand
        {
            get;
            private set;
        }

        public ICommand ResetPasswordCommand
        {
            get;
            private set;
        }

        public ICommand CancelUpgradeCommand
        {
            get;
            private set;
        }

        public ICommand UpgradeCommand
        {
            get;
            private set;
        }

        public ICommand UpgradeCultureCommand
        {
            get;
            private set;
        }

        public ICommand SupportCustomerCommand
        {
            get;
            private set;
        }

        public ICommand AcknowledgeVehicleLicenseViolationCommand
        {
            get;
            private set;
        }

        public ICommand ShowSSOLoginWindowCommand
        {
            get;
            private set;
        }

        public ICommand ShowSSOGP2LoginWindowCommand
        {
            get;
            private set;
        }

        public ICommand ValidateEmailAddress
        {
            get;
            private set;
        }

        public ICommand ShowPrivacyNoticeCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Backs UpgradeCanExecute, so both upgrade commands are disabled while it is true.
        /// </summary>
        public bool IsUpgrading
        {
            get
            {
                return _isUpgrading;
            }

            private set
            {
                _isUpgrading = value;
                this.OnPropertyChanged("IsUpgrading");
            }
        }

        /// <summary>
        /// Uses the configured web page host when present, otherwise the built-in default, and
        /// appends the privacy policy path.
        /// </summary>
        public string PrivacyPolicynUrl => (string.Format("{0}{1}", ConfigurationManager.AppSettings["BelbemexWebPage"] ?? ServerHostNames.BelbemexWebPage, _privacyPolicyEndpoint));

        #endregion //Public Properties

        #region Protected Methods

        /// <summary>
        /// A close after a login that did not fail is a normal close. Any other close, including
        /// cancelling the dialog or closing during support customer selection (where LoginFailed is
        /// true), ends the whole process.
        /// </summary>
        protected override void FireRequestClose(object view)
        {
            if (LoginInvoked && !LoginFailed)
            {
                base.FireRequestClose(view);
                // Reset after closing so a later login can be tracked again.
                LoginInvoked = false;
            }
            else
            {
                base.FireRequestClose(view);
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Removes the event subscription added in the constructor, so the event aggregator no
        /// longer calls into a disposed view model.
        /// </summary>
        protected override void OnDispose()
        {
            _eventAggregator.GetEvent<CustomerPlanningTermAnniversaryCheckEvent>().Unsubscribe(HandlePlanningTermAnniversaryCheckEvent);
            base.OnDispose();
        }

        #endregion //Protected Methods

        #region Internal Methods

        /// <summary>
        /// Picks the logout address: with single sign-on on, the GP2 address when IsGP2 is true,
        /// otherwise the federated one; with it off, the general SSO logout address. Any exception
        /// is logged and swallowed.
        /// </summary>
        internal void LogoutSingleSignOn(bool isAppClosing = false)
        {
            var singleLogoutUrl = IsSingleSignOnLoginEnabled
                ? IsGP2 ? GP2SingleLogoutUrl : FederatedSingleLogoutUrl
                : SingleSignOnLogoutUrl;
            try
            {
                // When a GP2 session closes with the application, the renewal timer is stopped and
                // RenewSingleSignOnToken(true) is called on the renewer. No browser logout follows
                // in this case.
                if (IsGP2 && isAppClosing)
                {
                    SingleSignOnTokenRenewer.StopRenewal();
                    SingleSignOnTokenRenewer.Instance.RenewSingleSignOnToken(true);
                }

                // Every case except a GP2 application close logs out in a browser view. It runs on
                // a dedicated thread that is disposed together with the view when the block ends.
                if (!isAppClosing || !IsGP2)
                {
                    using (var threadRunner = new ThreadRunner())
                    using (var webView = threadRunner.CreateWebView())
                    {
                        // Send runs the delegate on the runner's thread. The logout page is loaded
                        // before the cookies are deleted.
                        threadRunner.Send(() =>
                        {
                            //Log out of the web container
                            _customLogger.LogDebug($"Logging out using Single Sign On Logout URL: {singleLogoutUrl}");
                            webView.LoadUrlAndWait(singleLogoutUrl);
                            webView.Engine.CookieManager.DeleteCookies(null, null);
                        });
                    }
                }

                // Clearing the URL makes the next ShowSSOLogin or ShowSSOGP2Login build it again
                // from configuration and the current email.
                SingleSignOnLoginUrl = null;
                IsGP2 = false;

                // Also called on the closing path, so the timer stops in every case that reaches
                // this line.
                SingleSignOnTokenRenewer.StopRenewal();

                // A logout that is not part of an application close clears the in-memory tokens
                // and saves preferences. The stored tokens are overwritten only when the GP2 token
                // persistence permission is set.
                if (!isAppClosing)
                {
                    SingleSignOnToken = null;
                    RefreshSingleSignOnToken = null;
                    GP2TokenRenewalDateTime = null;
                    SavePreferences();
                }
            }
            catch (Exception ex)
            {
                _customLogger.LogError("Error logging out using logout URL: " + singleLogoutUrl, ex);
            }
        }

        /// <summary>
        /// Called before an upgrade so CultureOptions is rebuilt from the thread culture of the
        /// upgraded client.
        /// </summary>
        internal void ResetCulture()
        {
            // Clear reference to the Culture Options so it is refreshed upon Upgrade
            CultureOptions = null;
        }

        #endregion //Internal Methods

        /// <summary>
        /// JWT access token for Single Sign On (SSO) login.
        /// </summary>
        private string SingleSignOnToken { get; set; }
        /// <summary>
        /// Refresh token from the browser login. It is persisted alongside the access token when
        /// the permission allows.
        /// </summary>
        private string RefreshSingleSignOnToken { get; set; }
        /// <summary>
        /// Time the token was last obtained. LoadPersistedGP2Settings compares it against a
        /// 58-minute window.
        /// </summary>
        private DateTime? GP2TokenRenewalDateTime { get; set; }
        /// <summary>
        /// Single Sign On (SSO) login URL to use instead of login page.
        /// </summary>
        private string SingleSignOnLoginUrl { get; set; }

        /// <summary>
        /// Logout URL to use after SSO has completed. Allows the user to more completely sign out of the system.
        /// </summary>
        private string SingleSignOnLogoutUrl
        {
            // A non-blank SingleSignOnLogoutUri setting overrides the built-in default logout
            // address.
            get
            {
                var logoutUrl = ConfigurationManager.AppSettings["SingleSignOnLogoutUri"];
                if (!string.IsNullOrWhiteSpace(logoutUrl))
                {
                    return logoutUrl;
                }else
                {
                    return $"https://login.example/logout.jsp?referrerID={ROUTENAV}";
                }
            }
        }

        /// <summary>
        /// A non-blank FederatedSingleLogoutUrl setting overrides the built-in federated logout
        /// address.
        /// </summary>
        private string FederatedSingleLogoutUrl
        {
            get
            {
                var logoutUrl = ConfigurationManager.AppSettings["FederatedSingleLogoutUrl"];
                return !string.IsNullOrWhiteSpace(logoutUrl) ? logoutUrl : "https://fedsso.example/idp/startSLO.ping?targetResource=https://hos.example/logout?productLine=ot1";
            }
        }

        /// <summary>
        /// A non-blank GP2SingleLogoutUrl setting overrides the built-in GP2 logout address.
        /// </summary>
        private string GP2SingleLogoutUrl
        {
            get
            {
                var logoutUrl = ConfigurationManager.AppSettings["GP2SingleLogoutUrl"];
                return !string.IsNullOrWhiteSpace(logoutUrl) ? logoutUrl : "https://signin.example/tenant.example/b2c_1a_signin/oauth2/v2.0/logout";
            }
        }

        #region Private Methods

        /// <summary>
        /// Skip(1) drops the executable path. Each argument starting with /SSO_URL: is matched
        /// without regard to case, so "/sso_url:value" turns on single sign-on and stores "value"
        /// as the login URL.
        /// </summary>
        private void ParseCommandLineArguments()
        {
            foreach (var commandLineArgument in Environment.GetCommandLineArgs().Skip(1))
            {
                if (commandLineArgument.StartsWith(@"/SSO_URL:", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Single sign-on is turned on even when the value after the prefix is blank.
                    // The URL then stays unset and the ShowSSO methods build a default one.
                    IsSingleSignOnLoginEnabled = true;
                    var singleSignOnLoginUrl = commandLineArgument.Substring(@"/SSO_URL:".Length);

                    if (!string.IsNullOrWhiteSpace(singleSignOnLoginUrl))
                    {
                        SingleSignOnLoginUrl = singleSignOnLoginUrl;
                        _customLogger.LogInfo($"Single Sign On Login URL: {singleSignOnLoginUrl}");
                    }
                    else
                    {
                        _customLogger.LogError($"Invalid Single Sign On URL: {singleSignOnLoginUrl}");
                    }
                }
            }
        }


        /// <summary>
        /// Resumes a login that stopped at the vehicle license warning. It re-runs
        /// ProcessLoginResult on the stored result with the warning suppressed.
        /// </summary>
        private void AcknowledgeVehicleLicenseViolationExecute()
        {
            LoginState = LoginState.LoggingIn;
            ThreadHelper
                .RunInBackground(() => { ProcessLoginResult(true); });
        }

        /// <summary>
        /// Looks up the identity provider for the bound EmailAddress property and switches the
        /// layout. It returns true only when the server reports SingleSignOnMode.None, meaning
        /// password login. A lookup failure is shown as a login error and returns false.
        /// </summary>
        public bool ValidateMailAddress(string emailAddress)
        {
            try
            {
                var singleSignOnMode = GetSingleSignOnModeByEmail();
                // A null mode falls through to ValidateEmail's null branch, which also shows the
                // password layout.
                if (singleSignOnMode != null && singleSignOnMode == SingleSignOnMode.None)
                {
                    IsNotSSO = true;
                    ValidateEmail(singleSignOnMode);
                    return true;
                }

                IsNotSSO = false;
                ValidateEmail(singleSignOnMode);
                return false;
                
            }
            catch (Exception ex)
            {
                LoginState = LoginState.Failed;
                _customLogger.LogError("Error validating email address: ", ex);
                // Passes true as the support-context flag, which only changes the wording of a
                // password-change-required error.
                ThreadHelper.RunOnUI(() => { HandleLoginException(ex, true); });
                return false;
            }
        }

        /// <summary>
        /// Applies or clears the proxy before calling the service, because the service call goes
        /// through the process-wide web proxy. A proxy setup failure returns None, so the password
        /// layout is shown.
        /// </summary>
        public SingleSignOnMode? GetSingleSignOnModeByEmail()
        {
            try
            {
                if (ProxyViewModel.Enabled)
                {
                    SetProxy();
                }
                else
                {
                    ClearProxy();
                }
            }
            catch (Exception ex)
            {
                _customLogger.LogError("Error setting proxy: ", ex);
                return SingleSignOnMode.None;
            }

            // The LoginService getter registers the login channel for the current ServerName
            // before resolving it.
            return LoginService.GetIdPBasedOnEmailAddress(EmailAddress);
        }

        /// <summary>
        /// Federated and GP2 modes open the matching browser login. Any other mode switches to the
        /// password layout and also disables the email box. A null mode shows the password layout
        /// but leaves EnableEmail as it was.
        /// </summary>
        private void ValidateEmail(SingleSignOnMode? singleSignOnMode)
        {
            if (singleSignOnMode != null)
            {
                switch (singleSignOnMode)
                {
                    case SingleSignOnMode.Federated:
                        ShowSSOLogin();
                        break;
                    case SingleSignOnMode.GP2:
                        ShowSSOGP2Login();
                        break;
                    default:
                        IsSSO = false;
                        EnableEmail = false;
                        IsNotSSO = true;
                        IsSingleSignOnLoginEnabled = false;
                        break;
                }
            }
            else
            {
                IsSSO = false;
                IsNotSSO = true;
                IsSingleSignOnLoginEnabled = false;
            }
        }

        /// <summary>
        /// Starts a login. It first checks for a temporary replacement password, then resets the
        /// visible state on the calling thread and runs the service call and result handling in the
        /// background. Exceptions are reported on the UI thread through HandleLoginException.
        /// </summary>
        private void LoginExecute(bool ignoreUpgrade)
        {
            bool hasReplacementPassword = false;

            try
            {
                // The first service call of a login attempt, so it also triggers the channel
                // registration for the current ServerName.
                hasReplacementPassword = LoginService.UserHasReplacementPsswd(EmailAddress);
            }
            catch (Exception ex)
            {
                LoginState = LoginState.Failed;
                _customLogger.LogError("Error checking for replacement password: ", ex);
                // The third argument is true here, so HandleLoginException leaves IdpByEmailFailed
                // unchanged.
                ThreadHelper.RunOnUI(() => { HandleLoginException(ex, false, true); });
                return;
            }

            // Unlike initial login, the password policy forbids reusing the temporary password as the new one,
            // so we can't automatically log the user in upon resetting their password.
            if (hasReplacementPassword)
            {
                // Restores the email-first layout with single sign-on off before the
                // change-password view opens.
                IsSSO = true;
                EnableEmail = true;
                IsNotSSO = false;
                IsSingleSignOnLoginEnabled = false;
                ChangePasswordExecute();
                return;
            }
            ThreadHelper.RunOnUI(() => { System.Windows.Application.Current.MainWindow.Title = ApplicationInfoTool.ApplicationTitle; });
            // Resets the visible state before the background work, so the view shows the
            // logging-in state at once. LoginFailed is set to false after LoginState, so the new
            // state is not overwritten by Failed.
            _ignoreUpgrade = ignoreUpgrade;
            LoginState = LoginState.LoggingIn;
            LoginInvoked = true;
            LoginFailed = false;
            LoginStatusMessage = ProjectResources.LoginStatusLoggingInMessage;
            LoginErrorMessage = string.Empty;
            LoginPercentComplete = 0;

            // The proxy must be in place before any service call in the background block.
            if (ProxyViewModel.Enabled)
            {
                SetProxy();
            }
            else
            {
                ClearProxy();
            }

            ThreadHelper
                .RunInBackground(() =>
                                     {
                                         try
                                         {
                                             using (new ApplicationWaitService())
                                             {
                                                 _customLogger.LogInfo("Logging in as user " + EmailAddress);
                                                 // Sends the installed language-pack version for the
                                                 // current thread culture with the login.
                                                 var currentVersion = _container.Resolve<ILocalizedCultures>().GetInstalledVersion(Thread.CurrentThread.CurrentCulture);
                                                 CultureOptions.Version = currentVersion;
                                                 
                                                 // These checks read the status of the previous
                                                 // attempt. For example, a previous
                                                 // ClientVersionMismatchUpdate followed by a retry
                                                 // with ignoreUpgrade true while the ignore button is
                                                 // shown turns on backward compatibility for the
                                                 // application version.
                                                 if (_loginResult != null && 
                                                    ((_loginResult.Status == LoginStatus.ClientVersionMismatchUpdate || 
                                                        _loginResult.Status == LoginStatus.ClientCultureVersionMismatchUpdate) && 
                                                       ignoreUpgrade && 
                                                       ShowIgnoreVersionMismatchButton))
                                                 {
                                                     _customLogger.LogInfo("Ignoring version mismatch between server and client in super-user mode. Proceeding with login.");
                                                     _appInfo.UseApplicationVersionBackwardsCompatibility = ignoreUpgrade && ShowIgnoreVersionMismatchButton;
                                                 }
                                                 else if (_loginResult != null &&
                                                    _loginResult.Status == LoginStatus.ClientVersionTooOldForPartialTmsUpgrade && 
                                                      ignoreUpgrade)
                                                 {
                                                     _customLogger.LogInfo("Ignoring version mismatch between server and client in super-user mode. Proceeding with login in Forward Compatibility Mode.");
                                                     _appInfo.UseApplicationVersionForwardCompatibility = true;
                                                 }
                                                 // A previous success followed by a normal login
                                                 // while the ignore button is still shown clears both
                                                 // compatibility modes. Rebuilding _appInfo resets
                                                 // its two flags to false.
                                                 if (_loginResult != null && _loginResult.Status == LoginStatus.Success && !ignoreUpgrade && ShowIgnoreVersionMismatchButton)
                                                 {
                                                     ShowIgnoreVersionMismatchButton = false;
                                                     CultureOptions.UseCultureVersionBackwardsCompatibility = false;
                                                     _appInfo = GetClientAppInfo();
                                                 }

                                                 // Lets a retry proceed with an older language pack.
                                                 // The culture branch of ProcessLoginResult and
                                                 // HandleCultureUpdate lead here through
                                                 // LoginExecute(true).
                                                 if (_loginResult != null && _loginResult.Status == LoginStatus.CultureVersionMismatchUpdate && ignoreUpgrade)
                                                 {
                                                    CultureOptions.UseCultureVersionBackwardsCompatibility = true;
                                                 }

                                                 using (_customLogger.CreateInfoScope("ILoginService.Login"))
                                                 {
                                                     try
                                                     {
                                                         // Puts the layout flags back to the email-first
                                                         // screen before the call. The catch below repeats
                                                         // this for the failure path.
                                                         IsSSO = true;
                                                         IsNotSSO = false;
                                                         EnableEmail = true;

                                                         // Single sign-on sends the stored token and takes
                                                         // the email from the returned user. Password login
                                                         // sends the email and the real password kept in
                                                         // _password.
                                                         if (IsSingleSignOnLoginEnabled)
                                                         {
                                                             if (IsGP2)
                                                             {
                                                                 _loginResult = LoginService.LoginSingleSignOnGP2(SingleSignOnToken, CultureOptions, _appInfo);
                                                             }
                                                             else
                                                             {
                                                                 _loginResult = LoginService.LoginSingleSignOn(SingleSignOnToken, CultureOptions, _appInfo);
                                                             }

                                                             // A null result or user would throw here, and the
                                                             // outer catch would report it.
                                                             EmailAddress = _loginResult.User.EmailAddress;
                                                         }
                                                         else
                                                         {
                                                             _loginResult = LoginService.Login(EmailAddress, _password,
                                                                 CultureOptions, _appInfo);
                                                         }
                                                     }
                                                     catch (FaultException<TransferErrorCode> ex)
                                                     {
                                                         IsSSO = true;
                                                         IsNotSSO = false;
                                                         EnableEmail = true;

                                                         // A user not authorized for this system is retried
                                                         // as a support admin with the same email and
                                                         // password. Every other fault is rethrown to the
                                                         // outer catch.
                                                         if (ex.Detail.Status == ErrorCode.UserNotAuthorizedOnTMS)
                                                         {
                                                             try
                                                             {
                                                                 var adminUserSession = LoginService.LoginAdminWithAppInfo(EmailAddress, _password, _appInfo);
                                                                 // An empty session guid means the admin login was
                                                                 // not accepted; the method then returns with no
                                                                 // further state change.
                                                                 if (Guid.Empty != adminUserSession.AdminUserSession.Guid)
                                                                 {
                                                                     // First pass: the admin session is registered and
                                                                     // the enabled customers are listed for selection. A
                                                                     // retry with ignoreUpgrade true logs straight into
                                                                     // CurrentCustomer instead.
                                                                     if (!ignoreUpgrade)
                                                                     {
                                                                         _container.RegisterInstanceAsSingleton(adminUserSession.AdminUserSession,
                                                                            new UserSessionLifetimeManager());

                                                                         // Runs on the background thread. Only the property
                                                                         // updates below are marshalled to the UI thread, and
                                                                         // this thread waits for them.
                                                                         var customers = GetEnabledCustomers();

                                                                         ThreadHelper.RunOnUIAndWait(() =>
                                                                         {
                                                                             // Sorted by description, with the first entry
                                                                             // preselected. An empty list leaves CurrentCustomer
                                                                             // null, which disables SupportCustomerCommand.
                                                                             Customers = customers.OrderBy(c => c.Description).ToList();
                                                                             CurrentCustomer = Customers.FirstOrDefault();
                                                                             // Marks the login as failed so the view leaves the
                                                                             // normal flow. The state is then set to
                                                                             // SupportLogin, replacing the Failed state that the
                                                                             // LoginFailed setter just applied.
                                                                             LoginFailed = true;
                                                                             LoginState = LoginState.SupportLogin;
                                                                             ShowIgnoreVersionMismatchButton = true;
                                                                             AdminUserSessionLogin = true;
                                                                         });
                                                                     }
                                                                     else
                                                                     {
                                                                         // CurrentCustomer must be set at this point, because
                                                                         // its EntityKey is read directly.
                                                                         _loginResult = LoginService.LoginSupport(adminUserSession.AdminUserSession,
                                                                             CurrentCustomer.EntityKey, EmailAddress, CultureOptions, _appInfo);

                                                                         // Passes true so the vehicle license warning is
                                                                         // skipped for support logins.
                                                                         ProcessLoginResult(true);
                                                                         ThreadHelper.RunOnUI(() =>
                                                                         {
                                                                             if (_loginResult != null && _loginResult.Status == LoginStatus.Success)
                                                                             {
                                                                                 System.Windows.Application.Current.MainWindow.Title =
                                                                                         string.Format(ProjectResources.AdminUserApplicationTitleCaption,
                                                                                                 GetApplicationTitleInfo(),
                                                                                                 CurrentCustomer.Description);
                                                                             }
                                                                         });
                                                                     }
                                                                 }
                                                             }
                                                             catch (Exception exception)
                                                             {
                                                                 ThreadHelper.RunOnUI(() => { HandleLoginException(exception, true); });
                                                             }

                                                             // Neither the non 'ignore version mismatch' nor 'ignore version mismatch' don't require processing or exception handling
                                                             return;
                                                         }

                                                         // Any other fault goes to the outer catch, which
                                                         // calls HandleLoginException without the support
                                                         // flag.
                                                         throw;
                                                     }

                                                 }

                                                 // This mismatch status shows the ignore button
                                                 // regardless of user type.
                                                 if (_loginResult.Status == LoginStatus.ClientCultureVersionMismatchUpdate)
                                                 {
                                                     ShowIgnoreVersionMismatchButton = true; // this is enabled irrespective of super user mode based on observed behavior
                                                 }
                                                 // Runs on this background thread. ProcessLoginResult
                                                 // sends its own UI work through RunOnUI.
                                                 ProcessLoginResult(false);
                                                 ThreadHelper.RunOnUI(() =>
                                                 {
                                                     // Enum.Equals resolves to object.Equals, so this
                                                     // compares the boxed enum values.
                                                     if (_loginResult != null && Enum.Equals(_loginResult.Status, LoginStatus.Success))
                                                     {
                                                         System.Windows.Application.Current.MainWindow.Title = GetApplicationTitleInfo();

                                                         // The expiry notice is offered only after a
                                                         // successful login and only when the server sent a
                                                         // day count.
                                                         if (_loginResult.DaysLeftUntilPasswordExpiration.HasValue)
                                                         {
                                                             DisplayPasswordExpireNotification(_loginResult.DaysLeftUntilPasswordExpiration.Value);
                                                         }
                                                     }
                                                 });
                                             }
                                         }
                                         catch (Exception ex)
                                         {
                                             // Catches everything thrown in the background block,
                                             // including rethrown faults and a null result, and
                                             // reports it on the UI thread.
                                             ThreadHelper.RunOnUI(() => { HandleLoginException(ex, false); });
                                         }
                                     });
        }

        /// <summary>
        /// Reads enabled customers page by page, 2000 per page, and concatenates them. A null page
        /// stops the loop and returns what was read so far.
        /// </summary>
        private List<Customer> GetEnabledCustomers()
        {
            // Retrieve the enabled customers from the server which will allow support user to connect to a customer.

            var expression = new EqualToExpression
            {
                PropertyName = "IsEnabled",
                Value = true
            };

            var options = new RetrievalOptions
            {
                Type = typeof(Customer).Name,
                Paged = true,
                PageIndex = 0,
                PageSize = 2000,
                ReturnTotalPages = true,
                Expression = expression,
                PropertyInclusionMode = PropertyInclusionMode.All,
                PropertyOptions = new CustomerPropertyOptions
                {
                    Identifier = true,
                    Description = true,
                    PurchasedModules = true
                }
            };

            var customers = new List<Customer>();
            var dataService = _container.Resolve<IEntityDataService<Customer>>();

            while (true)
            {
                var results = dataService.RetrieveResults(options);

                if (null == results)
                {
                    _customLogger.LogError("Null customer retrieval results.");
                    break;
                }

                // Each item is cast to Customer. An item of another type throws
                // InvalidCastException.
                customers.AddRange(results.Items.Cast<Customer>());

                var totalPages = results.TotalPages;
                var currentPage = results.PageIndex;

                // Stops when there is at most one page or the last page was read. With three
                // pages, page indexes 0, 1 and 2 are fetched, and the loop ends when index 2 is
                // reached, since 2 >= 3 - 1.
                if (totalPages <= 1
                    || currentPage >= totalPages - 1)
                {
                    break;
                }

                options.PageIndex++;
            }

            return customers;
        }

        /// <summary>
        /// Branches on _loginResult.Status: a license warning, success, a client upgrade, a
        /// language-pack upgrade, a client version that is too new, or forward compatibility. Other
        /// statuses do nothing here. It runs on a background thread and sends UI work through
        /// RunOnUI.
        /// </summary>
        private void ProcessLoginResult(bool ignoreLicenseComplianceWarning)
        {
            // Upon successful login, obtain client install details if available.
            if (ShowWarning() && !ignoreLicenseComplianceWarning)
            {
                // Stops here and shows the warning. AcknowledgeVehicleLicenseViolationExecute
                // later calls this method again with true.
                ThreadHelper.RunOnUI(HandleClientWarning);
                return;
            }

            if (_loginResult.Status == LoginStatus.Success)
            {
                var localizedCultures = _container.Resolve<ILocalizedCultures>();
                // Even on success, a culture whose language pack is not installed, and that has
                // not been offered yet in this login, is turned into a culture update prompt
                // instead of completing the login.
                if (!localizedCultures.IsCultureInstalled(CultureInfo.GetCultureInfo(CultureOptions.Name)) && !_languagePackDialogDisplayed)
                {
                    _loginResult.Status = LoginStatus.CultureVersionMismatchUpdate;
                    ThreadHelper.RunOnUI(HandleCultureUpdate);
                }
                else
                {
                    // Blocks this thread until any system messages view has been added on the UI
                    // thread.
                    ShowSystemMessages();

                    ThreadHelper.RunOnUI(() =>
                    {
                        LoginPercentComplete = 40;
                        LoginStatusMessage = ProjectResources.LoginStatusLoadingApplicationData;
                    });

                    Thread.Sleep(100);
                    // Registers the session and services and publishes the success event.
                    // ExecuteMindTouchSingleSignOn runs after it, because it reads
                    // UserPermissions.Current.
                    HandleLogin(_loginResult);

                    ThreadHelper.RunOnUI(() =>
                    {
                        LoginPercentComplete = 80;
                        LoginStatusMessage = ProjectResources.LoginStatusLoadingStartupPerspective;
                    });

                    ExecuteMindTouchSingleSignOn();
                }
            }
            else if (_loginResult.Status == LoginStatus.ClientVersionMismatchUpdate ||
                     _loginResult.Status == LoginStatus.ClientCultureVersionMismatchUpdate)
            {
                ThreadHelper.RunOnUI(() => { HandleClientUpdate(_appInfo); });
            }
            else if (_loginResult.Status == LoginStatus.CultureVersionMismatchUpdate)
            {
                // For example, an en-US user skips the pack and the login is retried with
                // ignoreUpgrade true, which sets culture backward compatibility. A non-English
                // user with a culture file name sees the update prompt.
                var cultureFile = Path.GetFileName(_loginResult.ClientInstallInfo.CultureUrl);
                var isEnglishUser = Thread.CurrentThread.CurrentCulture.Name == "en-US";
                if (!string.IsNullOrEmpty(cultureFile) && !isEnglishUser)
                {
                    ThreadHelper.RunOnUI(HandleCultureUpdate);
                }
                else
                {
                    if (isEnglishUser)
                    {
                        _customLogger.LogWarning("Ignoring language pack upgrade. English-configured users do not need to install a language pack.");
                    }
                    else
                    {
                        _customLogger.LogWarning($"No culture installation filename defined for Route Navigator version {_appInfo.Version}. Skipping language pack upgrade.");
                    }

                    // Starts a new login attempt from this background thread. Its own work is
                    // queued to another background task.
                    LoginExecute(true);
                }
            }
            else if (_loginResult.Status == LoginStatus.ClientVersionExceedsMaximumValueForPartialTmsUpgrade)
            {
                // Both remaining branches need a dialog or a kill decision, so they run on the UI
                // thread.
                ThreadHelper.RunOnUI(HandleClientVersionExceedsMaximumValue);
            }
            else if (_loginResult.Status == LoginStatus.ClientVersionTooOldForPartialTmsUpgrade)
            {
                ThreadHelper.RunOnUI(HandleForwardCompatibilityMode);
            }
        }

        /// <summary>
        /// Adds the names of every purchased module flag to the external single sign-on service and
        /// starts its sign-on without awaiting it. Failures in that task are not observed here.
        /// </summary>
        private void ExecuteMindTouchSingleSignOn()
        {
            var mindTouchService = _container.Resolve<IMindTouchService>();
            var purchasedModules = EnumExtensions<PurchasableModules>.GetValues()
                                                                     .Where(module => UserPermissions.Current.PurchasedModules.HasFlag(module));
            mindTouchService.PurchasedModules.AddRange(purchasedModules.Select(module => module.ToString()));
            Task.Run(async () => await mindTouchService.PerformSingleSignOnAsync(_loginResult.User.EmailAddress));
        }

        /// <summary>
        /// Returns true only when the vehicle license is in violation, the grace period has ended
        /// (or no end date was given), and the last violation was yesterday or later. For example,
        /// with today the 10th, a grace end on the 5th and a last violation on the 9th, it returns
        /// true; with a last violation on the 7th, it returns false.
        /// </summary>
        private bool ShowWarning()
        {
            bool showWarning = _loginResult.LicenseComplianceViolationInfo != null && _loginResult.LicenseComplianceViolationInfo.VehicleLicenseComplianceState == LicenseComplianceState.Violation;

            //We still don't want to show warnings in the grace period
            if (showWarning)
            {
                //It may seem redundant, but if there either violation has ended (UtcLastVehicleLicenseViolationDate set to an actual value), or the grace period has ended (gracePeriodEndDate has passed)
                string gracePeriodEndDate = _loginResult.LicenseComplianceViolationInfo.VehicleLicenseViolationGracePeriodEndDate;
                // A blank grace end date skips this test, so the warning then depends only on the
                // last violation date.
                if (!string.IsNullOrWhiteSpace(gracePeriodEndDate))
                {
                    Date violationGracePeriodEndDate = Date.Parse(gracePeriodEndDate);
                    // Strictly after the grace end date: on the end date itself no warning is
                    // shown.
                    showWarning = Date.Today > violationGracePeriodEndDate;
                }
            }

            //We also only want to show warnings in the day after the violation occurs
            if (showWarning)
            {
                //If our last violation date is >= yesterday
                showWarning = Date.Parse(_loginResult.LicenseComplianceViolationInfo.LastVehicleLicenseViolationDate) >= Date.Today.AddDays(-1);
            }

            return showWarning;
        }

        /// <summary>
        /// Logs the support admin into the selected customer. The state change is posted at Send
        /// priority, and the service call runs in the background using the admin session registered
        /// by LoginExecute.
        /// </summary>
        private void SupportCustomerExecute()
        {
            ThreadHelper
                .RunOnUI(
                    DispatcherPriority.Send,
                    () =>
                        {
                            LoginFailed = false;
                            LoginState = LoginState.LoggingIn;
                        });

            ThreadHelper
                .RunInBackground(
                    () =>
                        {
                            try
                            {
                                var adminUserSession = _container.Resolve<AdminUserSession>();
                                // CurrentCustomer is non-null here, because
                                // SupportCustomerCanExcecute requires it.
                                _loginResult = LoginService.LoginSupport(adminUserSession, CurrentCustomer.EntityKey, EmailAddress, CultureOptions, _appInfo);
                                ProcessLoginResult(true);
                                ThreadHelper.RunOnUI(() =>
                                {
                                    if (_loginResult.Status == LoginStatus.Success)
                                    {
                                        System.Windows.Application.Current.MainWindow.Title =
                                                string.Format(ProjectResources.AdminUserApplicationTitleCaption,
                                                            GetApplicationTitleInfo(),
                                                            CurrentCustomer.Description);
                                    }
                                });
                            }
                            catch (Exception exception)
                            {
                                ThreadHelper.RunOnUI(() => { HandleLoginException(exception, true); });
                            }
                        },
                    false);
        }

        /// <summary>
        /// Turns a login exception into LoginErrorMessage and logs it. The typed fault is tested
        /// before the plain FaultException, because FaultException&lt;T&gt; derives from
        /// FaultException and would otherwise match the general branch.
        /// </summary>
        private void HandleLoginException(Exception exception, bool isInSupportContext = false, bool isIdpEmailFailed = false)
        {
            LoginFailed = true;

            //If email fails, need to indicate we are in login page version 1.
            if (!isIdpEmailFailed)
            {
                // Callers that pass true for the last argument, the replacement-password check,
                // leave IdpByEmailFailed unchanged.
                IdpByEmailFailed = true;
            }

            LoginStatusMessage = ProjectResources.LoginFailedStatusMessage;

            if (exception is FaultException<TransferErrorCode>)
            {
                ErrorCode status = (exception as FaultException<TransferErrorCode>).Detail.Status;
                if (status == ErrorCode.PasswordChangeRequired)
                {
                    if (isInSupportContext)
                    {
                        LoginErrorMessage = ProjectResources.AdminUserMustChangePasswordErrorMessage;
                    }
                    else
                    {
                        LoginErrorMessage = status.ToLocalizedString();
                        // Outside support context, an expired password shows a notice and then
                        // opens the change-password view directly.
                        DisplayPasswordHasExpiredNotification();
                    }
                }
                else if (status == ErrorCode.UserFailedLoginAttemptExceeded)
                {
                    LoginErrorMessage = ProjectResources.ConsecutiveLoginErrors;
                }
                else if (status == ErrorCode.IsNotSupportAdminForCustomer)
                {
                    // Reads CurrentCustomer.Identifier, which is set only in the support flow that
                    // raises this error.
                    LoginErrorMessage = string.Format(ProjectResources.IsNotSupportAdminForCustomerMessage, CurrentCustomer.Identifier);
                }
                else
                {
                    LoginErrorMessage = status.ToLocalizedString();
                }
            }
            else if (exception is FaultException)
            {
                LoginErrorMessage = exception.Message;
            }
            else if (exception is ProtocolException)
            {
                LoginErrorMessage = PasswordResources.ProxyFailedError;
            }
            else if (exception is EndpointNotFoundException)
            {
                // Unwraps EndpointNotFoundException, then WebException, then SocketException. A
                // timeout or a refused connection gets its own message, a name-resolution failure
                // names ServerName, and anything else is reported as no network connection.
                if (exception.InnerException is WebException)
                {
                    var webException = (exception.InnerException as WebException);
                    if (webException.InnerException is SocketException)
                    {
                        var socketException = (webException.InnerException as SocketException);

                        switch (socketException.SocketErrorCode)
                        {
                            case SocketError.TimedOut:
                                LoginErrorMessage = ProjectResources.ProxyServerTimeoutError;
                                break;
                            case SocketError.ConnectionRefused:
                                LoginErrorMessage = ProjectResources.ProxyServerConnectionRefusedError;
                                break;
                            default:
                                LoginErrorMessage = ProjectResources.ProxyServerConnectionError;
                                break;
                        }
                    }
                    else if (webException.Status == WebExceptionStatus.ProxyNameResolutionFailure)
                    {
                        LoginErrorMessage = ProjectResources.ProxyServerConnectionError;
                    }
                    else if (webException.Status == WebExceptionStatus.NameResolutionFailure)
                    {
                        LoginErrorMessage = string.Format(ProjectResources.LoginServiceNotFoundErrorMessage, ServerName);
                    }
                    else
                    {
                        LoginErrorMessage = ProjectResources.NoNetworkConnectionError;
                    }
                }
                else
                {
                    LoginErrorMessage = ProjectResources.NoNetworkConnectionError;
                }
            }
            else if (exception is TimeoutException)
            {
                LoginErrorMessage = ProjectResources.TimeoutError;
            }
            else
            {
                LoginErrorMessage = ProjectResources.FailedToConnectToServerError;
            }

            _customLogger.LogError("Exception thrown logging into server.", exception);
        }

        /// <summary>
        /// Switches to the warning state and fills in the title and message.
        /// AcknowledgeVehicleLicenseViolationCommand then resumes the login.
        /// </summary>
        private void HandleClientWarning()
        {
            LoginState = LoginState.VehicleLicenseViolationWarning;

            var licenseComplianceViolationInfo = _loginResult.LicenseComplianceViolationInfo;
            // Parsed with DateTime.Parse under the current culture. ShowWarning has already parsed
            // the same string with Date.Parse.
            DateTime lastViolationDateTime = DateTime.Parse(licenseComplianceViolationInfo.LastVehicleLicenseViolationDate);
            string warningMessage = string.Format(ProjectResources.VehicleLicenseViolation_Warning,
                lastViolationDateTime.Date.ToString(new ShortDateValidationRule().Expression),
                licenseComplianceViolationInfo.CurrentVehicleLicenseViolations,
                licenseComplianceViolationInfo.AllowedVehicleLicenseViolations,
                licenseComplianceViolationInfo.VehicleLicenseCompliancePeriod.TotalDays);

            WarningTitle = ProjectResources.VehicleLicenseViolation_Title;
            WarningMessage = warningMessage;
        }

        /// <summary>
        /// Moves to the Upgrading state and builds the version text from the running build and the
        /// server's recommended build. UpgradeCommand then installs from ClientInstallInfo.Url.
        /// </summary>
        private void HandleClientUpdate(ClientApplicationInfo appInfo)
        {
            LoginState = LoginState.Upgrading;
            _customLogger.LogInfo(string.Format("Client version is out of date. Application version: {0}/{1}, Servers recommended version: {2}/{3}",
                appInfo.Version,
                appInfo.BuildType,
                _loginResult.ClientInstallInfo.Version,
                _loginResult.ClientInstallInfo.BuildType));
            VersionMessage = string.Format(ProjectResources.UpgradeMessageVersionInfo,
                ApplicationInfoTool.Version,
                ApplicationInfoTool.BuildTypeDescription,
                _loginResult.ClientInstallInfo.Version,
                ApplicationInfoTool.BuildTypeDescriptionFor(_loginResult.ClientInstallInfo.BuildType));
            UpgradeMessage = string.Format(ProjectResources.UpgradeIsAvailableMessage, ApplicationInfoTool.ApplicationTitle);
        }

        /// <summary>
        /// Marks the language pack as offered, so the culture checks in ProcessLoginResult and
        /// HandleLogin do not prompt again in this login.
        /// </summary>
        private void HandleCultureUpdate()
        {
            LoginState = LoginState.UpgradingCulture;
            _languagePackDialogDisplayed = true;
            _customLogger.LogInfo(string.Format("Culture version is out of date."));
            UpgradeMessage = ProjectResources.UpgradeCultureMessage;
        }

        /// <summary>
        /// For a support admin, a client version that is too new is relabelled as too old and
        /// handled as forward compatibility. Any other user gets an error message, and the process
        /// is ended.
        /// </summary>
        private void HandleClientVersionExceedsMaximumValue()
        {
            if (AdminUserSessionLogin)
            {
                string currentVersion = $"Ignoring forward version mismatch. (Version = {ApplicationInfoTool.Version}, Expected Version = {_loginResult.ClientInstallInfo.Version}). Route Navigator will run in Forward Compatibility Mode.";
                _customLogger.LogInfo(currentVersion);
                _loginResult.Status = LoginStatus.ClientVersionTooOldForPartialTmsUpgrade;
                HandleForwardCompatibilityMode();
            }
            else
            {
                var message = string.Format(ProjectResources.VersionTooHighErrorMessage, ApplicationInfoTool.Version, _loginResult.ClientInstallInfo.Version, Environment.NewLine + Environment.NewLine, Environment.NewLine + Environment.NewLine);
                _userMessageService.ShowErrorMessage(message, ProjectResources.LoginVersionErrorMessageTitle);

                string logString = $"Route Navigator's version is too far greater than the expected value on the server. Close the app. (Version = {ApplicationInfoTool.Version}, Expected Version = {_loginResult.ClientInstallInfo.Version}).";
                _customLogger.LogFatal(logString);
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Regular users continue in forward compatibility without being asked. Support admins are
        /// asked, and an answer other than Yes ends the process.
        /// </summary>
        private void HandleForwardCompatibilityMode()
        {
            var result = MessageBoxResult.No;
            if (AdminUserSessionLogin)
            {
                var message = string.Format(ProjectResources.ForwardCompatibilityModeWarningMessage,
                    ApplicationInfoTool.Version, _loginResult.ClientInstallInfo.Version, Environment.NewLine + Environment.NewLine);
                result = _userMessageService.AskQuestion(message, ProjectResources.LoginVersionWarningMessageTitle);
            }
            if (!AdminUserSessionLogin || result == MessageBoxResult.Yes)
            {
                string currentVersion = $"Route Navigator is running in Forward Compatibility Mode (Version = {ApplicationInfoTool.Version}, Expected Version = {_loginResult.ClientInstallInfo.Version}).";
                _customLogger.LogInfo(currentVersion);
                // Retries with ignoreUpgrade true. The previous status
                // ClientVersionTooOldForPartialTmsUpgrade then turns on forward compatibility in
                // LoginExecute.
                LoginExecute(true);
            }
            else
            {
                string logString = $"User chose not to run Route Navigator in Forward Compatibility Mode (Version = {ApplicationInfoTool.Version}, Expected Version = {_loginResult.ClientInstallInfo.Version}).";
                _customLogger.LogInfo(logString);
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Completes the login on a background thread. It fills the session, registers it and the
        /// query service channel, publishes LoginSucceededEvent, clears caches for support admins,
        /// saves or clears the credentials, and checks the language pack once more.
        /// </summary>
        private void HandleLogin(LoginResult loginResult)
        {
            loginResult.UserSession.Username = EmailAddress;
            loginResult.UserSession.User = loginResult.User;
            loginResult.UserSession.ComplianceDefaultHostMode = loginResult.ComplianceModuleDefaultHostMode;
            LogfilePathRetriever.SetUsername(EmailAddress);
            loginResult.UserSession.InitializationStartTime = DateTime.Now;
            _customLogger.LogInfo("//////////////////////////////////////////////////////////////////////");
            _customLogger.LogInfo("Initializing Application Context...");
            _customLogger.LogInfo(string.Format("Current App version: {0}/{1}", _appInfo.Version, _appInfo.BuildType));

            // The session and query channel are registered before the event is published, so
            // subscribers that resolve them find them already in place.
            _container.RegisterInstanceAsSingleton(loginResult.UserSession, new UserSessionLifetimeManager());

            // Configure connection to Query Service HTTP endpoint.
            _container.RegisterApexServiceChannelType<IQueryService>(loginResult.QueryServiceUrl);
            _eventAggregator.GetEvent<LoginSucceededEvent>().Publish(loginResult.UserSession);

            // Only support-admin sessions clear the map tile caches and the cached route path
            // files, so no data from another customer remains on disk.
            if (_container.Resolve<AdminUserSession>().IsValid)
            {
                var mapConfiguration = _container.Resolve<MapRenderingConfiguration>();
                var tileCaches = new List<MapTileCache>(mapConfiguration.GetAllTileCaches(true));

                foreach (MapTileCache tileCache in tileCaches)
                {
                    tileCache.Clear();
                }
                // Clear any locally cached route paths for support logins.
                ThreadHelper.RunInBackground(() =>
                {
                    // Runs without waiting, so the login continues while the files are deleted.
                    var pathCacheFiles = Directory.GetFiles(RoutePathService.PathCacheDirectory);
                    foreach (var pathCacheFile in pathCacheFiles)
                    {
                        LocalBinaryPersistableObject.Delete<RoutePath>(_customLogger, pathCacheFile);
                    }
                });
            }

            var applicationInfo = System.Windows.Application.Current as IApplicationInfo;
            if (applicationInfo != null)
            {
                applicationInfo.CultureInstallationUrl = loginResult.ClientInstallInfo.CultureUrl;
                applicationInfo.QueryServiceUrl = loginResult.QueryServiceUrl;
            }

            ThreadHelper
                .RunOnUI(
                    () =>
                    {
                        // Remembered credentials are saved and the password box shows the
                        // placeholder. Otherwise the email and password are cleared and the
                        // preferences are reset, keeping only the server.
                        if (RememberCredentials)
                        {
                            SavePreferences();
                            DisplayedPassword = _mockPassword;
                        }
                        else
                        {
                            EmailAddress = string.Empty;
                            DisplayedPassword = string.Empty;
                            ClearPreferences();
                        }
                    });

            var localizedCultures = _container.Resolve<ILocalizedCultures>();
            // Same language-pack check as in ProcessLoginResult. It still prompts here if the pack
            // was not offered yet.
            if (!localizedCultures.IsCultureInstalled(CultureInfo.GetCultureInfo(CultureOptions.Name)) && !_languagePackDialogDisplayed)
            {
                _loginResult.Status = LoginStatus.CultureVersionMismatchUpdate;
                ThreadHelper.RunOnUI(HandleCultureUpdate);
            }

            // Cleared at the end so the next login can offer the language pack again.
            _languagePackDialogDisplayed = false;
            var timeLoadingApplication = DateTime.Now - loginResult.UserSession.InitializationStartTime;
            _customLogger.LogInfo(string.Format("Time to complete login: {0}", timeLoadingApplication));
        }

        /// <summary>
        /// The client guid is resolved from the container as a named registration, ClientGuid. Both
        /// compatibility modes start off.
        /// </summary>
        private ClientApplicationInfo GetClientAppInfo()
        {
            var clientGuid = _container.Resolve<Guid>("ClientGuid");
            return new ClientApplicationInfo
            {
                ClientApplicationIdentifier = clientGuid,
                Version = ApplicationInfoTool.Version,
                BuildType = ApplicationInfoTool.BuildType,
                UseApplicationVersionBackwardsCompatibility = false,
                UseApplicationVersionForwardCompatibility = false
            };
        }
        
        /// <summary>
        /// The command parameter is ignored. Single sign-on alone is enough; otherwise email,
        /// password and server must all be non-empty. A null value throws on Length.
        /// </summary>
        private bool CanLoginExecute(bool notUsed)
        {
            return (EmailAddress.Length > 0
                    && DisplayedPassword.Length > 0
                    && ServerName.Length > 0) || IsSingleSignOnLoginEnabled;
        }

        private void ProxySetupExecute()
        {
            var proxyView = _container.Resolve<IProxyView>();
            ProxyViewModel = proxyView.ViewModel;
            RegionTool.AddView(proxyView);
        }

        private bool CanProxySetupExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the change-password view. The proxy is applied only when enabled here and is never
        /// cleared. Federated single sign-on users are refused, and the view is not shown if the
        /// password policy lookup fails.
        /// </summary>
        private void ChangePasswordExecute()
        {
            if (ProxyViewModel.Enabled)
            {
                SetProxy();
            }

            // Registered explicitly, because the federated check below is the first service call
            // on this path.
            RegisterLoginService();

            if (LoginService.IsFederatedSsoUser(EmailAddress))
            {
                System.Windows.MessageBox.Show(System.Windows.Application.Current.MainWindow,
                          ErrorCode.SSOFederatedUserNotAllowed.ToLocalizedString(), string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            var changePasswordView = _container.Resolve<IChangePasswordView>();
            // UpdatePassword is subscribed on each resolved view's view model. It performs the
            // server call when the user submits.
            changePasswordView.ViewModel.UpdatePassword += UpdatePassword;
            changePasswordView.ViewModel.RequiresOldPassword = true;
            var ignorePasswordPolicy = Convert.ToBoolean(ConfigurationManager.AppSettings["IgnorePasswordPolicy"]);
            PasswordPolicy passwordPolicy = null;
            if (!LookupPasswordPolicy(ref passwordPolicy))
            {
                return;
            }

            changePasswordView.ViewModel.PasswordPolicy = passwordPolicy;
            ChangePasswordViewModel = changePasswordView.ViewModel;
            RegionTool.AddView(changePasswordView);
        }

        private bool CanChangePasswordExecute()
        {
            return EmailAddress.Length > 0
                   && ServerName.Length > 0;
        }

        /// <summary>
        /// Asks for confirmation and then requests a password reset email. Federated users get a
        /// synthetic fault, so they follow the same message path as a server refusal.
        /// </summary>
        private void ResetPasswordExecute()
        {
            if (ProxyViewModel.Enabled)
            {
                SetProxy();
            }

            if (_userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToResetYourPasswordCaption,
                    ProjectResources.ResetPasswordTitle) != MessageBoxResult.Yes)
                return;

            // Switches back to the email-first layout with single sign-on off, unless it is
            // already shown.
            if(!IsSSO)
            {
                IsSSO = true;
                EnableEmail = true;
                IsNotSSO = false;
                IsSingleSignOnLoginEnabled = false;
            }

            try
            {
                _customLogger.LogInfo("Resetting password for user " + EmailAddress);
                using (_customLogger.CreateInfoScope("ILoginService.ForgotPassword"))
                {
                    if (LoginService.IsFederatedSsoUser(EmailAddress))
                    {
                        throw new FaultException<TransferErrorCode>(new TransferErrorCode
                        {
                            Status = ErrorCode.SSOFederatedUserNotAllowed
                        });
                    }

                    LoginService.ForgotPassword(EmailAddress);
                }
                _userMessageService.ShowMessage(ProjectResources.PasswordResetCaption, PasswordResources.PasswordValidationTitle);
            }

            catch (FaultException ex)
            {
                // Untyped faults show no message and are only logged below.
                var faultException = ex as FaultException<TransferErrorCode>;

                if (faultException != null)
                {
                    if (faultException.Detail.Status == ErrorCode.UserNotAuthorizedOnTMS)
                    {
                        _userMessageService.ShowErrorMessage(PasswordResources.UseAdministrationWebsiteErrorMessage,
                                                    PasswordResources.InvalidAdminUserActionTitle);
                    }
                    else
                    {
                        _userMessageService.ShowMessage(faultException.Detail.Status.ToLocalizedString(), ProjectResources.FailedToResetPasswordCaption);
                    }
                }
                _customLogger.LogError("Exception thrown when resetting user password on server.", ex);
            }
            catch (ProtocolException ex)
            {
                _userMessageService.ShowMessage(PasswordResources.ProxyFailedError, PasswordResources.ProxyFailedTitle);
                _customLogger.LogError("Exception thrown when resetting user password on server.", ex);
            }
        }

        private bool ResetPasswordCanExecute()
        {
            return EmailAddress.Length > 0
                   && ServerName.Length > 0;
        }

        /// <summary>
        /// Ends the process. An active single sign-on session is logged out first, so its browser
        /// thread is shut down.
        /// </summary>
        private void CancelUpgradeExecute()
        {
            // When the login is cancelled we want to make sure that all threads are closed off and unloaded
            // because the Single Sign In token render occurs in a different thread object.
            // Just destroying app through Kill eliminates the need for Logout and reloght without SSO.
            if (IsSingleSignOnLoginEnabled && SingleSignOnToken != null)
            {
                // The single sign in information which causes the rendering thread to spin is still attached
                // to the login page window. We  still need to tell the threads to destroy themselves before they
                // are killed.
                LogoutSingleSignOn();
            }

            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private bool CancelUpgradeCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Shows an indeterminate progress bar and starts the client installer from the address the
        /// server sent.
        /// </summary>
        private void UpgradeExecute()
        {
            IsUpgrading = true;
            UpgradeProgressBarViewModel.ProgressValue = 0;
            UpgradeProgressBarViewModel.IsProgressBarIndeterminate = true;
            _customLogger.LogInfo(string.Format("Upgrading Software from url: {0}", _loginResult.ClientInstallInfo.Url));
            SoftwareUpgradeTool.UpgradeInBackground(_loginResult.ClientInstallInfo.Url, _customLogger, progressBarViewModel: UpgradeProgressBarViewModel);
            IsUpgrading = false;
        }

        private void UpgradeCultureExecute()
        {
            IsUpgrading = true;
            UpgradeProgressBarViewModel.ProgressValue = 0;
            UpgradeProgressBarViewModel.IsProgressBarIndeterminate = true;
            _customLogger.LogInfo(string.Format("Upgrading culture from url: {0}", _loginResult.ClientInstallInfo.Url));
            // The culture preference's update flag is cleared and saved before the installer
            // starts.
            var culturePreferences = new CulturePreferences(_container.Resolve<IClientConfigurationDataService>());
            culturePreferences.Deserialize();
            culturePreferences.RequiresUpdate = false;
            culturePreferences.Serialize();
            // Passes the folder of the entry assembly to the installer as its install directory
            // property.
            var parameters = string.Format(@"/V""APEXINSTALLDIR=\""{0}""\""", Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));
            SoftwareUpgradeTool.UpgradeInBackground(_loginResult.ClientInstallInfo.CultureUrl, _customLogger, parameters, UpgradeProgressBarViewModel);
            IsUpgrading = false;
        }

        private bool UpgradeCanExecute()
        {
            return !IsUpgrading;
        }

        /// <summary>
        /// Requires a valid admin session in the container and a selected customer.
        /// </summary>
        private bool SupportCustomerCanExcecute()
        {
            return _container.Resolve<AdminUserSession>().IsValid
                   && CurrentCustomer != null;
        }

        /// <summary>
        /// For example, 5 days gives the formatted many-days message, 1 gives the one-day message,
        /// and 0 or less gives the expires-today message. A Yes answer opens the change-password
        /// view only if email and server are filled in.
        /// </summary>
        private void DisplayPasswordExpireNotification(short daysLeftUntilPasswordExpiration)
        {
            string message;
            if (daysLeftUntilPasswordExpiration > 1)
            {
                message = string.Format(ProjectResources.PasswordExpireMessage, daysLeftUntilPasswordExpiration);
            }
            else if (daysLeftUntilPasswordExpiration == 1)
            {
                message = ProjectResources.PasswordExpireOneDayMessage;
            }
            else
            {
                message = ProjectResources.PasswordExpireTodayMessage;
            }

            if (System.Windows.MessageBox.Show(
                  System.Windows.Application.Current.MainWindow, message,
                  ProjectResources.PasswordExpireCaption, MessageBoxButton.YesNo,
                  MessageBoxImage.Asterisk) == MessageBoxResult.Yes && CanChangePasswordExecute())
            {
                ChangePasswordExecute();
            }
        }

        /// <summary>
        /// Shows the notice and opens the change-password view. The state is then set back to
        /// PromptLogin, replacing the Failed state set by HandleLoginException.
        /// </summary>
        private void DisplayPasswordHasExpiredNotification()
        {
            System.Windows.MessageBox.Show(System.Windows.Application.Current.MainWindow, ProjectResources.PasswordHasExpiredMessage,
                   ProjectResources.PasswordHasExpiredTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);

            ChangePasswordExecute();
            LoginState = LoginState.PromptLogin;
        }

        /// <summary>
        /// Called by the change-password view model with the old and new passwords. e.Handled
        /// becomes true only after the server accepts the change.
        /// </summary>
        private void UpdatePassword(object sender, UpdatePasswordEventArgs e)
        {
            try
            {
                _customLogger.LogInfo("Updating password for user " + EmailAddress);
                e.Handled = false;

                using (_customLogger.CreateInfoScope("ILoginService.ChangePassword"))
                {
                    LoginService.ChangePassword(EmailAddress, e.OldPassword, e.NewPassword);
                }
                _userMessageService.ShowMessage(ProjectResources.PasswordUpdateSuccessfulMessage, PasswordResources.PasswordValidationTitle);

                // After a successful change, the box shows the placeholder and _password holds the
                // new secret, which is saved if the user chose to be remembered.
                DisplayedPassword = _mockPassword;
                _password = e.NewPassword;

                if (RememberCredentials)
                {
                    SavePreferences();
                }

                e.Handled = true;
            }
            catch (FaultException<TransferErrorCode> ex)
            {
                if (ex.Detail.Status == ErrorCode.UserNotAuthorizedOnTMS)
                {
                    _userMessageService.ShowErrorMessage(PasswordResources.UseAdministrationWebsiteErrorMessage,
                            PasswordResources.InvalidAdminUserActionTitle);
                }
                else if (ex.Detail.Status == ErrorCode.PasswordValidationInvalidValue)
                {
                    _userMessageService.ShowErrorMessage(PasswordResources.IncorrectCurrentPasswordCaption);
                }
                else
                {
                    _userMessageService.ShowMessage(ex.Detail.Status.ToLocalizedString(), PasswordResources.PasswordValidationTitle);
                }

                _customLogger.LogError("Exception thrown when updating user password on server.", ex);
            }
            catch (FaultException<PasswordPolicyViolation[]> ex)
            {
                _customLogger.LogError("Exception thrown when updating user password on server.", ex);
                // Only password-history violations produce a message. Other violation types are
                // logged but not shown.
                foreach (var passwordPolicyViolation in ex.Detail)
                {
                    if (passwordPolicyViolation.Type == PasswordPolicyViolation.ViolationType.PasswordHistory)
                    {
                        _userMessageService.ShowMessage(PasswordResources.PasswordAlreadyUsed);
                    }
                }
            }
            catch (ProtocolException ex)
            {
                _userMessageService.ShowMessage(PasswordResources.ProxyFailedError, PasswordResources.ProxyFailedTitle);
                _customLogger.LogError("Exception thrown when updating user password on server.", ex);
            }
        }

        /// <summary>
        /// Returns true only after a successful lookup. An empty email returns false with no
        /// message, and a failed lookup shows an error box and returns false.
        /// </summary>
        private bool LookupPasswordPolicy(ref PasswordPolicy passwordPolicy)
        {
            if (EmailAddress.Length > 0)
            {
                using (_customLogger.CreateInfoScope("ILoginService.LookupPasswordPolicy"))
                {
                    try
                    {
                        passwordPolicy = LoginService.LookupPasswordPolicy(EmailAddress);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (ex is FaultException<TransferErrorCode>)
                        {
                            var status = ((FaultException<TransferErrorCode>) ex).Detail.Status;
                            MessageBox.Show(System.Windows.Application.Current.MainWindow, status.ToLocalizedString(), string.Empty,
                                MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        else
                        {
                            MessageBox.Show(System.Windows.Application.Current.MainWindow,
                                ProjectResources.FailedToConnectToServerError, string.Empty, MessageBoxButton.OK,
                                MessageBoxImage.Error);
                        }

                        _customLogger.LogError("LookupPasswordPolicy failed", ex);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A command-line SSO URL skips reading the file, so the values come from a
        /// LoginPreferences object that was not deserialized.
        /// </summary>
        private void LoadPreferences()
        {
            if (!IsSingleSignOnLoginEnabled)
            {
              _loginPreferences.Deserialize();
            }
            _customLogger.LogInfo(_loginPreferences.ToString());

            EmailAddress = _loginPreferences.EmailAddress;
            RememberCredentials = _loginPreferences.Remember;
            ServerName = _loginPreferences.ServerName;
            FavoriteServerNames = _loginPreferences.FavoriteServerNames;
            LastDiagnosticsUpdate = _loginPreferences.LastDiagnosticsUpdate;
            AcknowledgedPlanningAnniversaryDateTime = _loginPreferences.AcknowledgedPlanningAnniversaryDateTime;

            // A failed decryption returns null, which the check below treats like an empty
            // password.
            _password = DecryptPassword(_loginPreferences.EncryptedPassword);
            if (string.IsNullOrEmpty(_password))
            {
                DisplayedPassword = string.Empty;
            }
            else
            {
                DisplayedPassword = _mockPassword;
            }
        }

        /// <summary>
        /// A null input gives an empty string. A cryptographic failure shows a message and returns
        /// null.
        /// </summary>
        private string DecryptPassword(byte[] encryptedPassword)
        {
            try
            {
                string password = string.Empty;

                if (encryptedPassword != null)
                {
                    password = PasswordTool.Decrypt(encryptedPassword, DataProtectionScope.CurrentUser);
                }

                return password;
            }
            catch (CryptographicException ex)
            {
                _customLogger.LogError("Failed to decrypt login password.");
                _customLogger.LogError("Exception thrown when decrypting login password from preferences file", ex);

                _userMessageService.ShowMessage(
                    ProjectResources.LoadLoginPreferencesError);
            }

            return null;
        }

        /// <summary>
        /// Shares Encrypt with the token path, but reports failures with a user message.
        /// </summary>
        private byte[] EncryptPassword(string password)
        {
            try
            {
                return Encrypt(password);
            }
            catch (CryptographicException ex)
            {
                _customLogger.LogError("Exception thrown when encrypting proxy password for preferences file", ex);

                _userMessageService.ShowMessage(
                    ProjectResources.SaveProxyPreferencesError);
            }

            return null;
        }

        /// <summary>
        /// Failures are only logged. A null return leaves no token stored.
        /// </summary>
        private byte[] EncryptGP2Token(string token)
        {
            try
            {
                return Encrypt(token);
            }
            catch (CryptographicException ex)
            {
                _customLogger.LogError("Exception thrown when encrypting token for preferences file", ex);
            }

            return null;
        }

        /// <summary>
        /// Null or empty input returns null, not an encrypted empty value. Data is bound to the
        /// current Windows user.
        /// </summary>
        private byte[] Encrypt(string value)
        {
            byte[] encryptedBytes = null;

            if (value != null && value.Length > 0)
            {
                encryptedBytes = PasswordTool.Encrypt(value, DataProtectionScope.CurrentUser);
            }

            return encryptedBytes;
        }
        /// <summary>
        /// Resets the saved preferences to defaults but keeps the current server, adding it to the
        /// favorites if missing.
        /// </summary>
        private void ClearPreferences()
        {
            _loginPreferences.Default();
            _loginPreferences.ServerName = ServerName;
            if (!_loginPreferences.FavoriteServerNames.Contains(ServerName))
            {
                _loginPreferences.FavoriteServerNames.Add(ServerName);
            }
            _customLogger.LogInfo(_loginPreferences.ToString());
            _loginPreferences.Serialize();
        }

        /// <summary>
        /// With default settings, asks the system proxy for the server address, enables default
        /// credentials on the inner proxy, and registers the result. Otherwise it installs the
        /// user's proxy and credentials process-wide.
        /// </summary>
        private void SetProxy()
        {
            if (ProxyViewModel.UseDefaultSettings)
            {
                // DisableHttps chooses HTTP instead of HTTPS. A missing setting gives false, so
                // HTTPS is used.
                var transferProtocol = Convert.ToBoolean(ConfigurationManager.AppSettings["DisableHttps"]) ? Uri.UriSchemeHttp : Uri.UriSchemeHttps;
                var serverUri = $"{transferProtocol}://{ServerName}";

                var systemDefaultProxyUri = WebRequest.GetSystemWebProxy().GetProxy(new Uri(serverUri));

                try
                {
                    // Reaches a non-public WebProxy property of the default proxy through
                    // reflection. If it is missing, the error is only logged and the default
                    // credentials stay unchanged.
                    var property = WebRequest.DefaultWebProxy.GetType().GetProperty("WebProxy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    var propertyValue = property.GetValue(WebRequest.DefaultWebProxy, null);

                    ((WebProxy)propertyValue).UseDefaultCredentials = true;
                }
                catch (Exception ex)
                {
                    _customLogger.LogInfo("Error: Failed to resolve DefaultWebProxy: " + ex);
                }

                ProxyPreferences proxyPreferences = new ProxyPreferences()
                {
                    Enabled = true,
                    UseDefaultSettings = true,

                };

                //GetProxy returns the same URI when it can't resolve a default value.
                //Note that this Uri is domain:port meaning we have to always manually destroy the scheme from the ServerName entered.
                if (systemDefaultProxyUri.Host != ServerName)
                {
                    // A proxy host different from the server means the system found a proxy. Its
                    // host and port are recorded.
                    proxyPreferences.URL = systemDefaultProxyUri.Host;
                    proxyPreferences.Port = systemDefaultProxyUri.Port;
                    _customLogger.LogInfo($"Setting proxy using default settings: Url:{systemDefaultProxyUri.Host} Port:{systemDefaultProxyUri.Port}");
                }
                else
                {
                    proxyPreferences.URL = null;
                    // Port -1 with no URL records that the system has no proxy for this server.
                    proxyPreferences.Port = -1;
                }

                // The container holds the proxy preferences so other services can read them.
                _container.RegisterInstanceAsSingleton(proxyPreferences, new UserSessionLifetimeManager());
            }
            else
            {
                // Replaces the process-wide default proxy, so every later WebRequest uses this
                // host, port and these credentials.
                WebRequest.DefaultWebProxy = new WebProxy(ProxyViewModel.URL, ProxyViewModel.Port);
                WebRequest.DefaultWebProxy.Credentials = new NetworkCredential(ProxyViewModel.UserID, ProxyViewModel.Password);
                _container.RegisterInstanceAsSingleton(ProxyViewModel.ProxyPreferences, new UserSessionLifetimeManager());
            }
        }

        private void ClearProxy()
        {
            // A null default proxy means WebRequest calls connect directly. The view model's
            // preferences are still registered.
            WebRequest.DefaultWebProxy = null;
            _container.RegisterInstanceAsSingleton(ProxyViewModel.ProxyPreferences, new UserSessionLifetimeManager());
        }

        /// <summary>
        /// Does nothing without messages. Otherwise the view is built on the UI thread, and the
        /// calling background thread waits. The view is shown only if Populate leaves something to
        /// display.
        /// </summary>
        private void ShowSystemMessages()
        {
            if (_loginResult.SystemMessages == null || !_loginResult.SystemMessages.Any())
            {
                return;
            }

            ThreadHelper.RunOnUIAndWait(() =>
                {
                    var systemMessagesView = _container.Resolve<SystemMessagesView>();
                    systemMessagesView.ViewModel.Populate(_loginResult.SystemMessages);

                    if (!systemMessagesView.ViewModel.HasMessagesToDisplay)
                    {
                        return;
                    }

                    using (new ApplicationWaitService())
                    {
                        RegionTool.AddView(systemMessagesView);
                    }
                });
        }

        /// <summary>
        /// Builds the login service address from the scheme, ServerName and the fixed service path,
        /// and registers it. The administration service uses the configured or default
        /// administration host, not ServerName. Both addresses are also published to the
        /// application object.
        /// </summary>
        private void RegisterLoginService()
        {
            if (!_loginServiceInitialized)
            {
                var transferProtocol = Convert.ToBoolean(ConfigurationManager.AppSettings["DisableHttps"]) ? Uri.UriSchemeHttp : Uri.UriSchemeHttps;

                var loginServiceUrl = string.Format(@"{0}://{1}/Login/LoginService.svc", transferProtocol, ServerName);
                _container.RegisterApexServiceChannelType<ILoginService>(loginServiceUrl);

                var administrationServerName = ConfigurationManager.AppSettings["AdministrationServerName"] ?? ServerHostNames.FenrarioAnywhereAdministrationServerName;
                var administrationServiceUrl = string.Format(@"{0}://{1}/Administration/AdministrationService.svc", transferProtocol, administrationServerName);
                _container.RegisterApexServiceChannelType<IAdministrationService>(administrationServiceUrl);

                var applicationInfo = System.Windows.Application.Current as IApplicationInfo;
                if (applicationInfo != null)
                {
                    applicationInfo.LoginServiceUrl = loginServiceUrl;
                    applicationInfo.AdministrationServiceUrl = administrationServiceUrl;
                }

                _loginServiceInitialized = true;
            }
        }

        /// <summary>
        /// Appends the server environment in parentheses, for example an environment "QA" gives the
        /// title followed by " (QA)". Without a result or environment, the plain title is returned.
        /// </summary>
        private string GetApplicationTitleInfo()
        {
            if (_loginResult == null || string.IsNullOrEmpty(_loginResult.Environment))
            {
                return ApplicationInfoTool.ApplicationTitle;
            }
            return string.Format("{0} ({1})", ApplicationInfoTool.ApplicationTitle, _loginResult.Environment);
        }
        /// <summary>
        /// Turns on GP2 single sign-on and shows the browser view. When no URL is set yet, it
        /// builds one from the configured or default server, the escaped email and the client type.
        /// </summary>
        private void ShowSSOGP2Login()
        {
            IsSingleSignOnLoginEnabled = true;
            IsGP2 = true;
            var ssoLoginView = _container.Resolve<SSOLoginView>();
            // The view raises this when it finds the token. SSOTokenFound then stores it and
            // starts the login.
            ssoLoginView.TokenFoundHandler += SSOTokenFound;

            var singleSignOnServerName = ConfigurationManager.AppSettings["FenrarioAnywhereLatitudeServerName"];
            if (string.IsNullOrEmpty(SingleSignOnLoginUrl))
            {
                // Escaped so characters such as "+" or "&" in the email do not break the query
                // string.
                var emailAddress = Uri.EscapeDataString(EmailAddress);
                var idpIdToLogInWith = $"code=&state=&email={emailAddress}&clientType={ROUTENAV}";

                // The URL is kept in a field shared with ShowSSOLogin and the command line. Once
                // set, it is reused for later calls until LogoutSingleSignOn clears it.
                SingleSignOnLoginUrl = singleSignOnServerName != null
                    ? $"{singleSignOnServerName}/Account/AuthenticateGP2?{idpIdToLogInWith}"
                    : $"{ServerHostNames.FenrarioAnywhereLatitudeServerName}/Account/AuthenticateGP2?{idpIdToLogInWith}";
            }

            ssoLoginView.IsGP2 = true;
            ssoLoginView.URL = SingleSignOnLoginUrl;
            _customLogger.LogDebug("Single Sign On URL: " + SingleSignOnLoginUrl);
            RegionTool.AddView(ssoLoginView);
        }

        /// <summary>
        /// Turns on federated single sign-on and shows the browser view. When no URL is set yet, it
        /// uses the configured or default server plus the authenticate path.
        /// </summary>
        private void ShowSSOLogin()
        {
            IsSingleSignOnLoginEnabled = true;
            IsGP2 = false;
            var ssoLoginView = _container.Resolve<SSOLoginView>();
            ssoLoginView.TokenFoundHandler += SSOTokenFound;

            var singleSignOnServerName = ConfigurationManager.AppSettings["FenrarioAnywhereLatitudeServerName"];
            if (string.IsNullOrEmpty(SingleSignOnLoginUrl))
            {
                SingleSignOnLoginUrl = singleSignOnServerName != null
                    ? $"{singleSignOnServerName}{_loginEndpoint}"
                    : $"{ServerHostNames.FenrarioAnywhereLatitudeServerName}{_loginEndpoint}";
            }

            ssoLoginView.URL = SingleSignOnLoginUrl;
            _customLogger.LogDebug("Single Sign On URL: " + SingleSignOnLoginUrl);
            RegionTool.AddView(ssoLoginView);
        }

        private void ShowPrivacyNotice()
        {
            var privacyNotice = _container.Resolve<PrivacyNoticeView>();
            RegionTool.AddView(privacyNotice);
        }

        /// <summary>
        /// Handler for the JWT token returned by the Sign On (SSO) browser login.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SSOTokenFound(object sender, JwtTokenEventArgs e)
        {
            // Stores both tokens and stamps the current time. LoadPersistedGP2Settings later
            // compares this time against its 58-minute window.
            SingleSignOnToken = e.Token;
            RefreshSingleSignOnToken = e.RefreshToken;
            GP2TokenRenewalDateTime = DateTime.Now;
            // A token login never ignores upgrades on its first attempt.
            LoginExecute(false /* ignoreUpgrade */);
        }


        /// <summary>
        /// Set true for the password layout by ValidateMailAddress and ValidateEmail, and set false
        /// by LoginExecute and the reset paths.
        /// </summary>
        public bool IsNotSSO
        {
            get
            {
                return _isNotSSO;
            }
            set
            {
                _isNotSSO = value;
                OnPropertyChanged("IsNotSSO");
            }
        }

        public bool EnableEmail
        {
            get
            {
                return _enableEmail;
            }
            set
            {
                _enableEmail = value;
                OnPropertyChanged("EnableEmail");
            }
        }

        public bool IsSSO
        {
            get
            {
                return _isSSO;
            }
            set
            {
                _isSSO = value;
                OnPropertyChanged("IsSSO");
            }
        }

        #endregion //Private Methods

        #region Planning Term Anniversary Notification

        public bool _isSSO;
        private bool _enableEmail;
        private bool _isNotSSO;
        /// <summary>
        /// The real password used for login and saving, kept separate from DisplayedPassword so the
        /// placeholder is never sent.
        /// </summary>
        private string _password;

        /// <summary>
        /// Runs when the anniversary check event fires. With a planning license, it warns from day
        /// 359 of the term until the user acknowledges. The condition reads as (customer has
        /// Planning) OR the user has planning permission.
        /// </summary>
        void HandlePlanningTermAnniversaryCheckEvent(object o)
        {
            if(CurrentCustomer != null && CurrentCustomer.PurchasedModules.HasFlag(PurchasableModules.Planning) || UserPermissions.HasPlanning)
            {
                if(_licenseInfoService.PlanningLicenseInfo != null)
                {
                    //Start the notifier the 2nd time one week out before 1 year is over, then every day until an year is complete in case they did not get back planning issue.
                    DateTime planningTermStartDate = _licenseInfoService.PlanningLicenseInfo.PlanningTermStartDate;
                    // For example, for a term starting on day 0, notices begin on day 359 and name
                    // day 366 as the ending date.
                    if (DateTime.Today >= planningTermStartDate.AddDays(359))
                    {
                        //If we have not done any notification to the user yet due to this license being associated with the customer.
                        if (planningTermStartDate.AddDays(359) > AcknowledgedPlanningAnniversaryDateTime)
                        {
                            //time to notify that term is about to end, save it
                            if (DisplayPlanningTermAnniversaryNotification(planningTermStartDate.AddDays(366)))
                            {
                                // Stored only when the dialog reports that no further messages are
                                // wanted. An acknowledgement on day 360 makes day 359 no longer
                                // later than it, so no more notices appear this term.
                                AcknowledgedPlanningAnniversaryDateTime = DateTime.Today;
                                SavePreferences();
                            }
                        }
                        //Else, we are 2nd warning or beyond, and had warned the user sometime back.
                    }
                }
            }
        }
     
        /// <summary>
        /// Shows an ending-soon message up to the ending date and an ended message after it. It
        /// returns the dialog's no-further-messages choice.
        /// </summary>
        private bool DisplayPlanningTermAnniversaryNotification(System.DateTime endingDate)
        {
            bool noFurtherMessages;
            if ((DateTime)Date.Today <= endingDate)
            {
                _userMessageService.ShowWarningMessage(string.Format(ProjectResources.PlanningTermEndingSoonMessage, endingDate.ToString()),
                           ProjectResources.PlanningTermEndedTitle, out noFurtherMessages);
            }
            else
            {
                _userMessageService.ShowWarningMessage(string.Format(ProjectResources.PlanningTermEndedMessage, endingDate.ToString()),
                           ProjectResources.PlanningTermEndedTitle, out noFurtherMessages);
            }

            return noFurtherMessages;
        }//display

        #endregion //Planning Term Anniversary Notification

        /// <summary>
        /// Every access first makes sure the channels are registered for the current ServerName, so
        /// callers need no separate registration step.
        /// </summary>
        private ILoginService LoginService
        {
            get
            {
                RegisterLoginService();

                return _container.Resolve<ILoginService>();
            }
        }

        /// <summary>
        /// Created on first use from the current thread culture with backward compatibility off.
        /// LoginExecute and ProcessLoginResult change its flags in place.
        /// </summary>
        private CultureOptions CultureOptions
        {
            get
            {
                if (_cultureOptions == null)
                {
                    _cultureOptions = new CultureOptions
                    {
                        Name = Thread.CurrentThread.CurrentCulture.Name,
                        UseCultureVersionBackwardsCompatibility = false,
                    };
                }
                return _cultureOptions;
            }
            set
            {
                _cultureOptions = value;
            }
        }
    }
}
