using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Xpf.Docking.Serialization;
using DevExpress.Xpf.Printing;

using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Login;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Options;
using Fenrario.Apex.Client.WPF.Modules.Options.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Geocoder;
using Fenrario.Apex.Client.WPF.Modules.Reporting;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Modules.Planning;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Fenrario.Base.MindTouch;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing;
using Fenrario.Apex.Client.WPF.Modules.Routing;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels;
using System.Windows.Controls;
using System.ServiceModel;
using Fenrario.Apex.Client.WPF.Modules.Dispatching;
using DevExpress.Xpf.Core;
using Region = Fenrario.Apex.Client.Common.Core.Models.Region;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
	/// <summary>
	/// Bootstrapper class via which to initialize the prism application.
	/// </summary>
	/// <remarks>
	/// Create a custom logger with a name.
	/// If performance logging is at all required, initialize it.
	/// Launch a performance logger auto-logging session to log the state of the UI at given intervals.
	/// Configure the certificate validation process to ensure the timely and non-error-prone functioning of HTTPS requests.
	/// Wire up event handlers to handle critical application events.
	/// </remarks>
	public partial class Bootstrapper : UnityBootstrapper
	{
		private Shell _shell;
		private IApplicationCommandManager _applicationCommandManager;
		private List<BaseModule> _loadedModules;
		private DragDropService _dragDropService;
		private bool _applicationContextIsLoaded;

	    private string[] _languagesNotGregorian = new[] {"th"};


        /// <summary>
        /// Initializes a new instance of the Bootstrapper class.
        /// </summary>
        public Bootstrapper()
		{
			this.CustomLogger = new CustomLogger();
		    // The base bootstrapper logs through the same logger instance.
		    this.Logger = this.CustomLogger;
			CustomLogger.SetLoggerName("Bootstrapper");

			// A missing setting gives false and disables performance logging; a value other than
			// "true" or "false" throws here, inside the constructor.
			PerformanceLogger.IsPerformanceLoggingEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["EnablePerformanceLogging"]);
			if (PerformanceLogger.IsPerformanceLoggingEnabled)
			{
				PerformanceLogger.InitializeLogger();
			}

			// System information is for diagnostics only, so a failure is logged as a warning and
			// startup goes on.
			try
			{
				var systemInfoMessage = string.Join(Environment.NewLine, WindowsSystemInfoTool.GetSystemInfo());
				CustomLogger.LogInfo(systemInfoMessage);
			}
			catch (Exception ex)
			{
				CustomLogger.LogWarning("Unable to obtain system information", ex);
			}

			ProcessPerformanceLogger.StartAutoLogging(RegionTool.DescribeAllViewsForDiagnostics);

			_loadedModules = new List<BaseModule>();

			// Certificate validation is set up at construction, before the login or any module
			// sends a request.
			ConfigureRemoteCertificateValidation();
		}

		/// <summary>
		/// Actions to handle successful login
		/// </summary>
		/// <param name="session">User data.</param>
		/// <remarks>
		/// Initialize the drag drop service
		/// Load the application context (dependant on preloaded region and depot context)
		/// Refresh country list
		/// Handle critical exceptions by informing the user and restarting the application
		/// </remarks>
		private void HandleLoginSucceeded(UserSession session)
		{
			using (CustomLogger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
			{
				try
				{
					// The service is created even when disabled, because HandleLogout calls Stop
					// on it unconditionally.
					_dragDropService = new DragDropService();
					// A missing setting gives false, so the service is started unless this setting
					// says otherwise.
					if (!Convert.ToBoolean(ConfigurationManager.AppSettings["DisableDragDropService"]))
					{
						_dragDropService.Start();
					}

					// No region or depot context is passed, and user and shared settings are
					// retrieved.
					LoadApplicationContext(null, null, false, true);

					var geocoderDataService = Container.Resolve<ICountryDataService>();
					using (CustomLogger.CreateDebugScope("RefreshCountries"))
					{
						geocoderDataService.RefreshCountries();
					}

				}
				catch (CustomerIsComplianceOnlyException)
				{
					CustomLogger.LogFatal("The selected customer is compliance only. Restarting the application.");

					var userMessageService = Container.Resolve<IUserMessageService>();
					userMessageService.ShowErrorMessage(
						ProjectResources.NoAccessToApplicationError,
						ProjectResources.NoAccessToApplicationErrorTitle);

					App.Restart();
				}
				catch (NoAccessibleRegionsException)
				{
					CustomLogger.LogFatal("No regions are accessible to the current user. Restarting the application.");

					var userMessageService = Container.Resolve<IUserMessageService>();
					userMessageService.ShowErrorMessage(
						ProjectResources.NoRegionsError,
						ProjectResources.NoRegionsErrorTitle);

					App.Restart();
				}
				catch (Exception ex)
				{
					CustomLogger.LogError("LoadApplicationContext failed", ex, false);

					var userMessageService = Container.Resolve<IUserMessageService>();
					userMessageService.ShowErrorMessage(
						ProjectResources.LoginFailedError,
						ProjectResources.LoginFailedErrorTitle);

					App.Restart();
				}
			}
		}

		/// <summary>
		/// Handle logout action after user logs out
		/// </summary>
		/// <param name="logoutEventPayload">LogoutEventPayload containing aggregated logout information</param>
		/// <remarks>
		/// Queue the logout steps on the UI thread with background priority.
		/// </remarks>
		private void HandleLogout(LogoutEventPayload logoutEventPayload)
		{
			var loginModule = Container.Resolve<LoginModule>();
			// The logging-out state is set at once; the remaining steps are queued.
			loginModule.SetLoginState(LoginState.LoggingOut, logoutEventPayload.IsAppShuttingDown);

			if (Container.Resolve<AdminUserSession>().IsValid)
			{
				loginModule.Initialize();
			}

			// Each step is a separate Background-priority dispatcher item, run in queue order.
			// Rendering has higher priority, so the login view and its progress can redraw between
			// steps.
			ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
			{
				loginModule.SetLoginPercentComplete(33);
				loginModule.ShowLoginView(_shell);
			});

			ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
			{
				UnloadModules();
				loginModule.SetLoginPercentComplete(67);
			});

			ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
			{
				// The context is unloaded before the culture is reset and menus are rebuilt for
				// the next login.
				UnloadApplicationContext(logoutEventPayload.IsAppShuttingDown, logoutEventPayload.SaveSettings);

				if (!logoutEventPayload.IsAppShuttingDown)
				{
					InitializeCulture();
					_applicationCommandManager.RebuildMenusAndToolbars();
					loginModule.ResetCulture();
					loginModule.Initialize();
				}

				loginModule.Logout();
				loginModule.SetLoginPercentComplete(100);
			});

			ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
			{
				if (logoutEventPayload.IsAppShuttingDown)
				{
					var cultureClientConfigurationDataService = new CulturePreferences(Container.Resolve<IClientConfigurationDataService>());

					cultureClientConfigurationDataService.Deserialize();

					// The flag is cleared and saved before the upgrade starts, so the next start
					// does not run the upgrade again.
					if (cultureClientConfigurationDataService.RequiresUpdate)
					{
						cultureClientConfigurationDataService.RequiresUpdate = false;
						cultureClientConfigurationDataService.Serialize();

						// For an install directory of C:\App this gives
						// /V"APEXINSTALLDIR="C:\App"".
						var argumentString = string.Format(
							"/V\"APEXINSTALLDIR=\"{0}\"\"",
							System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

						SoftwareUpgradeTool.UpgradeOnUI(ApplicationInfoTool.CultureInstallationUrl, CustomLogger, argumentString);
					}

					// On shutdown the process is killed here, so no code after this point runs.
					Process.GetCurrentProcess().Kill();
				}
				else
				{
					// User session singletons are removed so the next login resolves new
					// instances.
					Container.RemoveSingletons<UserSessionLifetimeManager>();
					_dragDropService.Stop();
					_dragDropService = null;

					loginModule.SetLoginState(LoginState.NotLoggedIn, false);
				}
			});
		}

		/// <summary>
		/// Restart using the application context for the new business unit
		/// </summary>
		/// <param name="businessUnits">List of BusinessUnit entities.</param>
		/// <remarks>
		/// Show business unit changed message dialog.
		/// Request a business unit wide region context change.
		/// </remarks>
		private void HandleBusinessUnitUpdatedEvent(List<BusinessUnit> businessUnits)
		{
			// Updates that do not include the current business unit are ignored, and an empty list
			// changes nothing.
			if(businessUnits.Any(bu => bu.EntityKey == SingleRegionContext.Current.BusinessUnitEntityKey))
			{
				Container
					.Resolve<IUserMessageService>()
					.ShowMessage(
						ProjectResources.CurrentBusinessUnitChangedMessage,
						ProjectResources.CurrentBusinessUnitChangedTitle);

				// The current region context is reloaded with MakeDefault false, and no depot
				// context is set.
				var eventPayload = new RegionContextChangedEventPayload
				{
					RegionContext = SingleRegionContext.Current,
					MakeDefault = false
				};

				HandleBusinessUnitContextChangedEvent(eventPayload);
			}
		}

		/// <summary>
		/// Restart using the appcliation context for the new region
		/// </summary>
		/// <param name="regions">List of Region entities</param>
		/// <remarks>
		/// Show region changed message dialog.
		/// Request a single region context change.
		/// </remarks>
		private void HandleRegionUpdatedEvent(List<Region> regions)
		{
			if (regions.Any(region => region.EntityKey == SingleRegionContext.Current.RegionEntityKey))
			{
				Container
					.Resolve<IUserMessageService>()
					.ShowMessage(
						ProjectResources.CurrentRegionChangedMessage,
						ProjectResources.CurrentRegionChangedTitle);

				var eventPayload = new CurrentRegionModifiedEventPayload
				{
					CurrentRegionContext = SingleRegionContext.Current,
					CurrentDepotContext = DepotContext.Current
				};

				HandleCurrentRegionModifiedEvent(eventPayload);
			}
		}

		/// <summary>
		/// Handle the business unit context changed event.
		/// </summary>
		/// <param name="eventPayload">Event payload containing RegionContext and DepotContext info</param>
		/// <remarks>
		/// Unloads the current application context and modules.
		/// Loads the application context for the new region; on failure restores the previous region or restarts.
		/// Then either shuts the application down or reloads the current layout perspective.
		/// </remarks>
		private void HandleBusinessUnitContextChangedEvent(RegionContextChangedEventPayload eventPayload)
		{
			// The previous context is captured before unloading so it can be restored if loading
			// the new one fails.
			var previousRegionContext = SingleRegionContext.Current;
			UnloadApplicationContext(false, true);
			InitializeCulture();

			var loginModule = Container.Resolve<LoginModule>();
			_applicationCommandManager.RebuildMenusAndToolbars();
			loginModule.Initialize();

			UnloadModules();

			// Region-scoped singletons are removed so the reload resolves new instances for the
			// new context.
			Container.RemoveSingletons<RegionContextLifetimeManager>();

			Container.Resolve<CannedLayoutPerspectivesManager>().ClearPerspectives();

			try
			{
				LoadApplicationContext(eventPayload.RegionContext, eventPayload.DepotContext, eventPayload.MakeDefault);
			}
			catch (Exception)
			{
				try
				{
					Container.Resolve<IUserMessageService>().ShowErrorMessage(
						ProjectResources.ChangeRegionFailedError,
						ProjectResources.ChangeRegionErrorTitle);

					// The fallback reloads the previous region with no depot context and without
					// retrieving settings.
					LoadApplicationContext(previousRegionContext, null, false, false);
				}
				catch (Exception)
				{
					Container.Resolve<IUserMessageService>().ShowErrorMessage(
						ProjectResources.PreviousRegionFailedToRestore,
						ProjectResources.ChangeRegionErrorTitle);

					App.Restart();
				}
			}

			if (eventPayload.CloseApplication)
			{
				Container.Resolve<IEventAggregator>().GetEvent<LogoutEvent>().Publish(new LogoutEventPayload { SaveSettings = true, IsAppShuttingDown = true });
			}
			else
			{
				Container.Resolve<ILayoutPerspectiveManagerViewModel>().ReloadCurrentLayoutPerspective();
			}
		}

		/// <summary>
		/// Handle the region context changed event.
		/// </summary>
		/// <param name="eventPayload">Event payload containing RegionContext and DepotContext info</param>
		/// <remarks>
		/// Initializes the depot context for the new region.
		/// Unlocks the current planning session if it is locked and belongs to the new region.
		/// Creates a new routing session and publishes the region context change completed event.
		/// If planning is enabled, initializes the planning session context.
		/// </remarks>
		private void HandleRegionContextChangedEvent(RegionContextChangedEventPayload eventPayload)
		{
			// Region changes that arrive before the application context has loaded are ignored.
			if (_applicationContextIsLoaded == false)
			{
				return; // exit if the application is not loaded yet
			}

			InitializeDepotContext(eventPayload.DepotContext, eventPayload.MakeDefault);

			// Unlocking happens only when the current session is locked and its region is the
			// event's region.
			if ((PlanningSessionContext.Current.Session != null)
				&& (PlanningSessionContext.Current.Session.LockedByUser != null)
				&& (PlanningSessionContext.Current.Session.RegionEntityKey == eventPayload.RegionContext.RegionEntityKey))
			{
				var dataService = Container.Resolve<IPlanningSessionDataService>();
				dataService.UnlockPlanningSession(PlanningSessionContext.Current.Session, false, eventPayload.RegionContext);
			}

			InitializeRoutingSessionContext();

			Container
				.Resolve<IEventAggregator>()
				.GetEvent<RegionContextChangeCompletedEvent>()
				.Publish(eventPayload);

			if (UserPermissions.HasPlanning)
			{
				// The session is cleared first so the previous region's session is not carried
				// over.
				PlanningSessionContext.Current.Session = null;
				InitializePlanningSessionContext(eventPayload.RegionContext);
				var regionContextService = Container.Resolve<IRegionContextService>();
				var regionContext = regionContextService.DefaultRegionContext;

				// The default planning session is updated only when the new session is in the
				// default region.
				if (PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.RegionEntityKey == regionContext.RegionEntityKey)
				{
					regionContextService.DefaultPlanningSessionEntityKey = PlanningSessionContext.Current.Session.EntityKey;
				}
			}
		}

		/// <summary>
		/// Handles a modification of the current region by unloading and reloading the application
		/// context for the same region and depot.
		/// </summary>
		private void HandleCurrentRegionModifiedEvent(CurrentRegionModifiedEventPayload eventPayload)
		{
			UnloadApplicationContext(false, true);
			InitializeCulture();

			if (UserPermissions.HasPlanning)
			{
				PlanningSessionContext.Current.Session = null;
				InitializePlanningSessionContext(eventPayload.CurrentRegionContext);

				var regionContextService = Container.Resolve<IRegionContextService>();
				var regionContext = regionContextService.DefaultRegionContext;
				if (PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.RegionEntityKey == regionContext.RegionEntityKey)
				{
					regionContextService.DefaultPlanningSessionEntityKey = PlanningSessionContext.Current.Session.EntityKey;
				}
			}

			ReloadCurrentLayoutPerspective(eventPayload.CurrentRegionContext, eventPayload.CurrentDepotContext);
		}

		/// <summary>
		/// Rebuild the menus and toolbars and reload the canned layout.
		/// </summary>
		/// <param name="currentRegionContext">The current region context</param>
		/// <param name="currentDepotContext">The depot context</param>
		/// <remarks>
		/// Rebuild the menusAndToolbars
		/// Reinitialize the login module
		/// Unload modules
		/// Remove singletons
		/// Clear the canned layout perspectives
		/// Load the application context for the current region and depot context
		/// Reload the current layout perspective
		/// </remarks>
		private void ReloadCurrentLayoutPerspective(SingleRegionContext currentRegionContext, DepotContext currentDepotContext)
		{
			var loginModule = Container.Resolve<LoginModule>();
			_applicationCommandManager.RebuildMenusAndToolbars();
			loginModule.Initialize();
			UnloadModules();

			Container.RemoveSingletons<RegionContextLifetimeManager>();

			Container.Resolve<CannedLayoutPerspectivesManager>().ClearPerspectives();

			// The context is made default and settings are not retrieved again.
			LoadApplicationContext(currentRegionContext, currentDepotContext, true,false);
			Container.Resolve<ILayoutPerspectiveManagerViewModel>().ReloadCurrentLayoutPerspective();
		}

		/// <summary>
		/// Loads the application context of a UserSession via a set sequence of events.
		/// </summary>
		private void LoadApplicationContext(SingleRegionContext newRegionContext = null, DepotContext depotContext = null, bool makeContextDefault = false, bool retrieveSettings = true)
		{
			// The steps run in a fixed order: types and modules are registered before anything
			// resolves them, and the region context is set before permissions are checked. The
			// loaded flags are set last.
			using (CustomLogger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
			{
				using (CustomLogger.CreateDebugScope("RegisterApplicationStatusTypes"))
				{
					RegisterApplicationStatusTypes();
				}

				using (CustomLogger.CreateDebugScope("RegisterApplicationServiceTypes"))
				{
					RegisterApplicationServiceTypes();
				}

				using (CustomLogger.CreateDebugScope("RegisterNonModuleTypes"))
				{
					RegisterNonModuleTypes();
				}

				using (CustomLogger.CreateDebugScope("RegisterModules"))
				{
					RegisterModules();
				}

				ThreadHelper.RunOnUI(
					() =>
						{
							_shell.WindowStyle = WindowStyle.SingleBorderWindow;
							_shell.ResizeMode = ResizeMode.CanResize;
						});
				
				// Resolved only after RegisterApplicationServiceTypes and RegisterModules have
				// run.
				_applicationCommandManager = this.Container.Resolve<IApplicationCommandManager>();

				ChangeRegionContext(newRegionContext, depotContext, makeContextDefault);

				// This throws after the types have been registered; HandleLoginSucceeded catches
				// it and restarts.
				if (UserPermissions.IsComplianceOnly && !IsAdminSupportUser)
				{
					throw new CustomerIsComplianceOnlyException();
				}

				using (CustomLogger.CreateDebugScope("RegisterCannedLayoutPerspectiveManager"))
				{
					RegisterCannedLayoutPerspectiveManager();
				}

				List<Type> moduleCacheTypes;
				using (CustomLogger.CreateInfoScope("InitializeModuleCaches"))
				{
					// The cache types collected here are used later by RetrieveEntityCaches.
					moduleCacheTypes = InitializeModuleCaches();
				}

				if (retrieveSettings)
				{
					var stopwatch = Stopwatch.StartNew();
					using (CustomLogger.CreateDebugScope("RetrieveSettings"))
					{
						RetrieveSettings();
					}

					stopwatch.Stop();
					CustomLogger.LogInfo($"Retrieved User and Shared Settings in {stopwatch.Elapsed}.");
				}
				using (CustomLogger.CreateDebugScope("InitializeRequiredModules"))
				{
					InitializeRequiredModules();
				}

				SetServiceTimeout();

				using (CustomLogger.CreateDebugScope("InitializeDepotContext"))
				{
					InitializeDepotContext(depotContext, makeContextDefault);
				}

				InitializeRoutingSessionContext();

				using (CustomLogger.CreateDebugScope("RetrieveEntityCaches"))
				{
					RetrieveEntityCaches(moduleCacheTypes);
				}

				using (CustomLogger.CreateDebugScope("RegisterManifestItems"))
				{
					RegisterManifestItems();
				}
				
				if (UserPermissions.HasPlanning)
				{
					using (CustomLogger.CreateDebugScope("InitializePlanningSessionContext"))
					{
						// newRegionContext is null when called from login.
						InitializePlanningSessionContext(newRegionContext);
					}
				}

				using (CustomLogger.CreateDebugScope("RegisterSearchItems"))
				{
					RegisterSearchItems();
				}

				using (CustomLogger.CreateDebugScope("RegisterUserSecurityItems"))
				{
					RegisterUserSecurityItems();
				}

				// Menu building, settings restore and the status view touch the shell, so they run
				// on the UI thread.
				ThreadHelper.RunOnUI(() =>
					{
						using (CustomLogger.CreateDebugScope("BuildMainMenu"))
						{
							BuildMainMenu();
						}

						using (CustomLogger.CreateDebugScope("RestoreSettings"))
						{
							_shell.RestoreSettings();
						}

						using (CustomLogger.CreateDebugScope("ReconcileToolbars"))
						{
							_applicationCommandManager.ReconcileToolbars();
						}

						_shell.ApplicationStatus.Content = Container.Resolve<IApplicationStatusView>();
					});
				
				// Reached only when every step succeeded; an exception leaves both flags
				// unchanged.
				ApplicationPropertiesTool.IsUserLoggedIn = true;
				_applicationContextIsLoaded = true;
			}
		}
	}
}
