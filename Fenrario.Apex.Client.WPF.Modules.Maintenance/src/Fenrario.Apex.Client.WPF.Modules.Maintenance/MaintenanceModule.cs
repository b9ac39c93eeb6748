/*
 * Registers the maintenance area's view models, views, data services, property descriptor lists
 * and entity actions with a Unity container, then adds entries to the Maintenance menu for each
 * editable entity type and for the geocoding and service-time update screens. Initialize fixes the
 * order: type mappings first, then shared renderers and the service-time update service, then menu
 * items, then persisted settings. Last, it resolves the service-time update service to start
 * polling, which works only because that service was registered one step earlier. Every menu entry
 * carries an open-view command aimed at the workspace region, and several entries are added only
 * when the current user's purchased features or permissions allow them. Unload calls the base
 * unload and then disposes the update service resolved through that same registration.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance
{
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Mapping;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.DescriptorLists;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.EntityActions;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views;
    using Fenrario.Apex.Client.WPF.Modules.Planning;
    using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
    using Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions;
    using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Routing.Views;
    using System;
    using System.Configuration.Provider;
    using System.Drawing;
    using Region = Fenrario.Apex.Client.Common.Core.Models.Region;
    using OrderContextMenuActions = Fenrario.Apex.Client.WPF.Modules.Maintenance.EntityActions.OrderContextMenuActions;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Keeps the container and the application command manager for its whole life; every
    /// registration and menu method below reads these two fields. The inherited Name is passed as
    /// the registration name for module-scoped context menu actions and as the owner for the common
    /// aggregate-root registrations, so those entries are keyed to this module.
    /// </summary>
    public class MaintenanceModule : BaseModule
    {
        /// <summary>
        /// The same container instance is also handed to the base class, so registrations made here
        /// and in the base helpers land in one container.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Target of every AddMenuItem call in this class; it is assigned only in the constructor
        /// and supplies the MaintenanceMenu that all entries are added to.
        /// </summary>
        private IApplicationCommandManager _applicationCommandManager;

        /// <summary>
        /// Injected dependencies are stored without null checks; a null container would surface
        /// only later, as an exception on the first registration call in Initialize.
        /// </summary>
        public MaintenanceModule(IUnityContainer container, IApplicationCommandManager applicationCommandManager, ICustomLogger logger) : base(container, logger)
        {
            _container = container;
            _applicationCommandManager = applicationCommandManager;
        }

        /// <summary>
        /// The call order matters: menu items resolve IOpenViewCommand from the container and map
        /// views by interface type, and the final Resolve needs the IServiceTimeUpdateService
        /// mapping that RegisterNonEntitySpecificInterfaces makes. Moving the polling call earlier
        /// would make Unity fail to resolve the interface.
        /// </summary>
        public override void Initialize()
        {
            // Entity-level mappings, including the common aggregate-root and detail registrations,
            // go in before anything that might resolve them.
            RegisterViewsAndServices();
            // This step registers IServiceTimeUpdateService, so it has to run before the Resolve
            // at the end of Initialize.
            RegisterNonEntitySpecificInterfaces();
            // Menu entries depend on the user's purchased features and permissions as they stand
            // at this moment; they are not re-evaluated later in this class.
            RegisterMenuItems();
            RegisterSettings<MaintenancePersistableSettings>();
            // Because the service is registered as a singleton under a region-context lifetime
            // manager, this Resolve creates or returns the instance that keeps the polling
            // running, and the Resolve in Unload goes through the same registration.
            _container.Resolve<IServiceTimeUpdateService>().StartPollingAllActiveJobs();
        }

        /// <summary>
        /// Base teardown runs first; the service-time update service is disposed afterwards, so its
        /// polling stops as the last step of unloading.
        /// </summary>
        public override void Unload()
        {
            base.Unload();
            // Resolve here goes through the singleton registration, so it reaches the instance
            // polling was started on as long as the lifetime manager still holds it; if it no
            // longer does, Unity builds a new instance just to dispose it.
            _container.Resolve<IServiceTimeUpdateService>().Dispose();
        }

        /// <summary>
        /// Registers each entity type for lookup through the base helper. Fourteen calls pass true
        /// explicitly, EquipmentProfile passes false explicitly, and the rest take the helper's
        /// default argument. Adding a new entity type that other screens look up means adding a
        /// line here as well as its view registrations.
        /// </summary>
        public override void RegisterEntityCaches()
        {
            base.RegisterEntityForLookup<ServiceLocationCategory>(true);
            base.RegisterEntityForLookup<LocationCategory>(true);
            base.RegisterEntityForLookup<ProductType>(true);
            base.RegisterEntityForLookup<Equipment>(true);
            base.RegisterEntityForLookup<EquipmentType>(true);
            base.RegisterEntityForLookup<EquipmentProfile>(false);
            base.RegisterEntityForLookup<Account>(true);
            base.RegisterEntityForLookup<ServiceTimeType>(true);
            base.RegisterEntityForLookup<OrderClass>(true);
            base.RegisterEntityForLookup<CompartmentType>();
            base.RegisterEntityForLookup<TimeWindowType>(true);
            base.RegisterEntityForLookup<Worker>(true);
            base.RegisterEntityForLookup<WorkerType>(true);
            base.RegisterEntityForLookup<Depot>(true);
            base.RegisterEntityForLookup<PackageType>();
            base.RegisterEntityForLookup<SKU>();
            base.RegisterEntityForLookup<MobileDevice>();
            base.RegisterEntityForLookup<ServiceLocation>();
            base.RegisterEntityForLookup<ServiceLocationSubstitution>();
            base.RegisterEntityForLookup<LayoverLocation>();
            base.RegisterEntityForLookup<MaintenanceLocation>();
            base.RegisterEntityForLookup<LandmarkLocation>();
            base.RegisterEntityForLookup<CellSet>();
            base.RegisterEntityForLookup<Cell>();
            base.RegisterEntityForLookup<CannedTextMessage>();
            base.RegisterEntityForLookup<TelematicsDevice>();
            base.RegisterEntityForLookup<OnboardCode>();
            base.RegisterEntityForLookup<DailyRoutingSession>(true);
            base.RegisterEntityForLookup<StrategicRoutingSession>(true);
            base.RegisterEntityForLookup<PrintTemplate>();
            base.RegisterEntityForLookup<EquipmentManufacturer>();
            // Region here is the alias declared at the top of the file, the Common.Core.Models
            // type, not System.Drawing.Region, which the System.Drawing import would otherwise
            // make ambiguous.
            base.RegisterEntityForLookup<Region>();
        }

        /// <summary>
        /// Makes the module's general registrations, then the shared aggregate-root and
        /// entity-detail registrations, and finally hands off to RegisterEntitySpecificInterfaces
        /// so the specific mappings are the last ones written for each type.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // Registered as a singleton under a user-session lifetime manager, so country data is
            // shared across resolves within that lifetime rather than rebuilt per view, unlike the
            // plain RegisterType mappings that follow.
            _container.RegisterTypeAsSingleton<ICountryDataService, CountryDataService>(new UserSessionLifetimeManager());
            // RegisterType with no lifetime manager gives Unity's transient behavior: every
            // Resolve of these interfaces builds a new instance, so view models resolved in
            // different places never share state through the container.
            _container.RegisterType<IHosDataService, HosDataService>();
            _container.RegisterType<ITitleViewModel, TitleViewModel>();
            _container.RegisterType<ISortDetailViewModel, SortDetailViewModel>();
            _container.RegisterType<IDaysOfTheWeekViewModel, DaysOfTheWeekViewModel>();
            _container.RegisterType<IAddressViewModel, AddressViewModel>();
            _container.RegisterType<ILocalityViewModel, LocalityViewModel>();
            _container.RegisterType<IGeocodeViewModel, GeocodeViewModel>();
            _container.RegisterType<IDailyTimePeriodViewModel, DailyTimePeriodViewModel>();
            _container.RegisterType<IDisplayColumnsViewModel, DisplayColumnsViewModel>();
            _container.RegisterType<IHazmatClassificationsViewModel, HazmatClassificationsViewModel>();
            // Both generic services are closed over GeocodeLocationsJobInfo; Unity needs each
            // closed type mapped to resolve it, so another job-info type would need its own pair
            // of lines.
            _container.RegisterType<IJobPollingService<GeocodeLocationsJobInfo>, JobPollingService<GeocodeLocationsJobInfo>>();
            _container.RegisterType<IEntityDataService<GeocodeLocationsJobInfo>, EntityDataService<GeocodeLocationsJobInfo>>();
            // Concrete types mapped to themselves; the mapping gives them the same transient
            // lifetime as the interface registrations above and keeps them listed with the rest of
            // the module's types.
            _container.RegisterType<GeocodeLocationsViewModel, GeocodeLocationsViewModel>();
            _container.RegisterType<GeocodeLocationsView, GeocodeLocationsView>();
            // View and view-model pairs for creating and inserting simple orders are mapped by
            // interface, so callers resolve the interface and receive these concrete classes.
            _container.RegisterType<ICreateRoutedSimpleOrderView, CreateRoutedSimpleOrderView>();
            _container.RegisterType<ICreateRoutedSimpleOrderViewModel, CreateRoutedSimpleOrderViewModel>();
            _container.RegisterType<IInsertSimpleOrderView, InsertSimpleOrderView>();
            _container.RegisterType<IInsertSimpleOrderViewModel, InsertSimpleOrderViewModel>();
            // The base helper receives the module Name and four flags. Most aggregate roots pass
            // true for all four; only the first flag changes in this block, and it is false for
            // Order, UnassignedOrderGroup, CellSet and the three routing session types.
            RegisterCommonInterfacesForAggregateRootEntity<ServiceLocation>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<LayoverLocation>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<MaintenanceLocation>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<LandmarkLocation>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<ServiceLocationCategory>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<LocationCategory>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<ProductType>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<EquipmentType>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<EquipmentProfile>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<Equipment>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<Account>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<OrderClass>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<CompartmentType>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<ServiceTimeType>(Name, true, true, true, true);
            // Detail registrations take no module name, only the entity type, and are interleaved
            // with the aggregate-root calls; their order relative to those calls matters only if
            // both helpers map the same interface for the same type.
            RegisterCommonInterfacesForEntityDetail<ServiceTimeDetail>();
            // MaintenanceLocation, LandmarkLocation and ServiceLocationSubstitution are registered
            // both as aggregate roots and as entity details, so both base helpers run for each of
            // these types.
            RegisterCommonInterfacesForEntityDetail<MaintenanceLocation>();
            RegisterCommonInterfacesForEntityDetail<LandmarkLocation>();
            RegisterCommonInterfacesForEntityDetail<ServiceTimeTypeServiceTimeDetail>();
            RegisterCommonInterfacesForEntityDetail<SKUServiceTimeDetail>();
            RegisterCommonInterfacesForEntityDetail<ServiceLocationServiceTimeDetail>();
            RegisterCommonInterfacesForEntityDetail<LayoverLocationServiceTimeDetail>();
            RegisterCommonInterfacesForEntityDetail<DepotSKU>();
            RegisterCommonInterfacesForAggregateRootEntity<TimeWindowType>(Name, true, true, true, true);
            RegisterCommonInterfacesForEntityDetail<TimeWindowClientDetail>();
            RegisterCommonInterfacesForEntityDetail<OrderClassifiedTimeWindowClientDetail>();
            RegisterCommonInterfacesForAggregateRootEntity<Worker>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<WorkerType>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<Depot>(Name, true, true, true, true);
            // Order and UnassignedOrderGroup pass false as the first flag, unlike the master-data
            // types above; the remaining three flags stay true.
            RegisterCommonInterfacesForAggregateRootEntity<Order>(Name, false, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<UnassignedOrderGroup>(Name, false, true, true, true);
            RegisterCommonInterfacesForEntityDetail<LineItem>();
            RegisterCommonInterfacesForAggregateRootEntity<PackageType>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<SKU>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<MobileDevice>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<ServiceLocationSubstitution>(Name, true, true, true, true);
            RegisterCommonInterfacesForEntityDetail<ServiceLocationEquipmentTypeRestriction>();
            RegisterCommonInterfacesForEntityDetail<ConsigneeHistory>();
            RegisterCommonInterfacesForEntityDetail<DepotServiceTimeDetail>();
            RegisterCommonInterfacesForEntityDetail<DepotOpenCloseDetail>();
            RegisterCommonInterfacesForEntityDetail<LayoverLocationOpenCloseDetail>();
            RegisterCommonInterfacesForEntityDetail<ServiceLocationSubstitution>();
            RegisterCommonInterfacesForEntityDetail<EquipmentTypeCompartment>();
            // CellSet takes the same false first flag as the order types, while Cell, just below,
            // passes true for all four.
            RegisterCommonInterfacesForAggregateRootEntity<CellSet>(Name, false, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<Cell>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<CannedTextMessage>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<TelematicsDevice>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<OnboardCode>(Name, true, true, true, true);

            // All three routing session types use the false first flag; RollingRoutingSession gets
            // only this common registration in this file, while the daily and strategic sessions
            // also get specific mappings later.
            RegisterCommonInterfacesForAggregateRootEntity<DailyRoutingSession>(Name, false, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<RollingRoutingSession>(Name, false, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<StrategicRoutingSession>(Name, false, true, true, true);

            RegisterCommonInterfacesForAggregateRootEntity<PrintTemplate>(Name, true, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<EquipmentManufacturer>(Name, true, true, true, true);

            // Called last so that, if the common helpers mapped any of the same interfaces without
            // a name, these specific registrations replace them, since Unity keeps the most recent
            // mapping for a given type and name.
            RegisterEntitySpecificInterfaces();
        }

        /// <summary>
        /// Per entity this mostly follows one shape: an IEntityViewModel, an IStandardEntityView
        /// bound to the entity's own edit view, an IEntityView bound to the generic EntityEditView,
        /// and a property descriptor list; list, editor, mass-editor, detail-list and action
        /// mappings are added only where an entity needs them.
        /// </summary>
        private void RegisterEntitySpecificInterfaces()
        {
            #region ServiceLocation
            // ServiceLocation has the fullest set: a custom list view model, a custom editor view
            // model, a separate geocode editor pair and a generic mass editor.
            _container.RegisterType<IEntityListViewModel<ServiceLocation>, ServiceLocationListViewModel>();
            _container.RegisterType<IEntityViewModel<ServiceLocation>, ServiceLocationViewModel>();
            _container.RegisterType<IStandardEntityView<ServiceLocation>, ServiceLocationEditView>();
            // Two view mappings per entity: IEntityView resolves to the generic EntityEditView of
            // the type, while IStandardEntityView above resolves to the entity-specific view.
            // Types that only map IEntityView, such as OnboardCode or CellSet, bind it straight to
            // their own view.
            _container.RegisterType<IEntityView<ServiceLocation>, EntityEditView<ServiceLocation>>();
            _container.RegisterType<EntityPropertyDescriptorList<ServiceLocation>, ServiceLocationPropertyDescriptorList>();
            _container.RegisterType<IEntityEditorViewModel<ServiceLocation>, ServiceLocationEditorViewModel>();
            // The geocode editor uses its own non-generic interfaces, so it is resolved separately
            // from the ServiceLocation editor view model mapped just above.
            _container.RegisterType<IServiceLocationGeocodeEditView, ServiceLocationGeocodeEditView>();
            _container.RegisterType<IServiceLocationGeocodeEditorViewModel, ServiceLocationGeocodeEditorViewModel>();
            // Mass editing reuses the generic EntityViewModelMassEditorViewModel closed over the
            // entity type; the same generic is used for the other location types, Equipment and
            // Depot.
            _container.RegisterType<IEntityMassEditorViewModel<ServiceLocation>, EntityViewModelMassEditorViewModel<ServiceLocation>>();
            #endregion

            #region MaintenanceLocation
            // MaintenanceLocation mirrors the ServiceLocation set except for the geocode editor
            // pair.
            _container.RegisterType<IEntityListViewModel<MaintenanceLocation>, MaintenanceLocationListViewModel>();
            _container.RegisterType<IEntityViewModel<MaintenanceLocation>, MaintenanceLocationViewModel>();
            _container.RegisterType<IStandardEntityView<MaintenanceLocation>, MaintenanceLocationEditView>();
            _container.RegisterType<IEntityView<MaintenanceLocation>, EntityEditView<MaintenanceLocation>>();
            _container.RegisterType<EntityPropertyDescriptorList<MaintenanceLocation>, MaintenanceLocationPropertyDescriptorList>();
            _container.RegisterType<IEntityEditorViewModel<MaintenanceLocation>, MaintenanceLocationEditorViewModel>();
            _container.RegisterType<IEntityMassEditorViewModel<MaintenanceLocation>, EntityViewModelMassEditorViewModel<MaintenanceLocation>>();
            #endregion

            #region LandmarkLocation
            // LandmarkLocation follows the same shape as MaintenanceLocation, with its own list,
            // view model, edit view, descriptor list, editor and the generic mass editor.
            _container.RegisterType<IEntityListViewModel<LandmarkLocation>, LandmarkLocationListViewModel>();
            _container.RegisterType<IEntityViewModel<LandmarkLocation>, LandmarkLocationViewModel>();
            _container.RegisterType<IStandardEntityView<LandmarkLocation>, LandmarkLocationEditView>();
            _container.RegisterType<IEntityView<LandmarkLocation>, EntityEditView<LandmarkLocation>>();
            _container.RegisterType<EntityPropertyDescriptorList<LandmarkLocation>, LandmarkLocationPropertyDescriptorList>();
            _container.RegisterType<IEntityEditorViewModel<LandmarkLocation>, LandmarkLocationEditorViewModel>();
            _container.RegisterType<IEntityMassEditorViewModel<LandmarkLocation>, EntityViewModelMassEditorViewModel<LandmarkLocation>>();
            #endregion

            #region LayoverLocation
            // Layover locations add two child detail types after the main set: open/close details
            // and service-time details.
            _container.RegisterType<IEntityListViewModel<LayoverLocation>, LayoverLocationListViewModel>();
            _container.RegisterType<IEntityViewModel<LayoverLocation>, LayoverLocationViewModel>();
            _container.RegisterType<IStandardEntityView<LayoverLocation>, LayoverLocationEditView>();
            _container.RegisterType<IEntityView<LayoverLocation>, EntityEditView<LayoverLocation>>();
            _container.RegisterType<EntityPropertyDescriptorList<LayoverLocation>, LayoverLocationPropertyDescriptorList>();
            _container.RegisterType<IEntityEditorViewModel<LayoverLocation>, LayoverLocationEditorViewModel>();
            _container.RegisterType<IEntityMassEditorViewModel<LayoverLocation>, EntityViewModelMassEditorViewModel<LayoverLocation>>();

            // Open/close details get the generic EntityDetailListViewModel, which is how the
            // parent editor can list them; the same pattern recurs for depots.
            _container.RegisterType<IEntityViewModel<LayoverLocationOpenCloseDetail>, LayoverLocationOpenCloseDetailViewModel>();
            _container.RegisterType<IEntityView<LayoverLocationOpenCloseDetail>, LayoverLocationOpenCloseDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<LayoverLocationOpenCloseDetail>, LayoverLocationOpenCloseDetailPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<LayoverLocationOpenCloseDetail>, EntityDetailListViewModel<LayoverLocationOpenCloseDetail>>();

            // Layover service-time details use the plain ServiceTimeDetail generics, the same ones
            // used for DepotServiceTimeDetail, whereas service-location, SKU and service-time-type
            // details use the OrderClassified variants further down.
            _container.RegisterType<IEntityViewModel<LayoverLocationServiceTimeDetail>, ServiceTimeDetailViewModel<LayoverLocationServiceTimeDetail>>();
            _container.RegisterType<IEntityView<LayoverLocationServiceTimeDetail>, ServiceTimeDetailEditView<LayoverLocationServiceTimeDetail>>();
            _container.RegisterType<EntityPropertyDescriptorList<LayoverLocationServiceTimeDetail>, ServiceTimeDetailPropertyDescriptorList<LayoverLocationServiceTimeDetail>>();
            #endregion

            #region ServiceLocationCategory
            // Category types register no list view model of their own, so their lists come from
            // whatever the common aggregate-root registration provides.
            _container.RegisterType<IEntityViewModel<ServiceLocationCategory>, ServiceLocationCategoryViewModel>();
            _container.RegisterType<IStandardEntityView<ServiceLocationCategory>, ServiceLocationCategoryEditView>();
            _container.RegisterType<IEntityView<ServiceLocationCategory>, EntityEditView<ServiceLocationCategory>>();
            _container.RegisterType<EntityPropertyDescriptorList<ServiceLocationCategory>, ServiceLocationCategoryPropertyDescriptorList>();
            #endregion

            #region LocationCategory
            _container.RegisterType<IEntityViewModel<LocationCategory>, LocationCategoryViewModel>();
            _container.RegisterType<IStandardEntityView<LocationCategory>, LocationCategoryEditView>();
            _container.RegisterType<IEntityView<LocationCategory>, EntityEditView<LocationCategory>>();
            _container.RegisterType<EntityPropertyDescriptorList<LocationCategory>, LocationCategoryPropertyDescriptorList>();
            #endregion

            #region ProductType
            // ProductType, like PackageType further down, adds a custom list view model after the
            // standard four mappings.
            _container.RegisterType<IEntityViewModel<ProductType>, ProductTypeViewModel>();
            _container.RegisterType<IStandardEntityView<ProductType>, ProductTypeEditView>();
            _container.RegisterType<IEntityView<ProductType>, EntityEditView<ProductType>>();
            _container.RegisterType<EntityPropertyDescriptorList<ProductType>, ProductTypePropertyDescriptorList>();
            _container.RegisterType<IEntityListViewModel<ProductType>, ProductTypeListViewModel>();
            #endregion

            #region EquipmentType
            // EquipmentType carries a compartment child collection, registered right after it with
            // a detail list view model.
            _container.RegisterType<IEntityViewModel<EquipmentType>, EquipmentTypeViewModel>();
            _container.RegisterType<IStandardEntityView<EquipmentType>, EquipmentTypeEditView>();
            _container.RegisterType<IEntityView<EquipmentType>, EntityEditView<EquipmentType>>();
            _container.RegisterType<EntityPropertyDescriptorList<EquipmentType>, EquipmentTypePropertyDescriptorList>();

            // Compartments have no IStandardEntityView; IEntityView maps straight to the
            // compartment's own edit view.
            _container.RegisterType<IEntityViewModel<EquipmentTypeCompartment>, EquipmentTypeCompartmentViewModel>();
            _container.RegisterType<IEntityView<EquipmentTypeCompartment>, EquipmentTypeCompartmentEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<EquipmentTypeCompartment>, EquipmentTypeCompartmentPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<EquipmentTypeCompartment>, EntityDetailListViewModel<EquipmentTypeCompartment>>();
            #endregion

            #region Equipment
            // Equipment adds odometer and engine-hours calibration dialogs as separate view and
            // view-model interfaces, plus a custom editor and the generic mass editor.
            _container.RegisterType<IEntityViewModel<Equipment>, EquipmentViewModel>();
            _container.RegisterType<IStandardEntityView<Equipment>, EquipmentEditView>();
            _container.RegisterType<IEntityView<Equipment>, EntityEditView<Equipment>>();
            _container.RegisterType<EntityPropertyDescriptorList<Equipment>, EquipmentPropertyDescriptorList>();
            _container.RegisterType<ICalibrateOdometerView, CalibrateOdometerView>();
            _container.RegisterType<ICalibrateOdometerViewModel, CalibrateOdometerViewModel>();
            _container.RegisterType<ICalibrateEngineHoursView, CalibrateEngineHoursView>();
            _container.RegisterType<ICalibrateEngineHoursViewModel, CalibrateEngineHoursViewModel>();
            _container.RegisterType<IEntityEditorViewModel<Equipment>, EquipmentEditorViewModel>();
            _container.RegisterType<IEntityMassEditorViewModel<Equipment>, EntityViewModelMassEditorViewModel<Equipment>>();

            // EquipmentProfile sits in the Equipment region; its menu entry is added only under
            // the asset-performance feature check in RegisterMenuItems.
            _container.RegisterType<IEntityViewModel<EquipmentProfile>, EquipmentProfileViewModel>();
            _container.RegisterType<IStandardEntityView<EquipmentProfile>, EquipmentProfileEditView>();
            _container.RegisterType<IEntityView<EquipmentProfile>, EntityEditView<EquipmentProfile>>();
            _container.RegisterType<EntityPropertyDescriptorList<EquipmentProfile>, EquipmentProfilePropertyDescriptorList>();
            #endregion

            #region Account
            _container.RegisterType<IEntityViewModel<Account>, AccountViewModel>();
            _container.RegisterType<IStandardEntityView<Account>, AccountEditView>();
            _container.RegisterType<IEntityView<Account>, EntityEditView<Account>>();
            _container.RegisterType<EntityPropertyDescriptorList<Account>, AccountPropertyDescriptorList>();
            #endregion

            #region OnboardCode
            // OnboardCode maps only IEntityView, directly to its own edit view; its menu entry
            // depends on the dispatch permission.
            _container.RegisterType<IEntityViewModel<OnboardCode>, OnboardCodeViewModel>();
            _container.RegisterType<IEntityView<OnboardCode>, OnboardCodeEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<OnboardCode>, OnboardCodePropertyDescriptorList>();
            #endregion

            #region OrderClass
            // OrderClass uses the standard four-mapping shape.
            _container.RegisterType<IEntityViewModel<OrderClass>, OrderClassViewModel>();
            _container.RegisterType<IStandardEntityView<OrderClass>, OrderClassEditView>();
            _container.RegisterType<IEntityView<OrderClass>, EntityEditView<OrderClass>>();
            _container.RegisterType<EntityPropertyDescriptorList<OrderClass>, OrderClassPropertyDescriptorList>();
            #endregion

            #region CompartmentType
            // CompartmentType uses the standard shape; its menu entry is gated on the
            // configuration and planning feature check.
            _container.RegisterType<IEntityViewModel<CompartmentType>, CompartmentTypeViewModel>();
            _container.RegisterType<IStandardEntityView<CompartmentType>, CompartmentTypeEditView>();
            _container.RegisterType<IEntityView<CompartmentType>, EntityEditView<CompartmentType>>();
            _container.RegisterType<EntityPropertyDescriptorList<CompartmentType>, CompartmentTypePropertyDescriptorList>();
            #endregion

            #region ServiceTimeType
            // The ServiceTimeType region also hosts the order-classified service-time detail
            // registrations for SKUs, service time types and service locations, and the DepotSKU
            // detail.
            _container.RegisterType<IEntityViewModel<ServiceTimeType>, ServiceTimeTypeViewModel>();
            _container.RegisterType<IStandardEntityView<ServiceTimeType>, ServiceTimeTypeEditView>();
            _container.RegisterType<IEntityView<ServiceTimeType>, EntityEditView<ServiceTimeType>>();
            _container.RegisterType<EntityPropertyDescriptorList<ServiceTimeType>, ServiceTimeTypePropertyDescriptorList>();

            // Each order-classified detail type gets the generic view model, edit view and
            // descriptor list closed over that detail type, plus a generic detail list view model
            // where it appears as a child list.
            _container.RegisterType<IEntityViewModel<SKUServiceTimeDetail>, OrderClassifiedServiceTimeDetailViewModel<SKUServiceTimeDetail>>();
            _container.RegisterType<IEntityView<SKUServiceTimeDetail>, OrderClassifiedServiceTimeDetailEditView<SKUServiceTimeDetail>>();
            _container.RegisterType<EntityPropertyDescriptorList<SKUServiceTimeDetail>, OrderClassifiedServiceTimeDetailPropertyDescriptorList<SKUServiceTimeDetail>>();
            _container.RegisterType<IEntityDetailListViewModel<SKUServiceTimeDetail>, EntityDetailListViewModel<SKUServiceTimeDetail>>();

            // DepotSKU is placed here rather than in the Depot region; it has no detail list view
            // model mapping in this file.
            _container.RegisterType<IEntityViewModel<DepotSKU>, DepotSKUViewModel>();
            _container.RegisterType<IEntityView<DepotSKU>, DepotSKUEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<DepotSKU>, DepotSKUPropertyDescriptorList>();

            _container.RegisterType<IEntityViewModel<ServiceTimeTypeServiceTimeDetail>, OrderClassifiedServiceTimeDetailViewModel<ServiceTimeTypeServiceTimeDetail>>();
            _container.RegisterType<IEntityView<ServiceTimeTypeServiceTimeDetail>, OrderClassifiedServiceTimeDetailEditView<ServiceTimeTypeServiceTimeDetail>>();
            _container.RegisterType<EntityPropertyDescriptorList<ServiceTimeTypeServiceTimeDetail>, OrderClassifiedServiceTimeDetailPropertyDescriptorList<ServiceTimeTypeServiceTimeDetail>>();
            _container.RegisterType<IEntityDetailListViewModel<ServiceTimeTypeServiceTimeDetail>, EntityDetailListViewModel<ServiceTimeTypeServiceTimeDetail>>();

            _container.RegisterType<IEntityViewModel<ServiceLocationServiceTimeDetail>, OrderClassifiedServiceTimeDetailViewModel<ServiceLocationServiceTimeDetail>>();
            _container.RegisterType<IEntityView<ServiceLocationServiceTimeDetail>, OrderClassifiedServiceTimeDetailEditView<ServiceLocationServiceTimeDetail>>();
            _container.RegisterType<EntityPropertyDescriptorList<ServiceLocationServiceTimeDetail>, OrderClassifiedServiceTimeDetailPropertyDescriptorList<ServiceLocationServiceTimeDetail>>();
            _container.RegisterType<IEntityDetailListViewModel<ServiceLocationServiceTimeDetail>, EntityDetailListViewModel<ServiceLocationServiceTimeDetail>>();
            #endregion

            #region TimeWindowType
            // TimeWindowType follows the standard four-mapping shape.
            _container.RegisterType<IEntityViewModel<TimeWindowType>, TimeWindowTypeViewModel>();
            _container.RegisterType<IStandardEntityView<TimeWindowType>, TimeWindowTypeEditView>();
            _container.RegisterType<IEntityView<TimeWindowType>, EntityEditView<TimeWindowType>>();
            _container.RegisterType<EntityPropertyDescriptorList<TimeWindowType>, TimeWindowTypePropertyDescriptorList>();
            #endregion

            #region ServiceLocationEquipmentTypeRestriction
            // Restriction details map IEntityView to a detail edit view and add the generic detail
            // list view model for the parent editor.
            _container.RegisterType<IEntityViewModel<ServiceLocationEquipmentTypeRestriction>, ServiceLocationEquipmentTypeRestrictionViewModel>();
            _container.RegisterType<IEntityView<ServiceLocationEquipmentTypeRestriction>, ServiceLocationEquipmentTypeRestrictionDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<ServiceLocationEquipmentTypeRestriction>, ServiceLocationEquipmentTypeRestrictionPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<ServiceLocationEquipmentTypeRestriction>, EntityDetailListViewModel<ServiceLocationEquipmentTypeRestriction>>();
            #endregion

            #region ConsigneeHistory
            // Consignee history follows the same detail pattern as the equipment-type restrictions
            // above.
            _container.RegisterType<IEntityViewModel<ConsigneeHistory>, ConsigneeHistoryViewModel>();
            _container.RegisterType<IEntityView<ConsigneeHistory>, ConsigneeHistoryDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<ConsigneeHistory>, ConsigneeHistoryPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<ConsigneeHistory>, EntityDetailListViewModel<ConsigneeHistory>>();
            #endregion

            #region TimeWindowClientDetail
            // Time-window client details add a mass-edit control view model and a mass-editor view
            // model on top of the usual detail mappings.
            _container.RegisterType<IEntityViewModel<TimeWindowClientDetail>, TimeWindowClientDetailViewModel>();
            _container.RegisterType<IEntityView<TimeWindowClientDetail>, TimeWindowClientDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<TimeWindowClientDetail>, TimeWindowClientDetailPropertyDescriptorList>();

            _container.RegisterType<IEntityDetailsMassEditControlViewModel<TimeWindowClientDetail>, TimeWindowClientDetailsMassEditControlViewModel>();
            _container.RegisterType<IEntityDetailsMassEditorViewModel<TimeWindowClientDetail>, TimeWindowClientDetailsMassEditorViewModel>();

            // Region here is the aliased Common.Core.Models type; children mass editing for it
            // uses the generic EntityChildren control, view and view model closed over Region.
            _container.RegisterType<IEntityDetailsMassEditControlViewModel<Region>, EntityChildrenMassEditControlViewModel<Region>>();
            _container.RegisterType<IEntityChildrenMassEditorView<Region>, EntityChildrenMassEditorView<Region>>();
            _container.RegisterType<IEntityChildrenMassEditorViewModel<Region>, EntityChildrenMassEditorViewModel<Region>>();
            #endregion

            #region OrderClassifiedTimeWindowClientDetail
            // The order-classified variant repeats the time-window client detail pattern with its
            // own mass-edit control and editor view models.
            _container.RegisterType<IEntityViewModel<OrderClassifiedTimeWindowClientDetail>, OrderClassifiedTimeWindowClientDetailViewModel>();
            _container.RegisterType<IEntityView<OrderClassifiedTimeWindowClientDetail>, OrderClassifiedTimeWindowClientDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<OrderClassifiedTimeWindowClientDetail>, OrderClassifiedTimeWindowClientDetailPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<OrderClassifiedTimeWindowClientDetail>, EntityDetailListViewModel<OrderClassifiedTimeWindowClientDetail>>();

            _container.RegisterType<IEntityDetailsMassEditControlViewModel<OrderClassifiedTimeWindowClientDetail>, OrderClassifiedTimeWindowClientDetailsMassEditControlViewModel>();
            _container.RegisterType<IEntityDetailsMassEditorViewModel<OrderClassifiedTimeWindowClientDetail>, OrderClassifiedTimeWindowClientDetailsMassEditorViewModel>();
            #endregion

            #region Worker
            // Worker also maps a descriptor list for WorkerMobileCredentials, which gets no view
            // or view model registrations of its own in this file.
            _container.RegisterType<IEntityViewModel<Worker>, WorkerViewModel>();
            _container.RegisterType<IStandardEntityView<Worker>, WorkerEditView>();
            _container.RegisterType<IEntityView<Worker>, EntityEditView<Worker>>();
            _container.RegisterType<EntityPropertyDescriptorList<Worker>, WorkerPropertyDescriptorList>();
            _container.RegisterType<EntityPropertyDescriptorList<WorkerMobileCredentials>, WorkerMobileCredentialsPropertyDescriptorList>();
            // Worker has a custom editor view model; Ctrl+W opens the worker list from the menu.
            _container.RegisterType<IEntityEditorViewModel<Worker>, WorkerEditorViewModel>();
            #endregion

            #region WorkerType
            _container.RegisterType<IEntityViewModel<WorkerType>, WorkerTypeViewModel>();
            _container.RegisterType<IStandardEntityView<WorkerType>, WorkerTypeEditView>();
            _container.RegisterType<IEntityView<WorkerType>, EntityEditView<WorkerType>>();
            _container.RegisterType<EntityPropertyDescriptorList<WorkerType>, WorkerTypePropertyDescriptorList>();
            #endregion

            #region Depot
            // Depot combines the standard mappings with a custom editor, the generic
            // LocationListViewModel closed over Depot, the generic mass editor, and open/close and
            // service-time detail children.
            _container.RegisterType<IEntityViewModel<Depot>, DepotViewModel>();
            _container.RegisterType<IStandardEntityView<Depot>, DepotEditView>();
            _container.RegisterType<IEntityView<Depot>, EntityEditView<Depot>>();
            _container.RegisterType<EntityPropertyDescriptorList<Depot>, DepotPropertyDescriptorList>();
            _container.RegisterType<IEntityEditorViewModel<Depot>, DepotEditorViewModel>();
            _container.RegisterType<IEntityListViewModel<Depot>, LocationListViewModel<Depot>>();
            _container.RegisterType<IEntityMassEditorViewModel<Depot>, EntityViewModelMassEditorViewModel<Depot>>();
            _container.RegisterType<IEntityViewModel<DepotOpenCloseDetail>, DepotOpenCloseDetailViewModel>();
            _container.RegisterType<IEntityView<DepotOpenCloseDetail>, DepotOpenCloseDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<DepotOpenCloseDetail>, DepotOpenCloseDetailPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<DepotOpenCloseDetail>, EntityDetailListViewModel<DepotOpenCloseDetail>>();

            _container.RegisterType<IEntityViewModel<DepotServiceTimeDetail>, ServiceTimeDetailViewModel<DepotServiceTimeDetail>>();
            _container.RegisterType<IEntityView<DepotServiceTimeDetail>, ServiceTimeDetailEditView<DepotServiceTimeDetail>>();
            _container.RegisterType<EntityPropertyDescriptorList<DepotServiceTimeDetail>, ServiceTimeDetailPropertyDescriptorList<DepotServiceTimeDetail>>();
            _container.RegisterType<IEntityDetailListViewModel<DepotServiceTimeDetail>, EntityDetailListViewModel<DepotServiceTimeDetail>>();
            #endregion

            #region PackageType
            // PackageType follows the standard shape plus a custom list view model; its menu entry
            // starts a new group when the feature check passes.
            _container.RegisterType<IEntityViewModel<PackageType>, PackageTypeViewModel>();
            _container.RegisterType<IStandardEntityView<PackageType>, PackageTypeEditView>();
            _container.RegisterType<IEntityView<PackageType>, EntityEditView<PackageType>>();
            _container.RegisterType<EntityPropertyDescriptorList<PackageType>, PackageTypePropertyDescriptorList>();
            _container.RegisterType<IEntityListViewModel<PackageType>, PackageTypeListViewModel>();
            #endregion

            #region SKU
            // SKU follows the standard four-mapping shape.
            _container.RegisterType<IEntityViewModel<SKU>, SKUViewModel>();
            _container.RegisterType<IStandardEntityView<SKU>, SKUEditView>();
            _container.RegisterType<IEntityView<SKU>, EntityEditView<SKU>>();
            _container.RegisterType<EntityPropertyDescriptorList<SKU>, SKUPropertyDescriptorList>();
            #endregion

            #region MobileDevice
            // MobileDevice adds a device service and one actions class registered under two
            // interfaces.
            _container.RegisterType<IEntityViewModel<MobileDevice>, MobileDeviceViewModel>();
            _container.RegisterType<IStandardEntityView<MobileDevice>, MobileDeviceEditView>();
            _container.RegisterType<IEntityView<MobileDevice>, EntityEditView<MobileDevice>>();
            _container.RegisterType<EntityPropertyDescriptorList<MobileDevice>, MobileDevicePropertyDescriptorList>();
            _container.RegisterType<IMobileDeviceService, MobileDeviceService>();
            // The unnamed mapping serves IAggregateRootEntityActions, while the context-menu
            // mapping is registered under the module Name; these are separate Unity registrations,
            // and with transient lifetime each Resolve yields its own instance.
            _container.RegisterType<IAggregateRootEntityActions<MobileDevice>, MobileDeviceActions>();
            _container.RegisterType<IEntityContextMenuActions<MobileDevice>, MobileDeviceActions>(Name);
            #endregion

            #region TelematicsDevice
            // The TelematicsDevice view model, views, data service and descriptor list are
            // registered further down, in the RenderControls region.
            _container.RegisterType<IAggregateRootEntityActions<TelematicsDevice>, TelematicsDeviceActions>();
            _container.RegisterType<IEntityContextMenuActions<TelematicsDevice>, TelematicsDeviceActions>(Name);
            _container.RegisterType<IEntityEditorViewModel<TelematicsDevice>, TelematicsDeviceEditorViewModel>();
            #endregion

            #region ServiceLocationSubstitution
            // ServiceLocationSubstitution is both an aggregate root and a detail, so it gets a
            // detail list view model as well as its own list and mass-editor view models.
            _container.RegisterType<IEntityViewModel<ServiceLocationSubstitution>, ServiceLocationSubstitutionViewModel>();
            _container.RegisterType<IEntityView<ServiceLocationSubstitution>, ServiceLocationSubstitutionEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<ServiceLocationSubstitution>, ServiceLocationSubstitutionPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<ServiceLocationSubstitution>, EntityDetailListViewModel<ServiceLocationSubstitution>>();
            _container.RegisterType<IEntityListViewModel<ServiceLocationSubstitution>, ServiceLocationSubstitutionListViewModel>();
            _container.RegisterType<IEntityMassEditorViewModel<ServiceLocationSubstitution>, ServiceLocationSubstitutionMassEditorViewModel>();
            // The MobileDevice data service mapping lives in this region, not in the MobileDevice
            // region.
            _container.RegisterType<IEntityDataService<MobileDevice>, MobileDeviceDataService>();
            #endregion

            #region SimpleOrder
            // The SimpleOrder region opens with the Order list, view model, views and descriptor
            // list, plus the task list and line item list used with orders.
            _container.RegisterType<IEntityListViewModel<Order>, OrderListViewModel>();
            // InjectionProperty makes Unity set EnableAlternateRowStyle to true on every
            // IEntityListView of Order it builds; other entity list views get no such property
            // injection here.
            _container.RegisterType<IEntityListView<Order>, EntityListView<Order>>(new InjectionProperty("EnableAlternateRowStyle", true));
            _container.RegisterType<EntityPropertyDescriptorList<Order>, OrderPropertyDescriptorList>();
            _container.RegisterType<IEntityViewModel<Order>, OrderViewModel>();
            _container.RegisterType<IStandardEntityView<Order>, OrderEditView>();
            _container.RegisterType<IEntityView<Order>, EntityEditView<Order>>();
            // Task here is whatever type the imported namespaces resolve it to;
            // System.Threading.Tasks is not imported. It gets a descriptor list, a base list view
            // model and a dedicated list view.
            _container.RegisterType<EntityPropertyDescriptorList<Task>, TaskPropertyDescriptorList>();
            _container.RegisterType<IBaseListViewModel<Task>, BaseListViewModel<Task>>();
            _container.RegisterType<IBaseListView<Task>, TaskListView>();
            _container.RegisterType<IEntityDetailListViewModel<LineItem>, LineItemListViewModel>();

            // SimpleOrder gets the complete generic set: data service, mass editor and mass edit
            // views and view models, the generic editor, and generic aggregate-root actions.
            _container.RegisterType<IEntityViewModel<SimpleOrder>, SimpleOrderViewModel>();
            _container.RegisterType<IStandardEntityView<SimpleOrder>, SimpleOrderEditView>();
            _container.RegisterType<IEntityView<SimpleOrder>, EntityEditView<SimpleOrder>>();
            _container.RegisterType<IEntityDataService<SimpleOrder>, SimpleOrderDataService>();
            _container.RegisterType<EntityPropertyDescriptorList<SimpleOrder>, SimpleOrderPropertyDescriptorList>();
            _container.RegisterType<IEntityMassEditorView<SimpleOrder>, EntityMassEditorView<SimpleOrder>>();
            _container.RegisterType<IEntityMassEditorViewModel<SimpleOrder>, EntityMassEditorViewModel<SimpleOrder>>();
            _container.RegisterType<IEntityMassEditViewModel<SimpleOrder>, EntityMassEditViewModel<SimpleOrder>>();
            _container.RegisterType<IEntityMassEditView<SimpleOrder>, EntityMassEditView<SimpleOrder>>();

            // Unlike Order, the context-menu actions for SimpleOrder are registered without a
            // name, so they resolve through the default registration rather than under the module
            // Name.
            _container.RegisterType<IEntityContextMenuActions<SimpleOrder>, AggregateRootEntityActions<SimpleOrder>>();
            _container.RegisterType<IAggregateRootEntityActions<SimpleOrder>, AggregateRootEntityActions<SimpleOrder>>();

            _container.RegisterType<IEntityEditorView<SimpleOrder>, EntityEditorView<SimpleOrder>>();
            _container.RegisterType<IEntityEditorViewModel<SimpleOrder>, EntityEditorViewModel<SimpleOrder>>();
            #endregion

            #region TransferOrder
            // TransferOrder mirrors the SimpleOrder set line for line, including the unnamed
            // context-menu actions mapping.
            _container.RegisterType<IEntityViewModel<TransferOrder>, TransferOrderViewModel>();
            _container.RegisterType<IEntityDataService<TransferOrder>, TransferOrderDataService>();
            _container.RegisterType<IStandardEntityView<TransferOrder>, TransferOrderEditView>();
            _container.RegisterType<IEntityView<TransferOrder>, EntityEditView<TransferOrder>>();
            _container.RegisterType<EntityPropertyDescriptorList<TransferOrder>, TransferOrderPropertyDescriptorList>();
            _container.RegisterType<IEntityMassEditorView<TransferOrder>, EntityMassEditorView<TransferOrder>>();
            _container.RegisterType<IEntityMassEditorViewModel<TransferOrder>, EntityMassEditorViewModel<TransferOrder>>();
            _container.RegisterType<IEntityMassEditViewModel<TransferOrder>, EntityMassEditViewModel<TransferOrder>>();
            _container.RegisterType<IEntityMassEditView<TransferOrder>, EntityMassEditView<TransferOrder>>();

            _container.RegisterType<IEntityContextMenuActions<TransferOrder>, AggregateRootEntityActions<TransferOrder>>();
            _container.RegisterType<IAggregateRootEntityActions<TransferOrder>, AggregateRootEntityActions<TransferOrder>>();

            _container.RegisterType<IEntityEditorView<TransferOrder>, EntityEditorView<TransferOrder>>();
            _container.RegisterType<IEntityEditorViewModel<TransferOrder>, EntityEditorViewModel<TransferOrder>>();
            #endregion

            #region Order
            // OrderContextMenuActions resolves through the alias at the top of the file to the
            // Maintenance.EntityActions class; the same class backs both the unnamed actions
            // mapping and the context-menu mapping named after this module.
            _container.RegisterType<IAggregateRootEntityActions<Order>, OrderContextMenuActions>();
            _container.RegisterType<IEntityContextMenuActions<Order>, OrderContextMenuActions>(this.Name);
            _container.RegisterType<IEntityDataService<Order>, OrderDataService>();
            // The master-detail detail list view model for orders pairs with the
            // UnassignedOrderGroup master-detail mappings that follow.
            _container.RegisterType<IMasterDetailDetailListViewModel<Order>, MasterDetailDetailListViewModel<Order>>();
            #endregion

            #region UnassignedOrderGroup
            _container.RegisterType<IEntityDataService<UnassignedOrderGroup>, UnassignedOrderGroupDataService>();
            // The closed EntityMasterDetailView of group and order maps to
            // UnassignedOrderMasterDetailView, the same concrete view the UnassignedOrderGroup
            // menu entry opens directly.
            _container.RegisterType<EntityMasterDetailView<UnassignedOrderGroup, Order>, UnassignedOrderMasterDetailView>();
            _container.RegisterType<EntityPropertyDescriptorList<UnassignedOrderGroup>, UnassignedOrderGroupPropertyDescriptorList>();
            _container.RegisterType<IMasterDetailMasterListViewModel<UnassignedOrderGroup, Order>, UnassignedOrderGroupMasterDetailListViewModel>();
            // Plot info configuration is mapped concrete to itself for this group type only.
            _container.RegisterType<EntityPlotInfoConfigurationViewModel<UnassignedOrderGroup>, EntityPlotInfoConfigurationViewModel<UnassignedOrderGroup>>();
            _container.RegisterType<IAggregateRootEntityActions<UnassignedOrderGroup>, UnassignedOrderGroupActions>();
            _container.RegisterType<IEntityContextMenuActions<UnassignedOrderGroup>, UnassignedOrderGroupActions>(this.Name);
            #endregion

            #region LineItem
            _container.RegisterType<IEntityViewModel<LineItem>, LineItemViewModel>();
            _container.RegisterType<EntityPropertyDescriptorList<LineItem>, LineItemPropertyDescriptorList>();
            // A second descriptor list for LineItem is registered under the name
            // PlanLineItemDescriptorList; a Resolve with that name returns the plan variant, while
            // an unnamed Resolve still returns the mapping on the line above.
            _container.RegisterType<EntityPropertyDescriptorList<LineItem>, PlanLineItemPropertyDescriptorList>("PlanLineItemDescriptorList");
            _container.RegisterType<IStandardEntityView<LineItem>, LineItemEditView>();
            _container.RegisterType<IEntityView<LineItem>, EntityEditView<LineItem>>();
            #endregion

            #region CellSet
            // CellSet has a custom data service, list view model, editor and actions; its
            // context-menu mapping is named after the module.
            _container.RegisterType<IEntityViewModel<CellSet>, CellSetViewModel>();
            _container.RegisterType<IEntityView<CellSet>, CellSetEditView>();
            _container.RegisterType<IEntityEditorViewModel<CellSet>, CellSetEditorViewModel>();
            _container.RegisterType<EntityPropertyDescriptorList<CellSet>, CellSetPropertyDescriptorList>();
            _container.RegisterType<IEntityListViewModel<CellSet>, CellSetListViewModel>();
            _container.RegisterType<IEntityDataService<CellSet>, CellSetDataService>();
            _container.RegisterType<IAggregateRootEntityActions<CellSet>, CellSetActions>();
            _container.RegisterType<IEntityContextMenuActions<CellSet>, CellSetActions>(this.Name);
            #endregion

            #region Cell
            _container.RegisterType<IEntityViewModel<Cell>, CellViewModel>();
            _container.RegisterType<IEntityView<Cell>, CellEditView>();
            // Cell adds a children view model and a renderer view model besides the usual edit
            // mappings.
            _container.RegisterType<IEntityChildrenViewModel<Cell>, CellChildrenViewModel>();
            _container.RegisterType<IDomainEntityRendererViewModel<Cell>, CellRendererViewModel>();
            _container.RegisterType<IEntityEditorViewModel<Cell>, CellEditorViewModel>();
            _container.RegisterType<EntityPropertyDescriptorList<Cell>, CellPropertyDescriptorList>();
            _container.RegisterType<IAggregateRootEntityActions<Cell>, CellActions>();
            _container.RegisterType<IEntityContextMenuActions<Cell>, CellActions>(this.Name);
            #endregion

            #region CannedTextMessage
            _container.RegisterType<IEntityViewModel<CannedTextMessage>, CannedTextMessageViewModel>();
            _container.RegisterType<IEntityView<CannedTextMessage>, CannedTextMessageEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<CannedTextMessage>, CannedTextMessagePropertyDescriptorList>();
            #endregion

            #region PrintTemplate
            _container.RegisterType<IEntityViewModel<PrintTemplate>, PrintTemplateViewModel>();
            _container.RegisterType<IStandardEntityView<PrintTemplate>, PrintTemplateEditView>();
            _container.RegisterType<IEntityView<PrintTemplate>, EntityEditView<PrintTemplate>>();
            _container.RegisterType<EntityPropertyDescriptorList<PrintTemplate>, PrintTemplatePropertyDescriptorList>(); 
            #endregion

            #region RenderControls
            // The RenderControls region also registers the UpdateServiceTimeJobInfo data service
            // and the TelematicsDevice edit mappings alongside the renderers.
            _container.RegisterType<IEntityDataService<UpdateServiceTimeJobInfo>, EntityDataService<UpdateServiceTimeJobInfo>>();
            // Vertical and horizontal value renderers are mapped per value type, so each type
            // rendered this way needs its own closed registration.
            _container.RegisterType<IVerticalValuesRenderer<Location>, VerticalDomainEntitiesRenderer<Location>>();
            _container.RegisterType<IVerticalValuesRenderer<ServiceLocation>, VerticalDomainEntitiesRenderer<ServiceLocation>>();
            _container.RegisterType<IDomainEntitiesRenderer<Location>, DomainEntitiesRenderer<Location>>();
            // Location uses a custom renderer view model, while the other renderer mappings here
            // use the generic renderers.
            _container.RegisterType<IDomainEntityRendererViewModel<Location>, LocationRendererViewModel>();
            _container.RegisterType<IVerticalValuesRenderer<MaintenanceLocation>, VerticalDomainEntitiesRenderer<MaintenanceLocation>>();
            _container.RegisterType<IVerticalValuesRenderer<MaintenanceLocation>, VerticalDomainEntitiesRenderer<MaintenanceLocation>>();
            // The collection renderer for MaintenanceLocation is the generic
            // DomainEntitiesRenderer closed over that type.
            _container.RegisterType<IDomainEntitiesRenderer<MaintenanceLocation>, DomainEntitiesRenderer<MaintenanceLocation>>();
            // TelematicsDevice uses the generic EntityDataService, unlike the custom data services
            // mapped for orders and cell sets.
            _container.RegisterType<IEntityDataService<TelematicsDevice>, EntityDataService<TelematicsDevice>>();
            _container.RegisterType<IEntityViewModel<TelematicsDevice>, TelematicsDeviceViewModel>();
            _container.RegisterType<IEntityView<TelematicsDevice>, EntityEditView<TelematicsDevice>>();
            _container.RegisterType<IStandardEntityView<TelematicsDevice>, TelematicsDeviceEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<TelematicsDevice>, TelematicsDevicePropertyDescriptorList>();
            #endregion

            #region Session
            // Routing sessions are rendered through the generic renderer with a session-specific
            // renderer view model.
            _container.RegisterType<IDomainEntitiesRenderer<RoutingSession>, DomainEntitiesRenderer<RoutingSession>>();
            _container.RegisterType<IDomainEntityRendererViewModel<RoutingSession>, RoutingSessionRendererViewModel>();
            // Location context-menu actions are all registered under the module Name, so a Resolve
            // without that name does not find these mappings.
            _container.RegisterType<IEntityContextMenuActions<ServiceLocation>, ServiceLocationContextMenuActions>(this.Name);
            _container.RegisterType<IEntityContextMenuActions<Depot>, DepotContextMenuActions>(this.Name);
            _container.RegisterType<IEntityContextMenuActions<LayoverLocation>, LayoverLocationContextMenuActions>(this.Name);
            _container.RegisterType<IEntityContextMenuActions<MaintenanceLocation>, MaintenanceLocationContextMenuActions>(this.Name);
            _container.RegisterType<IEntityContextMenuActions<LandmarkLocation>, LandmarkLocationContextMenuActions>(this.Name);
            // Daily routing sessions use the Session-prefixed view model, list view model and edit
            // view, and one actions class mapped both unnamed and under the module Name.
            _container.RegisterType<IEntityViewModel<DailyRoutingSession>, SessionViewModel>();
            _container.RegisterType<IEntityListViewModel<DailyRoutingSession>, SessionListViewModel>();
            _container.RegisterType<IAggregateRootEntityActions<DailyRoutingSession>, SessionActions>();
            _container.RegisterType<IEntityContextMenuActions<DailyRoutingSession>, SessionActions>(this.Name);
            _container.RegisterType<IEntityView<DailyRoutingSession>, SessionEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<DailyRoutingSession>, DailyRoutingSessionPropertyDescriptorList>();
            #endregion

            #region StrategicRoutingSession
            // Strategic sessions register only the named context-menu actions, without an unnamed
            // aggregate-root actions mapping in this region.
            _container.RegisterType<IEntityViewModel<StrategicRoutingSession>, StrategicRoutingSessionViewModel>();
            _container.RegisterType<IEntityListViewModel<StrategicRoutingSession>, StrategicRoutingSessionListViewModel>();
            _container.RegisterType<IEntityContextMenuActions<StrategicRoutingSession>, StrategicRoutingSessionActions>(this.Name);
            _container.RegisterType<IEntityView<StrategicRoutingSession>, StrategicRoutingSessionEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<StrategicRoutingSession>, StrategicRoutingSessionPropertyDescriptorList>();
            #endregion

            #region EquipmentManufacturer
            _container.RegisterType<IEntityViewModel<EquipmentManufacturer>, EquipmentManufacturerViewModel>();
            _container.RegisterType<IStandardEntityView<EquipmentManufacturer>, EquipmentManufacturerEditView>();
            _container.RegisterType<IEntityView<EquipmentManufacturer>, EntityEditView<EquipmentManufacturer>>();
            _container.RegisterType<EntityPropertyDescriptorList<EquipmentManufacturer>, EquipmentManufacturerPropertyDescriptorList>();
            #endregion

            #region SpeedBracketSet
            // SpeedBracketSet gets only a view model and an edit view here; its menu entry appears
            // only with performance monitoring.
            _container.RegisterType<IEntityViewModel<SpeedBracketSet>, SpeedBracketSetViewModel>();
            _container.RegisterType<IEntityView<SpeedBracketSet>, SpeedBracketSetEditView>();
            #endregion
        }

        /// <summary>
        /// Registers types not tied to one entity: the service-time updater screen pieces, shared
        /// string and entity renderers, the order type selector, and the service-time update
        /// service that Initialize resolves at its end.
        /// </summary>
        private void RegisterNonEntitySpecificInterfaces()
        {
            // The updater view, its view models and its settings are mapped concrete to themselves
            // with transient lifetime, so each opening builds a fresh set.
            _container.RegisterType<ServiceTimeUpdaterViewModel, ServiceTimeUpdaterViewModel>();
            _container.RegisterType<ServiceTimeUpdateResultsViewModel, ServiceTimeUpdateResultsViewModel>();
            _container.RegisterType<ServiceTimeUpdaterViewSettings, ServiceTimeUpdaterViewSettings>();
            _container.RegisterType<ServiceTimeUpdaterView, ServiceTimeUpdaterView>();
            // String renderers use non-generic implementations, while Country and PersonName reuse
            // the generic VerticalEntitiesRender.
            _container.RegisterType<IVerticalValuesRenderer<String>, VerticalStringValuesRender>();
            _container.RegisterType<IVerticalValuesRenderer<Country>, VerticalEntitiesRender<Country>>();
            _container.RegisterType<IVerticalValuesRenderer<PersonName>, VerticalEntitiesRender<PersonName>>();
            _container.RegisterType<IHorizontalValuesRenderer<String>, HorizontalStringValuesRender>();
            _container.RegisterType<OrderTypeSelectorViewModel, OrderTypeSelectorViewModel>();
            _container.RegisterType<OrderTypeSelectorView, OrderTypeSelectorView>();
            // The only singleton in this method, held by a region-context lifetime manager;
            // Initialize and Unload both resolve it through this registration.
            _container.RegisterTypeAsSingleton<IServiceTimeUpdateService, ServiceTimeUpdateService>(new RegionContextLifetimeManager());
        }

        /// <summary>
        /// Adds entries in call order. Some calls start a new group, four attach keyboard
        /// shortcuts, and several are wrapped in purchased-feature or permission checks that are
        /// read once when this runs.
        /// </summary>
        private void RegisterMenuItems()
        {
            CreateMenuItem<EquipmentType>();
            // Ctrl+E opens the equipment list; the shortcuts here are Ctrl+E, Ctrl+W, Ctrl+L and
            // Ctrl+U.
            CreateMenuItem<Equipment>(false, new System.Windows.Input.KeyGesture(System.Windows.Input.Key.E, System.Windows.Input.ModifierKeys.Control));
            CreateMenuItem<EquipmentManufacturer>();

            // The combined flags go to the extension's HasFlag; the same Configuration and
            // Planning test guards the package type, product type and SKU entries below.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Configuration | PurchasableFeaturesEx.Planning))
            {
                CreateMenuItem<CompartmentType>();
            }

            // Passing true starts a new menu group at WorkerType; OrderClass and Depot do the same
            // further down.
            CreateMenuItem<WorkerType>(true);
            CreateMenuItem<Worker>(false, new System.Windows.Input.KeyGesture(System.Windows.Input.Key.W, System.Windows.Input.ModifierKeys.Control));
            CreateMenuItem<OrderClass>(true);
            CreateMenuItem<ServiceTimeType>();
            CreateMenuItem<TimeWindowType>();
            CreateMenuItem<Depot>(true);
            CreateMenuItem<Account>();
            CreateMenuItem<LocationCategory>();
            CreateMenuItem<ServiceLocationCategory>();
            // ServiceLocation uses Ctrl+L; ServiceLocationCategory, earlier, is redirected in
            // CreateMenuItem to open the LocationCategory list.
            CreateMenuItem<ServiceLocation>(false, new System.Windows.Input.KeyGesture(System.Windows.Input.Key.L, System.Windows.Input.ModifierKeys.Control));
            CreateMenuItem<ServiceLocationSubstitution>();
            CreateMenuItem<LayoverLocation>();
            CreateMenuItem<MaintenanceLocation>();
            CreateMenuItem<LandmarkLocation>();

            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Configuration | PurchasableFeaturesEx.Planning))
            {
                CreateMenuItem<PackageType>(true);
                CreateMenuItem<ProductType>();
                CreateMenuItem<SKU>();
            }

            // The explicit view type makes the command open UnassignedOrderMasterDetailView
            // instead of the default entity list view for the group type.
            CreateMenuItem<UnassignedOrderGroup>(true, new System.Windows.Input.KeyGesture(System.Windows.Input.Key.U, System.Windows.Input.ModifierKeys.Control), typeof(UnassignedOrderMasterDetailView));
            CreateMenuItem<Order>();

            // CellSet is added regardless of purchases, but passes true for the purchase-required
            // message together with the MobileConnect feature, leaving AddMenuItem to handle the
            // purchase state.
            CreateMenuItem<CellSet>(true, null, null, true, PurchasableFeaturesEx.MobileConnect);

            // The onboard code entry is added only when the user does not have the dispatch
            // permission.
            if (!UserPermissions.HasDispatch)
            {
                CreateMenuItem<OnboardCode>(true);
            }

            // The service-time update entry is added only if this check passes, and its own
            // AddMenuItem call passes the same Routing and Planning flags again.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Routing | PurchasableFeaturesEx.Planning))
            {
                CreateAndAddServiceTimeUpdateMenuItem();
            }

            // The geocode entry has no feature check and is always added.
            CreateAndAddGeocodeLocationsMenuItem();

            // Equipment profiles depend on the AssetPerformance and Core flags, tested through the
            // same extension method.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.AssetPerformance | PurchasableFeaturesEx.Core))
            {
                CreateMenuItem<EquipmentProfile>();
            }

            // The speed bracket set entry depends on a permission, not a purchased feature, and
            // starts a new group.
            if (UserPermissions.HasPerformanceMonitoring)
            {
                CreateMenuItem<SpeedBracketSet>(true);
            }
        }

        /// <summary>
        /// Builds a command that opens GeocodeLocationsView in the workspace region and adds it
        /// under the fixed key GeocodeLocations with the resource title and hint.
        /// </summary>
        private void CreateAndAddGeocodeLocationsMenuItem()
        {
            // Each menu entry resolves its own command and sets its target and view type on it, so
            // entries never share a configured command.
            IOpenViewCommand geocodeLocations = _container.Resolve<IOpenViewCommand>();
            geocodeLocations.TargetRegionName = "WorkspaceRegion";
            geocodeLocations.ViewType = typeof(GeocodeLocationsView);

            // No icon is passed, the sixth argument is false where CreateMenuItem passes true, and
            // the eighth argument, the one CreateMenuItem fills with startsNewGroup, is true.
            _applicationCommandManager.AddMenuItem(_applicationCommandManager.MaintenanceMenu, "GeocodeLocations", ProjectResources.GeocodeLocationsTitle, null, geocodeLocations, false, null, true, ProjectResources.Maintenance_Menu_GeocodeLocations_Hint, false, null, null);
        }

        /// <summary>
        /// Same construction as the geocode entry, but the command opens ServiceTimeUpdaterView and
        /// the entry carries no hint.
        /// </summary>
        private void CreateAndAddServiceTimeUpdateMenuItem()
        {
            IOpenViewCommand serviceTimeUpdate = _container.Resolve<IOpenViewCommand>();
            serviceTimeUpdate.TargetRegionName = "WorkspaceRegion";
            serviceTimeUpdate.ViewType = typeof(ServiceTimeUpdaterView);

            // The Routing and Planning flags go to AddMenuItem as the purchase feature, even
            // though RegisterMenuItems already checked them before calling.
            _applicationCommandManager.AddMenuItem(_applicationCommandManager.MaintenanceMenu, "ServiceTimeUpdate", ProjectResources.UpdateServiceTimesTitle, null, serviceTimeUpdate, false, null, true, null, false, PurchasableFeaturesEx.Routing | PurchasableFeaturesEx.Planning, null);
        }

        /// <summary>
        /// Shared builder for entity menu entries: it derives resource keys from the entity type
        /// name, looks up the title, builds the hint, picks the view type and icon, and forwards
        /// the optional arguments unchanged to AddMenuItem.
        /// </summary>
        private void CreateMenuItem<T>(bool startsNewGroup = false,
                                         System.Windows.Input.KeyGesture keyGesture = null,
                                         Type viewType = null,
                                         bool showPurchaseRequiredMessage = false,
                                         PurchasableFeaturesEx? purchaseFeature = null,
                                         PurchasableModules? purchaseModule = null)
                                            where T : DomainEntity
        {
            // Worked example: for Equipment the prefix is Maintenance_Menu_Equipment and the title
            // key is Maintenance_Menu_Equipment_Title, so renaming an entity class changes both
            // its menu key and its resource lookup.
            string resourceKeyPrefix = string.Format("Maintenance_Menu_{0}", typeof(T).Name);
            string title = string.Format("{0}_Title", resourceKeyPrefix);
            string hint;

            // GetObject returns null when no resource has that key, and the as-cast gives null for
            // a non-string resource, so a missing title reaches AddMenuItem as null.
            string titleText = (ProjectResources.ResourceManager.GetObject(title) as string);
            // string.Format treats a null argument as an empty string, so a missing title still
            // yields a hint, just with an empty name in it.
            hint = string.Format(ProjectResources.Toolbar_Maintenance_Items_Hint_Format, titleText);

            // ServiceLocationCategory overrides both the hint and any passed view type; its entry
            // opens the LocationCategory list view, not one of its own.
            if (typeof(T) == typeof(ServiceLocationCategory))
            {
                hint = ProjectResources.Maintenance_Menu_ServiceLocationCategory_Hint;
                viewType = typeof(IEntityListView<LocationCategory>);
            }

            // The small icon comes from the entity type's attributes; only entity entries get an
            // icon, since the geocode and service-time entries pass null.
            Bitmap iconImageSmall = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).IconImageSmall;
            IOpenViewCommand command = _container.Resolve<IOpenViewCommand>();
            command.TargetRegionName = "WorkspaceRegion";
            // With no explicit view type the command opens the IEntityListView of the entity,
            // which the container resolves through whatever list view mapping exists for that
            // type.
            if (viewType != null)
            {
                command.ViewType = viewType;
            }
            else
            {
                command.ViewType = typeof(IEntityListView<T>);
            }
            // The sixth argument is always true from this method, and startsNewGroup, the purchase
            // message flag, the feature and the module are passed through unchanged.
            _applicationCommandManager.AddMenuItem(_applicationCommandManager.MaintenanceMenu, resourceKeyPrefix, titleText, iconImageSmall, command, true, keyGesture, startsNewGroup, hint, showPurchaseRequiredMessage, purchaseFeature, purchaseModule);
        }
    }
}
