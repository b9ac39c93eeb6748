/*
 * Starts the WPF client on Prism's Unity bootstrapper: it registers the base services and the
 * login module in the container, applies localizers and display preferences, shows the shell
 * minimized, then subscribes to session and context events, sets up the EO web browser runtime and
 * shows the login view over the shell. The private helpers build the working module set from the
 * user's permissions. They initialize and track those modules in _loadedModules, register and
 * prefetch their entity caches on a background thread, and unload everything again.
 * UnloadApplicationContext saves settings and clears the logged-in flags. It then either tears
 * down the menus and the shell for a new login or stops services when the app is closing.
 */
using DevExpress.Data;
using DevExpress.Utils.Localization;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.NavBar;
using DevExpress.Xpf.Printing;
using EO.Base;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using WPFLocalizeExtension.Engine;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Resources;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Behaviors;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.RegionAdapters;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing;
using Fenrario.Apex.Client.WPF.Infrastructure.Search.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Search.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Exceptions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration;
using Fenrario.Apex.Client.WPF.Modules.Dispatching;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;
using Fenrario.Apex.Client.WPF.Modules.Geocoder;
using Fenrario.Apex.Client.WPF.Modules.Login;
using Fenrario.Apex.Client.WPF.Modules.Maintenance;
using Fenrario.Apex.Client.WPF.Modules.Mapping;
using Fenrario.Apex.Client.WPF.Modules.Options;
using Fenrario.Apex.Client.WPF.Modules.Planning;
using Fenrario.Apex.Client.WPF.Modules.Reporting;
using Fenrario.Apex.Client.WPF.Modules.Routing;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
  public partial class Bootstrapper : UnityBootstrapper
  {
    #region Member Variables

    /// <summary>
    /// Used without a null check by the EO runtime setup, module initialization and the session
    /// handlers, so it has to be assigned before any of them runs.
    /// </summary>
    protected ICustomLogger CustomLogger { get; private set; }

    #endregion Member Variables

    #region Protected Methods

    protected override DependencyObject CreateShell()
    {
      // Culture is set up before any DevExpress localizer or the shell is created.
      InitializeCulture();

      // Change the default DXEditorLocalizer to support localization for the resizing grip.
      XtraLocalizer<EditorStringId>.Active = new DXEditorLocalizer();

      // Change the default DXNavBarLocalizer to support localization for the search text box.
      XtraLocalizer<NavBarStringId>.Active = new DXNavBarLocalizer();

      // Change DevExpress localizers when necessary
      XtraLocalizer<DockingStringId>.Active = new DXDockingLocalizer();
      // Each XtraLocalizer<T>.Active is a process-wide setting for one family of string ids, so
      // controls created after these assignments, including those built by the shell, use the
      // replacement localizers.
      XtraLocalizer<DevExpress.Xpf.Grid.GridControlStringId>.Active = new DXGridControlLocalizer();
      XtraLocalizer<DocumentViewerStringId>.Active = new DXDocumentViewerControlLocalizer();
      XtraLocalizer<DevExpress.Xpf.Bars.BarsStringId>.Active = new DXBarLocalizer();
      XtraLocalizer<PrintingStringId>.Active = new DXPrintPreviewLocalizer();

      //Create the shell window
      _shell = Container.Resolve<Shell>();

      //Show the shell window while loading
      _shell.WindowState = WindowState.Minimized;
      // The shell is made a visible but minimized window now, because InitializeModules passes it
      // to ShowLoginView as the window the login view is shown against.
      _shell.Show();

      //Change the explicit shutdown so the app doesn't close if the login window is closed too quickly
      Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;

      //Return Shell
      return _shell;
    }

    protected override void ConfigureContainer()
    {
      #region Base Infrastructure
      // A singleton built with the resource manager of the LocalizedCulture resources.
      Container.RegisterType<ILocalizedCultures, LocalizedCultures>(new ContainerControlledLifetimeManager(), new InjectionConstructor(LocalizedCulture.ResourceManager));
      Container.RegisterType<IUserMessageService, UserMessageService>(new ContainerControlledLifetimeManager());
      // No lifetime manager is given, so Unity returns a new logger on every Resolve, such as the
      // one created for the Aero toggle below.
      Container.RegisterType<ICustomLogger, CustomLogger>();

      // A named instance, so consumers must ask for "ClientGuid" by name to get this value.
      Container.RegisterInstance("ClientGuid", _clientGuid, new ContainerControlledLifetimeManager());
      #endregion

      #region Module Registration

      // Registered as a singleton so that the Resolve in InitializeModules returns one shared
      // login module.
      Container.RegisterType<LoginModule, LoginModule>(new ContainerControlledLifetimeManager());
      // Transient; DisplayPreferences just below and BrowserPreferences later each resolve their
      // own instance.
      Container.RegisterType<IClientConfigurationDataService, ClientConfigurationDataService>();

      //Initialize display preferences
      DisplayPreferences preferences = new DisplayPreferences(Container.Resolve<IClientConfigurationDataService>());
      preferences.Deserialize();

      // This only ever turns Aero off, and only when it is currently on and the user preference
      // asks for it to be disabled; nothing here turns it back on.
      if (AeroThemeTool.CurrentThemeIsAero && preferences.DisableWindowsAeroTheme)
      {
        AeroThemeTool.ToggleWindowsAeroTheme(false, Container.Resolve<ICustomLogger>());
      }

      #endregion

      RegisterControlTypes();

      RegisterApplicationCommandTypes();

      // Register Help
      RegisterHelp();

      // The custom registrations come before the base call, so Prism's default registrations,
      // which are only added if missing, do not replace them.
      base.ConfigureContainer();
    }

    /// <summary>
    /// base.InitializeModules is not called, so Prism's module catalog is not initialized here;
    /// this method loads the login module itself.
    /// </summary>
    protected override void InitializeModules()
    {
      var eventAggregator = Container.Resolve<IEventAggregator>();
      // The subscriptions are made before login starts, so events raised during or right after
      // login reach these handlers.
      eventAggregator.GetEvent<UserSessionInvalidatedEvent>().Subscribe(HandleSessionInvalidatedEvent);
      eventAggregator.GetEvent<LoginSucceededEvent>().Subscribe(HandleLoginSucceeded);
      eventAggregator.GetEvent<LogoutEvent>().Subscribe(HandleLogout);
      eventAggregator.GetEvent<BusinessUnitContextChangedEvent>().Subscribe(HandleBusinessUnitContextChangedEvent);
      eventAggregator.GetEvent<RegionContextChangedEvent>().Subscribe(HandleRegionContextChangedEvent);
      eventAggregator.GetEvent<EntitiesUpdatedEvent<BusinessUnit>>().Subscribe(HandleBusinessUnitUpdatedEvent);
      eventAggregator.GetEvent<EntitiesUpdatedEvent<Region>>().Subscribe(HandleRegionUpdatedEvent);

      //Must initialize the EO Web Browser runtime before any instances of the web browser control
      EO.WebBrowser.Runtime.AddLicense(
        "YOUR_EO_LICENSE_KEY");

      InitializeEOWebBrowserRuntime();

      LoginModule lModule = Container.Resolve<LoginModule>();
      lModule.Initialize();
      // The login module is initialized before its view is shown over the minimized shell.
      lModule.ShowLoginView(_shell);
    }

    /// <summary>
    /// Initializes the EO Web provider runtime
    /// </summary>
    private void InitializeEOWebBrowserRuntime()
    {
      bool isEnabled = true;

      // The .config value of "EnableEOWP" can be used to temporarily override
      //  any user preference. 
      bool enableEOWP;
      // bool.TryParse accepts only "true" or "false", ignoring case. A missing key (null) or any
      // other text, such as "1", fails the parse and falls back to the stored user preference;
      // "TRUE" overrides the preference with true.
      if (bool.TryParse(ConfigurationManager.AppSettings["EnableEOWP"], out enableEOWP))
      {
        isEnabled = enableEOWP;
      }
      else
      {
        //Read user preference to determine if EOWebBrowser should be used.
        var browserPreferences = new BrowserPreferences(Container.Resolve<IClientConfigurationDataService>());
        browserPreferences.Deserialize();
        isEnabled = browserPreferences.UseEOWP;
      }

      // The chosen value is logged whichever source it came from.
      CustomLogger.LogInfo(string.Format("Interactive Geocoder: Setting EnableEOWP = {0}", isEnabled));

      //Set status of EO Web Browser flag
      EO.Base.Runtime.EnableEOWP = isEnabled;
    }

    /// <summary>
    /// Register mappings for <see cref="IRegionManager"/> 
    /// </summary>
    /// <returns></returns>
    protected override RegionAdapterMappings ConfigureRegionAdapterMappings()
    {
      // The base mappings are kept and two are added. Hosts of type DockLayoutManager get the
      // DevExpress docking adapter, and regions on the Shell type get the modal dialog adapter.
      // Both adapters are resolved from the container so their dependencies are injected.
      RegionAdapterMappings mappings = base.ConfigureRegionAdapterMappings();
      mappings.RegisterMapping(typeof(DockLayoutManager), Container.Resolve<DXDockLayoutManagerAdapter>());
      mappings.RegisterMapping(typeof(Shell), Container.Resolve<ModalDialogRegionAdapter>());
      return mappings;
    }

    /// <summary>
    /// Adds support for custom region behaviors in applications built on the Infrastructure.
    /// </summary>
    /// <returns>The default set of behaviors composed with new custom behaviors.</returns>
    protected override IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
    {
      IRegionBehaviorFactory behaviors = base.ConfigureDefaultRegionBehaviors();
      // AddIfMissing leaves any behavior already registered under the "RegionVisibility" key in
      // place.
      behaviors.AddIfMissing("RegionVisibility", typeof(RegionVisibilityBehavior));
      return behaviors;
    }

    #endregion Protected Methods
    #region Public Properties

    public bool IsAdminSupportUser
    {
      get
      {
        // The session is resolved from the container on every read instead of being cached here.
        return Container.Resolve<AdminUserSession>().IsValid;
      }
    }

    #endregion

    #region Private Methods

    private void CleanupMainMenuManager()
    {
      // Removes the menus and toolbars built through _applicationCommandManager.
      _applicationCommandManager.TearDownMenusAndToolbars();
    }

    private void InitializeRequiredModules()
    {
      // The modules are initialized in the order GetRequiredModules returns them. Each module is
      // added to _loadedModules only after Initialize returns, so a module that throws is not
      // unloaded later by UnloadModules.
      foreach (BaseModule module in GetRequiredModules())
      {
        using (CustomLogger.CreateDebugScope(String.Format("Initialize {0} Module", module.Name)))
        {
          module.Initialize();
        }
        _loadedModules.Add(module);
      }
    }

    /// <summary>
    /// This method performs the first initiation of the EntityCaches through the explicit
    /// initiation of the EntityCache for each module.
    /// </summary>
    private List<Type> InitializeModuleCaches()
    {
      // Register all entity caches needed by modules.
      List<Type> cachedTypesToRetrieve = new List<Type>();

      // Register the individual modules and collect information about which entity caches
      // to preload.  Each module needs to be registered before calling PreloadEntityCaches
      // so that there are no dependencies between modules during the process.
      foreach (BaseModule module in GetRequiredModules())
      {
        // Every module registers its caches before anything is retrieved. The returned list keeps
        // duplicates: if two modules prefetch the same type, it appears twice.
        module.RegisterEntityCaches();

        // Adding the module's prefetch types to the list, on top of registering its caches, is
        // what lets one background call retrieve the caches of all modules.
        cachedTypesToRetrieve.AddRange(module.PrefetchEntityCacheTypes);
      }

      return cachedTypesToRetrieve;
    }

    private void RetrieveEntityCaches(List<Type> cachedTypesToRetrieve)
    {
      // The list is captured by the background delegate, so callers should not modify it after
      // this call.
      ThreadHelper.RunInBackground(delegate
      {
        IEntityDataService entityDataService = Container.Resolve<IEntityDataService>();

        entityDataService.RetrieveEntityCaches(cachedTypesToRetrieve);
      }, false);
    }

    private List<BaseModule> GetRequiredModules()
    {
      // Seven modules are always included. Planning and routing each depend on one permission, and
      // dispatching needs both the dispatch permission and the permission to dispatch in this
      // client. The list order is the initialization order.
      List<BaseModule> modules = new List<BaseModule>();

      modules.Add(Container.Resolve<AdministrationModule>());
      modules.Add(Container.Resolve<MaintenanceModule>());
      modules.Add(Container.Resolve<MappingModule>());
      modules.Add(Container.Resolve<OptionsModule>());
      modules.Add(Container.Resolve<EntityTransferModule>());
      modules.Add(Container.Resolve<GeocoderModule>());
      modules.Add(Container.Resolve<ReportingModule>());

      if (UserPermissions.HasPlanning)
      {
        modules.Add(Container.Resolve<PlanningModule>());
      }

      if (UserPermissions.HasRouting)
      {
        modules.Add(Container.Resolve<RoutingModule>());
      }

      if (UserPermissions.HasDispatch && UserPermissions.HasAllowDispatchInBelbemexClient)
      {
        modules.Add(Container.Resolve<DispatchingModule>());
      }

      return modules;
    }

    private void UnloadModules()
    {
      // Modules are unloaded in load order, and the list is cleared afterwards, so a second call
      // does nothing.
      foreach (var module in _loadedModules)
      {
        module.Unload();
      }
      _loadedModules.Clear();
    }


    /// <summary>
    /// All ten modules are registered whatever the user's permissions; the permission filtering
    /// happens only in GetRequiredModules. LoginModule is registered separately in
    /// ConfigureContainer.
    /// </summary>
    private void RegisterModules()
    {
      //Register each of the modules to this application.
      Container.RegisterTypeAsSingleton<AdministrationModule, AdministrationModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<MaintenanceModule, MaintenanceModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<MappingModule, MappingModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<EntityTransferModule, EntityTransferModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<OptionsModule, OptionsModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<PlanningModule, PlanningModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<RoutingModule, RoutingModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<DispatchingModule, DispatchingModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<GeocoderModule, GeocoderModule>(new RegionContextLifetimeManager());
      Container.RegisterTypeAsSingleton<ReportingModule, ReportingModule>(new RegionContextLifetimeManager());
    }

    private void StopServices()
    {
      // Called only from the shutdown branch of UnloadApplicationContext.
      ProcessPerformanceLogger.StopAutoLogging();
    }

    private void RegisterUserSecurityItems()
    {
      // All five are transient, so each Resolve builds a new view, view model or service.
      Container.RegisterType<ISearchView, SearchView>();
      Container.RegisterType<SearchViewModel, SearchViewModel>();
      Container.RegisterType<ISearchService, SearchService>();
      Container.RegisterType<IUserSecurityView, UserSecurityView>();
      Container.RegisterType<IUserSecurityViewModel, UserSecurityViewModel>();
    }

    /// <summary>
    /// With saveSettings false, nothing is saved and the restart check is skipped.
    /// isAppShuttingDown chooses between tearing down the shell for another login and stopping
    /// services. For example, saveSettings true, isAppShuttingDown false and a culture different
    /// from the thread's UI culture leads to App.Restart.
    /// </summary>
    private void UnloadApplicationContext(bool isAppShuttingDown, bool saveSettings)
    {
      try
      {
        // The wait service is disposed when the using block ends, before the catch or finally
        // runs.
        using (var waitService = new ApplicationWaitService())
        {
          if (saveSettings)
          {
            _shell.SaveSettings();
            SaveSettings();

            // Relaunch to apply culture changes to app startup.
            if (!isAppShuttingDown)
            {
              if (LocalizeDictionary.Instance.Culture != Thread.CurrentThread.CurrentUICulture)
              {
                App.Restart();
              }
            }
          }
        }
      }
      catch (InvalidUserSessionException ex)
      {
        // Only an invalid session exception from saving is logged and swallowed; any other
        // exception propagates after the finally block has run.
        CustomLogger.LogWarning("User warned about invalid session.  Logging out without saving preferences.", ex);
      }
      finally
      {
        // Inactivate the user session
        ApplicationPropertiesTool.IsUserLoggedIn = false;
        ApplicationPropertiesTool.IsAdvancedLoggingEnabled = false;

        // These flags are reset in finally, so the app counts as logged out even when saving
        // failed.
        _applicationContextIsLoaded = false;

        if (!isAppShuttingDown)
        {
          CleanupMainMenuManager();

          _shell.Cleanup();

          // A forced collection runs after the shell cleanup, only on the logout path where the
          // process keeps running.
          GC.Collect();
        }
        else
        {
          // The application is closing, shut down the services.
          StopServices();
        }
      }
    }

    private void HandleSessionInvalidatedEvent(object o)
    {
      // The app restarts right away, without saving settings or unloading modules.
      CustomLogger.LogError("Invalidated session. Restarting the application.", false);

      App.Restart();
    }

    #endregion Private Methods
  }
}
