/*
 * Builds the application's Unity container mappings from interfaces to concrete classes, grouped
 * into four private methods for commands, controls and renderers, status display, and data and
 * context services. Registrations with no lifetime manager are transient in Unity, so each resolve
 * builds a new object. The few that pass a lifetime manager share one instance for as long as that
 * manager keeps it. Every mapping has to be in place before the container is asked for that
 * interface, since Unity cannot build an unregistered interface.
 */
namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
	#region Using Directives
	using Microsoft.Practices.Unity;
	using Fenrario.Apex.Client.Common.Foundation.Extensions;
	using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
	using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
	using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
	using Fenrario.Apex.Client.WPF.Infrastructure.Services;
	using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
	using QualityPairedDistanceRenderer = Fenrario.Apex.Client.WPF.Infrastructure.Controls.QualityPairedDistanceRenderer;
	using QualityPairedSizeRenderer = Fenrario.Apex.Client.WPF.Infrastructure.Controls.QualityPairedSizeRenderer;
	#endregion

	/// <summary>
	/// Represents the application's default bootstrapper.
	/// </summary>
	public partial class Bootstrapper : Microsoft.Practices.Prism.UnityExtensions.UnityBootstrapper
	{
		#region Methods
		/// <summary>
		/// Registers application command types with the container.
		/// </summary>
		private void RegisterApplicationCommandTypes()
		{
			// ContainerControlledLifetimeManager keeps one instance for the life of the container,
			// so every consumer gets the same command manager. The menu, toolbar, navigation and
			// bar items below are transient, so each resolve yields a separate item object.
			this.Container.RegisterType<IApplicationCommandManager, ApplicationCommandManager>(new ContainerControlledLifetimeManager());
			this.Container.RegisterType<IApplicationCommandViewModel, ApplicationCommandViewModel>();
			this.Container.RegisterType<IApplicationMenuItem, ApplicationMenuItem>();
			this.Container.RegisterType<IApplicationToolbarItem, ApplicationToolbarItem>();
			this.Container.RegisterType<IApplicationNavigationItem, ApplicationNavigationItem>();
			this.Container.RegisterType<IApplicationBarControlItem, ApplicationBarControlItem>();

			// These command registrations have no lifetime manager, so every resolve creates a
			// fresh command object and no state carries over between uses.
			this.Container.RegisterType<IOpenViewCommand, OpenViewCommand>();
			this.Container.RegisterType<IExitApplicationCommand, ExitApplicationCommand>();
			this.Container.RegisterType<ILogoutCommand, LogoutCommand>();
		}

		/// <summary>
		/// Registers control types with the container.
		/// </summary>
		private void RegisterControlTypes()
		{
			// Every plain RegisterType call in this method is transient, so each grid column or
			// view that resolves a renderer gets its own instance.
			this.Container.RegisterType<IDateTimeExtensionRenderer, DateTimeExtensionRenderer>();
			this.Container.RegisterType<IColorSwatchRenderer, ColorSwatchRenderer>();
			this.Container.RegisterType<IDaysOfTheWeekRenderer, DaysOfTheWeekRenderer>();
			// This named registration sits beside the unnamed one above for the same interface.
			// Resolving IDaysOfTheWeekRenderer with no name gives DaysOfTheWeekRenderer, and
			// resolving it with the name "Sunday" gives DaysOfTheWeekRendererSundayBased. Reusing
			// either key would replace that mapping.
			this.Container.RegisterType<IDaysOfTheWeekRenderer, DaysOfTheWeekRendererSundayBased>("Sunday");
			this.Container.RegisterType<IServiceWindowDetailRenderer, ServiceWindowDetailRenderer>();
			this.Container.RegisterType<IServiceWindowsRenderer, ServiceWindowsRenderer>();
			this.Container.RegisterType<IConfidentialColumnHeaderRenderer, ConfidentialColumnHeaderRenderer>();
			this.Container.RegisterType<ITextWrappingColumnHeaderRenderer, TextWrappingColumnHeaderRenderer>();
			this.Container.RegisterType<IPurchasableColumnHeaderRenderer, PurchasableContentControl>();
			this.Container.RegisterType<IServiceLocationEquipmentTypeRestrictionsRenderer, ServiceLocationEquipmentTypeRestrictionsRenderer>();
			this.Container.RegisterType<IUnassignedOrderGroupEquipmentTypeRestrictionsRenderer, UnassignedOrderGroupEquipmentTypeRestrictionsRenderer>();
			this.Container.RegisterType<IMultipleLocationEquipmentTypeRestrictionsRenderer, MultipleLocationEquipmentTypeRestrictionsRenderer>();
			this.Container.RegisterType<IEquipmentTypeRestrictionsRenderer, EquipmentTypeRestrictionsRenderer>();
			this.Container.RegisterType<IUnassignedOrderGroupWorkerRestrictionsRenderer, UnassignedOrderGroupWorkerRestrictionsRenderer>();
			this.Container.RegisterType<IWorkerRestrictionsRenderer, WorkerRestrictionsRenderer>();
			this.Container.RegisterType<IProductTypeRestrictionsRenderer, ProductTypeRestrictionsRenderer>();
			this.Container.RegisterType<IValueEntityRenderer, ValueEntityRenderer>();
			// The progress bar and nullable quantities interfaces are written with
			// namespace-qualified names, so each maps to the specific interface in that namespace.
			this.Container.RegisterType<Fenrario.Apex.Client.WPF.Foundation.Interfaces.IProgressBarViewModel, Infrastructure.Presentation.ViewModels.ProgressBarViewModel>();
			this.Container.RegisterType<Infrastructure.Controls.Interfaces.INullableQuantitiesViewModel, NullableQuantitiesViewModel>();
			// The aliases in the using directives bind these two class names to the
			// Infrastructure.Controls types, so the container builds those classes.
			this.Container.RegisterType<IQualityPairedDistanceRenderer, QualityPairedDistanceRenderer>();
			this.Container.RegisterType<IQualityPairedSizeRenderer, QualityPairedSizeRenderer>();
			this.Container.RegisterType<IContextMenuView, ContextMenuView>();
			// The handler is the only registration in this method with a lifetime manager, so one
			// handler instance is shared for as long as RegionContextLifetimeManager keeps it. The
			// context menu view and view model on either side stay transient, so each menu gets
			// its own pair.
			this.Container.RegisterTypeAsSingleton<IContextMenuHandler, ContextMenuHandler>(new RegionContextLifetimeManager());
			this.Container.RegisterType<IContextMenuViewModel, ContextMenuViewModel>();
			this.Container.RegisterType<ITimeWindowRenderer, TimeWindowRenderer>();
			this.Container.RegisterType<IStopSignatureRenderer, StopSignatureRenderer>();
			this.Container.RegisterType<IMissedTimeWindowRenderer, MissedTimeWindowRenderer>();
			this.Container.RegisterType<IActualVsPlanDateTimeExtensionStateRenderer, ActualVsPlanDateTimeExtensionStateRenderer>();
			this.Container.RegisterType<IRunningCapacityRenderer, RunningCapacityRenderer>();
			this.Container.RegisterType<IRouteCompartmentContentsRenderer, RouteCompartmentContentsRenderer>();
			this.Container.RegisterType<IImageIconRenderer, ImageIconRenderer>();
			this.Container.RegisterType<IAlertFlagsRenderer, AlertFlagsRenderer>();
			this.Container.RegisterType<ICoordinateOverrideRenderer, CoordinateOverrideRenderer>();
			this.Container.RegisterType<IPreferredRouteIDRenderer, PreferredRouteIDRenderer>();
			this.Container.RegisterType<IOrderContainerRouteIDRenderer, DailyOrderContainerRouteIdRenderer>();
			this.Container.RegisterType<IPriorityOverrideRenderer, PriorityOverrideRenderer>();
			this.Container.RegisterType<IHazmatRenderer, HazmatRenderer>();
			this.Container.RegisterType<IPurchasedFeaturesView, PurchasedFeaturesView>();
		}


		/// <summary>
		/// Registers application status types with the container.
		/// </summary>
		private void RegisterApplicationStatusTypes()
		{
			// Only the status service is shared, kept alive by UserSessionLifetimeManager. The
			// status and title views and view models are transient, so each screen gets its own.
			this.Container.RegisterTypeAsSingleton<IApplicationStatusService, ApplicationStatusService>(new UserSessionLifetimeManager());
			this.Container.RegisterType<IApplicationStatusView, ApplicationStatusView>();
			this.Container.RegisterType<IApplicationStatusViewModel, ApplicationStatusViewModel>();
			this.Container.RegisterType<IViewStatusView, ViewStatusView>();
			this.Container.RegisterType<Fenrario.Apex.Client.WPF.Foundation.Interfaces.ITitleViewModel, Fenrario.Apex.Client.WPF.Foundation.ViewModels.TitleViewModel>();
			this.Container.RegisterType<IViewStatusViewModel, ViewStatusViewModel>();
		}

		/// <summary>
		/// Registers application service types with the container.
		/// </summary>
		private void RegisterApplicationServiceTypes()
		{
			// User preferences map to a dedicated data service class. Shared preferences on the
			// next two lines use the generic EntityDataService<T>, with their own
			// EntityPropertyDescriptorList subclass registered alongside.
			this.Container.RegisterType<IEntityDataService<Fenrario.Apex.Client.Common.Core.Models.ClientUserPreference>, ClientUserPreferencesDataService>();
			this.Container.RegisterType<EntityPropertyDescriptorList<Fenrario.Apex.Client.Common.Core.Models.ClientSharedPreference>, ClientSharedPreferencePropertyDescriptorList>();
			this.Container.RegisterType<IEntityDataService<Fenrario.Apex.Client.Common.Core.Models.ClientSharedPreference>, EntityDataService<Fenrario.Apex.Client.Common.Core.Models.ClientSharedPreference>>();

			this.Container.RegisterType<IRouteManipulationService, RouteManipulationService>();
			this.Container.RegisterType<ITerritoryManipulationService, TerritoryManipulationService>();

			// Unity treats the non-generic IEntityDataService and each closed
			// IEntityDataService<T> as separate keys, so this mapping does not replace the generic
			// ones above.
			this.Container.RegisterType<IEntityDataService, EntityDataService>();

			this.Container.RegisterType<Infrastructure.Services.Interfaces.IRegionContextService, RegionContextService>();

			this.Container.RegisterType<Infrastructure.Services.Interfaces.IDepotContextService, DepotContextService>();

			this.Container.RegisterType<IClientStatisticsService, ClientStatisticsService>();

			// one per user session
			this.Container.RegisterTypeAsSingleton<Infrastructure.Services.Interfaces.IRoutingSessionContextService, RoutingSessionContextService>(new UserSessionLifetimeManager());
			// This uses the same session lifetime manager as the routing session context above, so
			// each service keeps its own single instance within that lifetime.
			this.Container.RegisterTypeAsSingleton<Infrastructure.Services.Interfaces.IPlanningSessionContextService, PlanningSessionContextService>(new UserSessionLifetimeManager());

			this.Container.RegisterType<IAuthenticationPolicyDataService, AuthenticationPolicyDataService>();

			// AuthenticationPolicyDataService is registered under two interfaces, both transient.
			// Resolving the two interfaces therefore yields two separate objects that share no
			// state.
			this.Container.RegisterType<IEntityDataService<Fenrario.Apex.Client.Common.Core.Models.AuthenticationPolicy>, AuthenticationPolicyDataService>();

			// The map service uses RegionContextLifetimeManager, the same lifetime manager type as
			// the context menu handler. Its instance is shared for as long as that manager keeps
			// it.
			this.Container.RegisterTypeAsSingleton<Infrastructure.Core.Interfaces.IMapService, MapService>(new RegionContextLifetimeManager());

			// The concrete class is mapped to itself rather than to an interface, so consumers
			// depend on ServerPersistableDataService directly. They share one instance under the
			// session lifetime manager.
			this.Container.RegisterTypeAsSingleton<ServerPersistableDataService, ServerPersistableDataService>(new UserSessionLifetimeManager());
		}
		# endregion
	}
}
