/*
 * Registers the login area's data services, views, view models and caches with the Unity
 * container, adds the File and Help menu entries and the shell toolbar items, and drives the modal
 * login window around the shell. ShowLoginView must run first: it creates the login window and
 * stores the shell window, and SetLoginState, SetLoginPercentComplete and ResetCulture dereference
 * that window. Returning to the shell is a chain of one-shot event handlers. A dock-manager reset
 * subscribes to the perspective-restored event, and that handler shows the shell, publishes the
 * restored-settings events and hides the login window. During logout, minimizing the shell waits
 * for the shell-settings-saved event instead.
 */
using DevExpress.Xpf.Core;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Search.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Apex.Client.WPF.Modules.Login.Events;
using Fenrario.Apex.Client.WPF.Modules.Login.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Login.Resources;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Login.Views;
using Fenrario.Base.MindTouch;
using Fenrario.Base.MindTouch.Interfaces;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using ProjectResources = Fenrario.Apex.Client.WPF.Modules.Login.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Login
{
    /// <summary>
    /// Prism module holding the login window and shell window as shared state between the public
    /// login calls and the event handlers it subscribes to the aggregator.
    /// </summary>
    public class LoginModule : BaseModule
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUserMessageService _userMessageService;
        private readonly IApplicationCommandManager _applicationCommandManager;
        /// <summary>
        /// Created once in the constructor and reused by the File menu's region-context entry, so
        /// its can-execute check is evaluated against live session state each time.
        /// </summary>
        private readonly ICommand _editRegionContextCommand;
        /// <summary>
        /// Null until the first ShowLoginView call; after that the same instance is reused for
        /// every later login.
        /// </summary>
        private LoginWindow _loginWindow;
        /// <summary>
        /// Replaced on every ShowLoginView call; the shell-settings-saved and perspective-restored
        /// handlers show or minimize whichever window was stored last.
        /// </summary>
        private Window _shellWindow;
        private const string _privacyPolicyEndpoint = @"/privacy-policies";

        public LoginModule(IUnityContainer container, IApplicationCommandManager applicationCommandManager,
            IEventAggregator eventAggregator, ICustomLogger logger,
            IUserMessageService userMessageService) : base(container, logger)
        {
            _container = container;
            _applicationCommandManager = applicationCommandManager;
            _logger = logger;
            _eventAggregator = eventAggregator;
            _userMessageService = userMessageService;
            _editRegionContextCommand = new DelegateCommandEx(EditRegionContextExecute, EditRegionContextCanExecute);
        }

        public override void Initialize()
        {
            // Registrations come before the menu items, whose commands later resolve types such as
            // IRegionContextView and IMindTouchService from these registrations when executed.
            RegisterViewsAndServices();
            AddMenuItems();
        }

        /// <summary>
        /// Left empty; the business unit and region caches are registered as scoped singletons in
        /// RegisterViewsAndServices instead.
        /// </summary>
        public override void RegisterEntityCaches()
        {
        }

        /// <summary>
        /// Requires ShowLoginView to have run, since the login window is dereferenced immediately.
        /// The single sign-on logout runs before the new state is assigned, and the log file
        /// username is cleared on every state change, not only on logout.
        /// </summary>
        public void SetLoginState(LoginState newState, bool isAppClosing = false)
        {
            if (_loginWindow.ViewModel.IsSingleSignOnLoginEnabled && newState == LoginState.LoggingOut)
            {
                _loginWindow.ViewModel.LogoutSingleSignOn(isAppClosing);
            }

            // A failed login or a single sign-on prompt means a fresh login will follow, so the
            // dock-reset handler is armed to bring the shell back once that login finishes
            // restoring the layout.
            if (newState == LoginState.Failed || newState == LoginState.PromptSingleSignOnLogin)
            {
                _eventAggregator.GetEvent<DockManagerResetEvent>().Subscribe(HandleDockManagerResetEvent);
            }
            _loginWindow.ViewModel.LoginState = newState;
            LogfilePathRetriever.SetUsername(null);
        }

        public void SetLoginPercentComplete(double percentComplete)
        {
            _loginWindow.ViewModel.LoginPercentComplete = percentComplete;
        }

        /// <summary>
        /// Resolves the login window once and registers that instance, so later
        /// Resolve&lt;LoginWindow&gt; calls elsewhere get the same window. It then hides the shell
        /// and shows the login window modally, so the caller waits inside ShowDialog.
        /// </summary>
        public void ShowLoginView(Window shellWindow)
        {
            _shellWindow = shellWindow;
            if (_loginWindow == null)
            {
                _loginWindow = _container.Resolve<LoginWindow>();
                _container.RegisterInstance(_loginWindow);
            }

            // Same arming as in SetLoginState, covering a state that was set before this call.
            if (_loginWindow.ViewModel.LoginState == LoginState.Failed || _loginWindow.ViewModel.LoginState == LoginState.PromptSingleSignOnLogin)
            {
                _eventAggregator.GetEvent<DockManagerResetEvent>().Subscribe(HandleDockManagerResetEvent);
            }

            // While logging out, the shell is only minimized after its settings have been saved,
            // through HandleShellSettingsSavedEvent; in any other state it is minimized at once.
            if (_loginWindow.ViewModel.LoginState == LoginState.LoggingOut)
            {
                _eventAggregator.GetEvent<ShellSettingsSavedEvent>().Subscribe(HandleShellSettingsSavedEvent);
            }
            else
            {
                _shellWindow.WindowState = WindowState.Minimized;
            }

            // Restart login process
            if (_loginWindow.IsVisible && _loginWindow.ViewModel.LoginState == LoginState.LoggingOut)
            {
                // WPF only allows ShowDialog on a hidden window, so a login window still visible
                // from the logout flow is hidden before being shown modally again.
                _loginWindow.Hide();
            }
            _shellWindow.Hide();
            _loginWindow.ShowDialog();
        }

        public void ResetCulture()
        {
            _loginWindow.ViewModel.ResetCulture();
        }

        #region private methods

        /// <summary>
        /// Returns false only when all four conditions hold. With save-on-demand and a session
        /// whose EntityKey is 5, a refreshing territory store disables the command. With EntityKey
        /// 0, or with no current session, it stays enabled even while refreshing.
        /// </summary>
        private bool EditRegionContextCanExecute()
        {
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.EntityKey > 0 && Container.Resolve<ITerritoryDataStore>().IsRefreshing)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the region context view. With save-on-demand and unsaved session changes the user
        /// is prompted first, and only a Cancel answer stops here; any other answer continues to
        /// the view.
        /// </summary>
        private void EditRegionContextExecute()
        {
            if (UserPermissions.HasSaveOnDemand)
            {
                if (PlanningSessionContext.Current?.Session?.HasUnsavedChanges == true)
                {
                    if (_userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }
            }

            IRegionContextView regionContextView = _container.Resolve<IRegionContextView>();
            // If either business unit list is null, nothing is shown and no message is given.
            if (regionContextView.ViewModel.AllBusinessUnits != null &&
                regionContextView.ViewModel.RegionsInCurrentBusinessUnit != null)
            {
                RegionTool.AddView(regionContextView);
            }
        }

        /// <summary>
        /// Unity registrations without a lifetime manager yield a new instance per Resolve. The
        /// business unit and region caches and the map rendering configuration share
        /// RegionContextLifetimeManager, CustomerLicenseInfoService uses
        /// UserSessionLifetimeManager, and the MindTouch configuration service is kept as one
        /// instance per container.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            _container.RegisterType<IEntityDataService<Customer>, CustomerDataService>();
            _container.RegisterType<IWorkspaceContainerView, WorkspaceContainerView>();
            _container.RegisterType<IEntityDataService<BusinessUnit>, EntityDataService<BusinessUnit>>();
            _container.RegisterType<EntityPropertyDescriptorList<BusinessUnit>, BusinessUnitPropertyDescriptorList>();
            _container.RegisterTypeAsSingleton<IEntityCache<BusinessUnit>, EntityCache<BusinessUnit>>(new RegionContextLifetimeManager());
            _container.RegisterType<IEntityDataService<Region>, RegionDataService>();
            // RegionDataService is mapped to two interfaces; as a transient type each interface
            // resolves to its own instance.
            _container.RegisterType<IRegionDataService, RegionDataService>();
            _container.RegisterType<EntityPropertyDescriptorList<Region>, RegionPropertyDescriptorList>();
            _container.RegisterTypeAsSingleton<IEntityCache<Region>, EntityCache<Region>>(new RegionContextLifetimeManager());
            _container.RegisterTypeAsSingleton<MapRenderingConfiguration, MapRenderingConfiguration>(new RegionContextLifetimeManager());
            _container.RegisterType<ITitleViewModel, TitleViewModel>();
            // Single Sign On
            _container.RegisterType<IProxyViewModel, ProxyViewModel>();
            // Change Password
            _container.RegisterType<IChangePasswordViewModel, ChangePasswordViewModel>();
            // Region Context
            _container.RegisterType<IRegionContextViewModel, RegionContextViewModel>();
            // Perspective Manager
            _container.RegisterType<ILayoutPerspectiveManagerViewModel, LayoutPerspectiveManagerViewModel>();
            // Enterprise View Manager
            _container.RegisterType<IPrimaryEnterpriseViewManagerViewModel, PrimaryEnterpriseViewManagerViewModel>();

            _container.RegisterType<IProxyView, ProxyView>();
            _container.RegisterType<IChangePasswordView, ChangePasswordView>();
            _container.RegisterType<IRegionContextView, RegionContextView>();
            _container.RegisterType<ISystemInfoDataService, SystemInfoDataService>();
            _container.RegisterType<CustomerLicenseInfoService>(new UserSessionLifetimeManager());
            _container.RegisterType<IMindTouchConfigurationService, MindTouchConfigurationService>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IMindTouchService, RAMindTouchService>();
            _container.RegisterType<IEntityDataService<AuthenticationPolicy>, EntityDataService<AuthenticationPolicy>>();
        }

        /// <summary>
        /// Creates a navigation bar item so that the specified control view type will be displayed in the specified section of the shell.
        /// </summary>
        /// <param name="controlViewType">Type of the control.</param>
        /// <param name="identifier">ID of the bar item.</param>
        /// <param name="caption">Caption of the bar item.</param>
        /// <param name="toolTip">Tooltip of the bar item.</param>
        /// <param name="allowHide">True of the item can be hidden by the user, false otherwise</param>
        /// <param name="purchaseFeature">The associated purchase feature. Specify null if this item corresponds to any purchase feature, or if the item cannot be hidden by the user.</param>
        /// <returns></returns>
        private IApplicationBarControlItem CreateBarControlItem(Type controlViewType, string identifier, string caption, string toolTip, bool allowHide = true, PurchasableFeaturesEx? purchaseFeature = null)
        {
            var ApplicationBarControlItem = _container.Resolve<IApplicationBarControlItem>();
            ApplicationBarControlItem.ControlItemType = controlViewType;
            ApplicationBarControlItem.Caption = caption;
            ApplicationBarControlItem.Identifier = identifier;
            ApplicationBarControlItem.ToolTip = toolTip;
            ApplicationBarControlItem.AllowHide = allowHide;
            ApplicationBarControlItem.PurchasableFeature = purchaseFeature;
            return ApplicationBarControlItem;
        }

        private void AddMenuItems()
        {
            IApplicationMenuItem fileMenuItem = _applicationCommandManager.FileMenu;
            // The region-context entry reuses the single command from the constructor and is tied
            // to the Planning purchasable feature.
            _applicationCommandManager.AddMenuItem(fileMenuItem, "RegionContext", ProjectResources.File_Menu_RegionContext_Title, ProjectResources.File_Menu_RegionContext_Icon, _editRegionContextCommand, true, null, false, ProjectResources.File_Menu_RegionContext_Hint, false, PurchasableFeaturesEx.Planning);
            // Items are added in call order, so the File menu gets region context, then logout,
            // then exit.
            AddLogoutMenu(fileMenuItem);
            AddExitMenu(fileMenuItem);

            IApplicationMenuItem helpMenuItem = _applicationCommandManager.HelpMenu;
            
            _applicationCommandManager.AddMenuItem(helpMenuItem, "SupportAndLearning", ProjectResources.SupportAndLearning_Title, null, new DelegateCommandEx(LaunchSupportAndLearning, _logger, true), false, null, false, ProjectResources.SupportAndLearning_Hint);

            _applicationCommandManager.AddMenuItem(helpMenuItem, "HelpTopics", ProjectResources.Help_Menu_HelpTopics_Title, null, new DelegateCommandEx(LaunchHelpTopics, _logger, true), false, null, false, ProjectResources.Help_Menu_HelpTopics_Hint);
            _applicationCommandManager.AddMenuItem(helpMenuItem, "SendDiagnostics", ProjectResources.Help_Menu_SendDiagnostics_Title, null, new DelegateCommandEx(OpenDiagnosticsInformationDialog, _logger, true), false, null, false, ProjectResources.Help_Menu_SendDiagnostics_Hint);
            _applicationCommandManager.AddMenuItem(helpMenuItem, "PrivacyPolicy", ProjectResources.Help_Menu_PrivacyPolicy_Title, null, new DelegateCommandEx(ShowPrivacyNotice, false), false, null, false, ProjectResources.Help_Menu_PrivacyPolicy_Hint);
            _applicationCommandManager.AddMenuItem(helpMenuItem, "HelpAbout", ProjectResources.Help_Menu_About_Title, null, new DelegateCommandEx(ShowAboutView, false), false, null, false, ProjectResources.Help_Menu_About_Hint);

            // The perspective manager cannot be hidden, so it passes no purchase feature, as the
            // CreateBarControlItem comment requires.
            IApplicationBarControlItem perspectiveManagerBarControlItem = CreateBarControlItem(typeof(LayoutPerspectiveManagerView), "PerspectiveManager", ProjectResources.Perspective_BarControl_Caption, ProjectResources.Perspective_BarControl_Tooltip, false);
            _applicationCommandManager.AddBarControlItem(perspectiveManagerBarControlItem);

            // The enterprise view manager can be hidden and is linked to the EnterpriseView
            // purchase feature.
            IApplicationBarControlItem enterpriseViewManagerBarControlItem = CreateBarControlItem(typeof(PrimaryEnterpriseViewManagerView), "EnterpriseViewManager", ProjectResources.EnterpriseView_BarControl_Caption, ProjectResources.EnterpriseView_BarControl_Tooltip, true, PurchasableFeaturesEx.EnterpriseView);
            _applicationCommandManager.AddBarControlItem(enterpriseViewManagerBarControlItem);

            // Uses the defaults: hideable and not linked to any purchase feature.
            IApplicationBarControlItem unitSystemBarControlItem = CreateBarControlItem(typeof(SearchToolBarView), "SearchBar", ProjectResources.Search_BarControl_Caption, ProjectResources.Search_BarControl_Tooltip);
            _applicationCommandManager.AddBarControlItem(unitSystemBarControlItem);
        }

        private void AddExitMenu(IApplicationMenuItem fileMenuItem)
        {
            IExitApplicationCommand exitApplicationCommand = _container.Resolve<IExitApplicationCommand>();
            // Exit also gets a Ctrl+X key gesture; it is the only entry here given one.
            _applicationCommandManager.AddMenuItem(fileMenuItem, "Exit", ProjectResources.File_Menu_Exit_Title, ProjectResources.File_Menu_Exit_Icon, exitApplicationCommand, false, new KeyGesture(Key.X, ModifierKeys.Control), false, ProjectResources.File_Menu_Exit_Hint);
        }

        private void AddLogoutMenu(IApplicationMenuItem fileMenuItem)
        {
            ILogoutCommand logoutCommand = _container.Resolve<ILogoutCommand>();
            // The logout command comes from the container rather than a local delegate, so its
            // behaviour is defined by the ILogoutCommand registration.
            _applicationCommandManager.AddMenuItem(fileMenuItem, "Logout", ProjectResources.File_Menu_Logout_Title, ProjectResources.File_Menu_Logout_Icon, logoutCommand, true, null, true, ProjectResources.File_Menu_Logout_Hint);
        }

        /// <summary>
        /// Copies the current session's Guid into the resolved SessionHeader before calling the
        /// login service, so the logout request names the session being ended.
        /// </summary>
        public void Logout()
        {
            ILoginService loginService = _container.Resolve<ILoginService>();
            UserSession userSession = _container.Resolve<UserSession>();
            SessionHeader sessionHeader = _container.Resolve<SessionHeader>();
            sessionHeader.SessionGuid = userSession.Guid;
            loginService.Logout(sessionHeader);
        }

        private void LaunchHelpTopics()
        {
            HelpTool.LaunchHelpTopics();
        }

        private void LaunchSupportAndLearning()
        {
            // The single sign-on URI from the MindTouch service is turned to a string and given to
            // Process.Start, which opens it with the system's default handler for that URI.
            var url = _container.Resolve<IMindTouchService>().GetSingleSignOnUri("", "").ToString();
            Process.Start(url);
        }

        private void OpenDiagnosticsInformationDialog()
        {
            // Each Help dialog is resolved fresh from the container and placed through
            // RegionTool.AddView, the same path used for the region context view.
            RegionTool.AddView(_container.Resolve<SendDiagnosticsInformationView>());
        }

        private void ShowAboutView()
        {
            RegionTool.AddView(_container.Resolve<AboutView>());
        }

        private void ShowPrivacyNotice()
        {
            RegionTool.AddView(_container.Resolve<PrivacyNoticeView>());
        }

        /// <summary>
        /// First stage of the return-to-shell chain: it arms the perspective-restored handler and
        /// then removes itself, so one dock reset advances the chain only once.
        /// </summary>
        private void HandleDockManagerResetEvent(object o)
        {
            _eventAggregator.GetEvent<PerspectiveRestoredEvent>().Subscribe(HandlePerspectiveRestoredEvent);
            _eventAggregator.GetEvent<DockManagerResetEvent>().Unsubscribe(HandleDockManagerResetEvent);
        }

        /// <summary>
        /// One-shot handler armed by ShowLoginView during logout; it minimizes the stored shell
        /// window after its settings are saved, then unsubscribes.
        /// </summary>
        private void HandleShellSettingsSavedEvent(object o)
        {
            _shellWindow.WindowState = WindowState.Minimized;
            _eventAggregator.GetEvent<ShellSettingsSavedEvent>().Unsubscribe(HandleShellSettingsSavedEvent);
        }

        /// <summary>
        /// Last stage of the chain: unsubscribes itself first so a later restore does not show the
        /// shell again until a new login arms the chain, then shows the shell window.
        /// </summary>
        private void HandlePerspectiveRestoredEvent(object o)
        {
            _eventAggregator.GetEvent<PerspectiveRestoredEvent>().Unsubscribe(HandlePerspectiveRestoredEvent);
            _shellWindow.Show();

            // Make the settings publish go through the dispatcher queue so app loading completion will be highlighted in all views
            ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Render, () =>
            {
                _eventAggregator.GetEvent<ShellSettingsRestoredEvent>().Publish(null);
                _eventAggregator.GetEvent<CustomerPlanningTermAnniversaryCheckEvent>().Publish(null);

                // The login window is hidden inside the same queued callback, after both events
                // have been published, so it stays up until the shell has handled the restored
                // settings.
                _loginWindow.Hide();
            });
        }

        private IRoutingService RoutingService => _container.Resolve<IRoutingService>();
        #endregion private methods
    }
}
