/*
 * Sets up the entity import and export feature of the client by registering its services, views,
 * view models, entity actions and import menu items with a Unity container. Initialize runs a
 * fixed sequence: container registrations, then entity actions, then menu items, then persistable
 * settings. Menu items carry open-view commands whose view types must already be registered.
 * During registration the module resolves the import data service and starts polling active jobs.
 * Unload later resolves the same service again and disposes it. Several menu entries appear only
 * when the current user's permissions or purchased feature flags allow them.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.EntityActions;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer
{
    /// <summary>
    ///     Provides functionality related to exporting and importing entity data.
    /// </summary>
    public class EntityTransferModule : BaseModule
    {
        /// <summary>
        /// Container shared with the base module. It is used both to register types and to resolve
        /// commands and the import data service later, in Unload.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Supplies the Import and Tools menus and adds every menu item this module creates.
        /// </summary>
        private readonly IApplicationCommandManager _applicationCommandManager;

        /// <summary>
        ///     Initializes a new instance of the <see cref="EntityTransferModule" /> class.
        /// </summary>
        /// <param name="container">Unity container.</param>
        /// <param name="applicationCommandManager">The application command manager.</param>
        /// <param name="logger">Logger implementation.</param>
        public EntityTransferModule(
            IUnityContainer container,
            IApplicationCommandManager applicationCommandManager,
            ICustomLogger logger)
            : base(container, logger)
        {
            // Keeps the container and command manager that were also handed to the base class, so
            // the private helpers can use them after construction.
            _container = container;
            _applicationCommandManager = applicationCommandManager;
        }

        /// <summary>
        ///     Initializes a module.
        /// </summary>
        public override void Initialize()
        {
            // Note that the order of the registrations is important due to dependencies between the registrations.
            RegisterViewsAndServices();
            // Runs after the view and service registrations and before the menus are built, so
            // that the menu commands point at types the container already knows.
            RegisterEntityActions();
            // Builds menus last, because each item resolves an IOpenViewCommand from the container
            // and targets view types registered above.
            AddMenuItems();

            // Register settings.
            RegisterSettings<EntityTransferPersistableSettings>();
        }

        /// <summary>
        ///     Unloads the module.
        /// </summary>
        public override void Unload()
        {
            // The base unload runs first. The import data service is then resolved and disposed,
            // which is the same service whose polling was started during registration.
            base.Unload();

            // Dispose the import data service to ensure polling tasks are terminated.
            _container.Resolve<IImportDataService>().Dispose();
        }

        /// <summary>
        ///     Registers all entity caches.
        /// </summary>
        public override void RegisterEntityCaches()
        {
            // Registers the transferable entity info cache through the singleton helper, with a
            // RegionContextLifetimeManager controlling the instance lifetime.
            _container
                .RegisterTypeAsSingleton<ITransferableEntityInfoCache, TransferableEntityInfoCache>(
                    new RegionContextLifetimeManager());
        }

        /// <summary>
        ///     Gets info about resources for the canned layout perspective.
        /// </summary>
        protected override List<CannedLayoutPerspectiveInfo> GetCannedLayoutPerspectiveInfo()
        {
            // Returns a single canned layout, keyed by the default daily import perspective
            // identifier and loaded from the named XML layout file.
            return new List<CannedLayoutPerspectiveInfo>
            {
                this.CreateCannedLayoutPerspectiveInfo(
                    ProjectResources.DefaultDailyImportPerspectiveIdentifier,
                    "DefaultDailyImportPerspective.xml")
            };
        }

        /// <summary>
        /// Performs every type mapping for the module. The mappings for each import view model must
        /// follow the generic per-entity loop, because in Unity a later mapping for the same type
        /// and name replaces the earlier one. The polling start near the end needs the import data
        /// service to be registered before it runs.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // The services are registered as a type rather than an implementation because they should be resolved per region.
            _container.RegisterType<IEntityDataService<TransferTemplateSet>, EntityDataService<TransferTemplateSet>>();
            // Maps the transfer data service without a lifetime manager, so Unity creates a new
            // instance on each resolution.
            _container.RegisterType<IEntityTransferDataService, EntityTransferDataService>();

            // Register standard entity interfaces for TransferTemplateSet; it is needed for editing filters and settings.
            RegisterCommonInterfacesForAggregateRootEntity<TransferTemplateSet>(Name, true, true, true, true);

            // Register entity detail ViewModel, View and property descriptors.
            RegisterCommonInterfacesForEntityDetail<EntityTransferTemplate>();

            // Register TransferTemplateSet for lookup.
            RegisterEntityForLookup<TransferTemplateSet>(true);

            // Register the custom export templates ViewModel, View and property descriptors.
            _container.RegisterType<EntityPropertyDescriptorList<TransferTemplateSet>, TransferTemplateSetPropertyDescriptorList>();

            _container.RegisterType
                <IEntityViewModel<EntityTransferTemplate>,
                    EntityTransferTemplateViewModel>();

            _container.RegisterType
                <IEntityViewModel<TransferTemplateSet>,
                    EntityTransferTemplateSetViewModel>();

            _container.RegisterType
                <IEntityView<EntityTransferTemplate>,
                    EntityTransferTemplateEditView>();

            _container.RegisterType
                <IEntityView<TransferTemplateSet>,
                    EntityTransferTemplateSetEditView>();

            // Property descriptors for the template detail, parallel to the TransferTemplateSet
            // descriptor list registered just above.
            _container.RegisterType
                <EntityPropertyDescriptorList<EntityTransferTemplate>, EntityTransferTemplatePropertyDescriptorList>();

            // Register import job info services.
            // The services are registered as a type rather than an implementation because they should be resolved per region.
            _container.RegisterType<IEntityDataService<ImportJobInfo>, EntityDataService<ImportJobInfo>>();

            // Register Import - the ViewModel and View for each import.
            RegisterInterfacesForImportingEntities<Account>();
            // Each call maps IEntityImportView<T> and IEntityImportViewModel<T> to the generic
            // implementations. Any entity without a specialized mapping below keeps these generic
            // ones.
            RegisterInterfacesForImportingEntities<Depot>();
            RegisterInterfacesForImportingEntities<LayoverLocation>();
            RegisterInterfacesForImportingEntities<Equipment>();
            RegisterInterfacesForImportingEntities<EquipmentProfile>();
            RegisterInterfacesForImportingEntities<EquipmentType>();
            RegisterInterfacesForImportingEntities<EquipmentManufacturer>();
            RegisterInterfacesForImportingEntities<MobileDevice>();
            RegisterInterfacesForImportingEntities<ImportOrderInfo>();
            RegisterInterfacesForImportingEntities<ImportRecurringOrderInfo>();
            RegisterInterfacesForImportingEntities<OrderClass>();
            RegisterInterfacesForImportingEntities<ServiceLocation>();
            RegisterInterfacesForImportingEntities<ServiceLocationCategory>();
            RegisterInterfacesForImportingEntities<LocationCategory>();
            RegisterInterfacesForImportingEntities<ProductType>();
            RegisterInterfacesForImportingEntities<MaintenanceLocation>();
            RegisterInterfacesForImportingEntities<LandmarkLocation>();
            RegisterInterfacesForImportingEntities<ServiceLocationSubstitution>();
            RegisterInterfacesForImportingEntities<ServiceTimeType>();
            RegisterInterfacesForImportingEntities<SKU>();
            RegisterInterfacesForImportingEntities<TelematicsDevice>();
            RegisterInterfacesForImportingEntities<TimeWindowType>();
            RegisterInterfacesForImportingEntities<Worker>();
            RegisterInterfacesForImportingEntities<WorkerType>();
            RegisterInterfacesForImportingEntities<PackageType>();
            RegisterInterfacesForImportingEntities<ImportRoutedSolutionInfo>();
            RegisterInterfacesForImportingEntities<ImportStrategicRoutedSolutionInfo>();
            RegisterInterfacesForImportingEntities<OnboardData>();
            RegisterInterfacesForImportingEntities<WorkerAlert>();
            // DepotSKU gets import registrations here even though AddMenuItems creates no menu
            // entry for it.
            RegisterInterfacesForImportingEntities<DepotSKU>();
            RegisterInterfacesForImportingEntities<ImportActiveAlertSubscriptionInfo>();

            // From here to 203, the specialized import view models replace the generic
            // EntityImportViewModel<T> mappings made above for the same interfaces. Moving these
            // lines above the loop would let the generic mappings win.
            _container
                .RegisterType
                <IEntityImportViewModel<ImportRoutedSolutionInfo>, RoutedSolutionImportViewModel>();
            _container
                .RegisterType
                <IEntityImportViewModel<ImportStrategicRoutedSolutionInfo>,
                    StrategicRoutedSolutionImportViewModel>();
            _container
                .RegisterType<IEntityImportViewModel<ImportOrderInfo>, OrderImportViewModel>();
            _container
                .RegisterType
                <IEntityImportViewModel<ImportRecurringOrderInfo>, RecurringOrderImportViewModel>();
            _container
                .RegisterType
                <IEntityImportViewModel<ServiceLocation>, ServiceLocationImportViewModel>();
            _container
                .RegisterType<IEntityImportViewModel<Depot>, DepotImportViewModel>();
            _container
                .RegisterType<IEntityImportViewModel<LayoverLocation>,
                    LayoverLocationImportViewModel>();
            _container
                .RegisterType
                <IEntityImportViewModel<MaintenanceLocation>, MaintenanceLocationImportViewModel>();
            _container
                .RegisterType
                <IEntityImportViewModel<LandmarkLocation>, LandmarkLocationImportViewModel>();
            _container
                .RegisterType<IEntityImportViewModel<OnboardData>, OnboardImportViewModel>();


            // Options views exist only for the entity types listed from here to 242. Types without
            // a mapping have no IEntityImportOptionsView registration.
            _container
                .RegisterType<IEntityImportOptionsView<ImportOrderInfo>, OrderImportOptionsView>();
            _container
                .RegisterType
                <IEntityImportOptionsView<ImportRecurringOrderInfo>, RecurringOrderImportOptionsView>();
            _container
                .RegisterType<IEntityImportOptionsView<OnboardData>, OnboardImportOptionsView>();
            // All five location kinds share the generic LocationImportOptionsView, closed over
            // their own entity type.
            _container
                .RegisterType
                <IEntityImportOptionsView<ServiceLocation>,
                    LocationImportOptionsView<ServiceLocation>
                >();
            _container
                .RegisterType
                <IEntityImportOptionsView<Depot>,
                    LocationImportOptionsView<Depot>
                >();
            _container
                .RegisterType
                <IEntityImportOptionsView<LayoverLocation>,
                    LocationImportOptionsView<LayoverLocation>
                >();
            _container
                .RegisterType
                <IEntityImportOptionsView<MaintenanceLocation>,
                    LocationImportOptionsView<MaintenanceLocation>
                >();
            _container
                .RegisterType
                <IEntityImportOptionsView<LandmarkLocation>,
                    LocationImportOptionsView<LandmarkLocation>
                >();
            _container
                .RegisterType
                <IEntityImportOptionsView<ImportRoutedSolutionInfo>, RoutedSolutionImportOptionsView>();
            _container
                .RegisterType
                <IEntityImportOptionsView<ImportStrategicRoutedSolutionInfo>, StrategicRoutedSolutionImportOptionsView>();

            // Concrete views and view models are mapped to themselves, so the container resolves
            // them directly by class through the end of this block.
            _container
                .RegisterType<ImportResultsView, ImportResultsView>();
            _container
                .RegisterType<ImportResultsViewModel, ImportResultsViewModel>();

            _container
                .RegisterType<SendOrdersView, SendOrdersView>();
            _container
                .RegisterType<SendOrdersViewModel, SendOrdersViewModel>();

            _container
                .RegisterType<SendOrdersResultsView, SendOrdersResultsView>();
            _container
                .RegisterType<SendOrdersResultsViewModel, SendOrdersResultsViewModel>();

            // Column selection view model, mapped without a lifetime manager like the other plain
            // registrations.
            _container
                .RegisterType<IDisplayColumnsViewModel, DisplayColumnsViewModel>();

            // The import data service goes through the singleton helper with a
            // RegionContextLifetimeManager. Unload resolves this same registration to dispose it.
            _container
                .RegisterTypeAsSingleton<IImportDataService, ImportDataService>(new RegionContextLifetimeManager());

            _container
                .RegisterType<EntityTransferTemplateEditorView, EntityTransferTemplateEditorView>();
            _container
                .RegisterType<EntityTransferTemplateEditorViewModel, EntityTransferTemplateEditorViewModel>();

            // Resolves the service registered just above and starts polling all active jobs as a
            // side effect of registration. Placing this before that registration would make Unity
            // throw, because the interface would not yet be mapped.
            _container
                .Resolve<IImportDataService>().StartPollingAllActiveJobs();

            // Property descriptor lists for the per-property import, export and send-order
            // template types.
            _container.RegisterType<EntityPropertyDescriptorList<PropertyImportTemplate>, PropertyImportTemplatePropertyDescriptorList>();
            _container.RegisterType<EntityPropertyDescriptorList<PropertyExportTemplate>, PropertyExportTemplatePropertyDescriptorList>();
            _container.RegisterType<EntityPropertyDescriptorList<PropertySendOrderTemplate>, PropertySendOrderTemplatePropertyDescriptorList>();
        }

        /// <summary>
        /// Maps the generic import view and view model for one entity type. The DomainEntity
        /// constraint matches the one on CreateAndAddImportMenuItem.
        /// </summary>
        private void RegisterInterfacesForImportingEntities<T>() where T : DomainEntity
        {
            _container
                .RegisterType<IEntityImportView<T>, EntityImportView<T>>();
            _container
                .RegisterType<IEntityImportViewModel<T>, EntityImportViewModel<T>>();
        }

        /// <summary>
        /// Registers action services and context menu actions for transfer template sets and for
        /// routes.
        /// </summary>
        private void RegisterEntityActions()
        {
            // The services are registered as a type rather than an implementation because they should be resolved per region.
            // Register the entity action services.
            _container
                .RegisterTypeAsSingleton
                <IEntityActionsService<TransferTemplateSet>,
                    EntityActionsService<TransferTemplateSet>>(
                    new RegionContextLifetimeManager());

            // Register the entity action implementation.
            _container
                .RegisterTypeAsSingleton
                <IAggregateRootEntityActions<TransferTemplateSet>,
                    AggregateRootEntityActions<TransferTemplateSet>>(new RegionContextLifetimeManager());

            // The context-menu mapping uses a named registration keyed by the module Name, so it
            // can sit beside other modules' IEntityContextMenuActions<TransferTemplateSet>
            // mappings. It has no lifetime manager, so it yields a separate transient instance,
            // not the singleton registered on the previous interface.
            _container
                .RegisterType
                <IEntityContextMenuActions<TransferTemplateSet>,
                    AggregateRootEntityActions<TransferTemplateSet>>(Name);

            // Configure the EntityActions service.
            _container
                .RegisterTypeAsSingleton<IEntityActionsService<Route>, EntityActionsService<Route>>(
                    new RegionContextLifetimeManager());

            // Register the entity action implementation.
            _container
                .RegisterType
                <IEntityContextMenuActions<Route>,
                    RouteContextMenuActions>(Name);
        }

        /// <summary>
        /// Fills the Import menu, a Maintenance submenu inside it, and the Tools menu. Each
        /// conditional entry depends on a permission or a purchased-feature check made at the time
        /// the menu is built.
        /// </summary>
        private void AddMenuItems()
        {
            // Top-level Import menu. Order, recurring order, service location, strategic solution,
            // onboard and setup items attach here directly.
            var parentMenu = _applicationCommandManager.ImportMenu;

            // Orders get a toolbar item and the Ctrl+O shortcut. startsNewGroup is passed
            // explicitly as false only so the key gesture can follow it positionally.
            CreateAndAddImportMenuItem<ImportOrderInfo>(parentMenu, true, false, new KeyGesture(Key.O, ModifierKeys.Control));

            // Recurring order import is offered only to users with planning permission. The
            // strategic routed solution import at 336 uses the same gate.
            if (UserPermissions.HasPlanning)
            {
                CreateAndAddImportMenuItem<ImportRecurringOrderInfo>(parentMenu, true);
            }

            CreateAndAddImportMenuItem<ServiceLocation>(parentMenu, true);

            if (UserPermissions.HasPlanning)
            {
                CreateAndAddImportMenuItem<ImportStrategicRoutedSolutionInfo>(parentMenu, true);
            }

            // Add import menu for all entities imported via the maintenance imports menu item.
            var maintenanceMenu = _applicationCommandManager.AddSubMenu(
                parentMenu,
                "Import_Menu_Maintenance_Items",
                ProjectResources.Import_Menu_Maintenace_Title,
                false);

            // Maintenance entities get menu entries without toolbar items, so their captions are
            // the plain plural titles.
            CreateAndAddImportMenuItem<Account>(maintenanceMenu);
            CreateAndAddImportMenuItem<Depot>(maintenanceMenu);
            CreateAndAddImportMenuItem<LayoverLocation>(maintenanceMenu);
            CreateAndAddImportMenuItem<Equipment>(maintenanceMenu);
            // Tracking
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx,
                                                        PurchasableFeaturesEx.OrderManagement |
                                                        PurchasableFeaturesEx.InventoryManagement |
                                                        PurchasableFeaturesEx.EquipmentTracking))
            {
                // Equipment profiles are listed only when the purchased features match the
                // combined OrderManagement, InventoryManagement and EquipmentTracking value.
                CreateAndAddImportMenuItem<EquipmentProfile>(maintenanceMenu);
            }

            CreateAndAddImportMenuItem<EquipmentType>(maintenanceMenu);
            CreateAndAddImportMenuItem<EquipmentManufacturer>(maintenanceMenu);
            CreateAndAddImportMenuItem<MobileDevice>(maintenanceMenu);
            CreateAndAddImportMenuItem<OrderClass>(maintenanceMenu);
            CreateAndAddImportMenuItem<LandmarkLocation>(maintenanceMenu);
            CreateAndAddImportMenuItem<MaintenanceLocation>(maintenanceMenu);

            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx,
                                                        PurchasableFeaturesEx.OrderManagement |
                                                        PurchasableFeaturesEx.InventoryManagement))
            {
                // Package and product types share a gate on the combined OrderManagement and
                // InventoryManagement value. SKU at 383 repeats the same check.
                CreateAndAddImportMenuItem<PackageType>(maintenanceMenu);
                CreateAndAddImportMenuItem<ProductType>(maintenanceMenu);
            }

            CreateAndAddImportMenuItem<LocationCategory>(maintenanceMenu);
            // ServiceLocationCategory takes the special case in CreateAndAddImportMenuItem and
            // opens the LocationCategory import view.
            CreateAndAddImportMenuItem<ServiceLocationCategory>(maintenanceMenu);
            CreateAndAddImportMenuItem<ServiceLocationSubstitution>(maintenanceMenu);
            CreateAndAddImportMenuItem<ServiceTimeType>(maintenanceMenu);

            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx,
                                                        PurchasableFeaturesEx.OrderManagement |
                                                        PurchasableFeaturesEx.InventoryManagement))
            {
                CreateAndAddImportMenuItem<SKU>(maintenanceMenu);
            }

            CreateAndAddImportMenuItem<Worker>(maintenanceMenu);
            CreateAndAddImportMenuItem<WorkerType>(maintenanceMenu);
            CreateAndAddImportMenuItem<WorkerAlert>(maintenanceMenu);

            if (UserPermissions.HasActiveAlert)
            {
                // Active alert subscription import appears only with the active alert permission.
                // Telematics devices at 397 need telematics permission.
                CreateAndAddImportMenuItem<ImportActiveAlertSubscriptionInfo>(maintenanceMenu);
            }

            if (UserPermissions.HasTelematics)
            {
                CreateAndAddImportMenuItem<TelematicsDevice>(maintenanceMenu);
            }


            // Onboard data import goes on the top-level Import menu, not the Maintenance submenu,
            // and only for users who lack dispatch permission.
            if (!UserPermissions.HasDispatch)
            {
                CreateAndAddImportMenuItem<OnboardData>(parentMenu);
            }


            // Data Transfer Setup
            CreateDataTransferSetupMenuItem(parentMenu);

            if (UserPermissions.HasRouting)
            {
                // Send Orders goes on the Tools menu and requires routing permission.
                CreateAndAddSendOrderMenuItem(_applicationCommandManager.ToolsMenu);
            }

            // Routed solution import also goes on the Tools menu, with a toolbar item, when the
            // user has either routing or dispatch permission.
            if (UserPermissions.HasRouting || UserPermissions.HasDispatch)
            {
                CreateAndAddImportMenuItem<ImportRoutedSolutionInfo>(_applicationCommandManager.ToolsMenu, true);
            }
        }

        /// <summary>
        /// Adds the setup entry that opens the TransferTemplateSet list view in the workspace
        /// region, using the entity's small icon.
        /// </summary>
        private void CreateDataTransferSetupMenuItem(IApplicationMenuItem parentMenu)
        {
            var caption = ProjectResources.DataTransferSetupTitle;
            var icon = EntityTypeAttributes.GetEntityTypeAttributes(typeof(TransferTemplateSet)).IconImageSmall;

            IOpenViewCommand showCommand = _container.Resolve<IOpenViewCommand>();
            showCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            showCommand.ViewType = typeof(IEntityListView<TransferTemplateSet>);

            // Passes true in the position that CreateAndAddImportMenuItem uses for
            // createToolbarItem, null for the key gesture, and a named toolbar hint.
            _applicationCommandManager.AddMenuItem(parentMenu, "EntityTransferSetup", caption, icon, showCommand, true, null, toolbarItemHint: ProjectResources.Import_Menu_EntityTransferSetup_Hint);
        }

        /// <summary>
        /// Adds the Send Orders entry, which opens SendOrdersView in the workspace region with an
        /// icon taken from the project resources.
        /// </summary>
        private void CreateAndAddSendOrderMenuItem(IApplicationMenuItem parentMenu)
        {
            var caption = ProjectResources.SendOrdersMenuCaption;
            var icon = ProjectResources.SendOrdersIcon;

            IOpenViewCommand showCommand = _container.Resolve<IOpenViewCommand>();
            showCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            showCommand.ViewType = typeof(SendOrdersView);

            // Passes an extra true in the position CreateAndAddImportMenuItem uses for
            // startsNewGroup, compared with the setup item.
            _applicationCommandManager.AddMenuItem(parentMenu, "SendOrders", caption, icon, showCommand, true, null, true, toolbarItemHint: ProjectResources.Import_Menu_SendOrder_Hint);
        }

        /// <summary>
        /// Builds one import menu item for entity type T. The item name, caption, hint, icon and
        /// target view are all derived from T, except for the ServiceLocationCategory special case.
        /// </summary>
        private void CreateAndAddImportMenuItem<T>(
            IApplicationMenuItem parentMenu,
            bool createToolbarItem = false,
            bool startsNewGroup = false,
            KeyGesture keyGesture = null)
            where T : DomainEntity
        {
            // The item name follows the type name. For example, typeof(Account) yields
            // "Import_Menu_Account", and the hint key lookup below becomes
            // "Import_Menu_Account_Hint".
            string name = string.Format("Import_Menu_{0}", typeof(T).Name);

            string caption;
            string hint = null;

            // Only toolbar items get a formatted caption and a resource hint. Plain menu entries
            // keep a null hint unless the special case below sets one.
            if (createToolbarItem)
            {
                // Inserts the entity's plural title into the toolbar caption format resource.
                caption = string.Format(ProjectResources.ImportToolbarItemTitleFormat, EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitlePlural);
                // ResourceManager.GetString returns null when no resource matches the built key,
                // so a missing hint just leaves hint null.
                hint = ProjectResources.ResourceManager.GetString(string.Format("{0}_Hint", name));
            }
            else
            {
                caption = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitlePlural;
            }

            // The icon always comes from T's entity attributes, even in the
            // ServiceLocationCategory case, which overrides only the caption, hint and view type.
            var icon = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).ImportIconImage;

            // By default the command opens the generic import view registered for T by
            // RegisterInterfacesForImportingEntities.
            var viewType = typeof(IEntityImportView<T>);
            // Use a custom Title, Hint, and ViewType for ServiceLocationCategory.
            if (typeof(T) == typeof(ServiceLocationCategory))
            {
                // ServiceLocationCategory replaces the caption and hint from dedicated resources,
                // and this applies even when no toolbar item is created. It opens the
                // LocationCategory import view, so its own IEntityImportView registration is never
                // the target of this menu.
                caption = ProjectResources.Import_Menu_ServiceLocationCategory_Title;
                hint = ProjectResources.Import_Menu_ServiceLocationCategory_Hint;
                viewType =
                    typeof(IEntityImportView<LocationCategory>);
            }

            // Each menu item gets its own command instance from the container, configured to show
            // the chosen view in the workspace region.
            IOpenViewCommand showCommand = _container.Resolve<IOpenViewCommand>();
            showCommand.TargetRegionName = RegionTool.WorkspaceRegion;
            showCommand.ViewType = viewType;

            // Arguments are positional: name, caption, icon, command, toolbar flag, key gesture,
            // new-group flag and hint, in that order.
            _applicationCommandManager.AddMenuItem(parentMenu, name, caption, icon, showCommand, createToolbarItem, keyGesture, startsNewGroup, hint);
        }
    }
}
