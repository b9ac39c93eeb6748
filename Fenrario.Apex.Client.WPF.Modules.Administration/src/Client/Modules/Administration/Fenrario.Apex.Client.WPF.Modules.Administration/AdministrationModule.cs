/*
 * Wires the administration area into the client shell. It maps this area's entity types, such as
 * roles, users, user groups, carriers, regions, business units, email senders, event subscriptions
 * and custom entity metadata, to their view models, views, descriptor lists, data services and
 * action classes in the Unity container, then builds the administration menu. Initialize runs the
 * registrations before it builds the menu. Menu entries are gated by UserPermissions.Current and
 * by purchased modules or features. Two menu commands resolve their views from the container at
 * click time and hand them to RegionTool; one of them first builds a new business unit and region
 * link from SingleRegionContext.Current.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.EntityActions;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;

namespace Fenrario.Apex.Client.WPF.Modules.Administration
{
    /// <summary>
    /// Module built on BaseModule, which supplies Name and the RegisterEntityForLookup and
    /// RegisterCommonInterfaces helpers used below. Name is also the key for every named
    /// context-menu registration in this class.
    /// </summary>
    public class AdministrationModule : BaseModule
    {
        //
        // Class fields
        //
        private readonly IUnityContainer _container;
        /// <summary>
        /// Supplies the administration menu parent and the AddMenuItem and
        /// AddEntityListViewMenuItem calls that AddMenuItems makes; it is set once, in the
        /// constructor.
        /// </summary>
        private IApplicationCommandManager _applicationCommandManager;


        //
        // Constructors
        //
        public AdministrationModule(IUnityContainer container, IApplicationCommandManager applicationCommandManager, Common.Foundation.Interfaces.ICustomLogger logger) : base(container, logger)
        {
            // The base class also receives the container, but this module keeps its own reference
            // for the registrations in RegisterViewsAndServices and for resolving views when a
            // menu command runs.
            _container = container;
            _applicationCommandManager = applicationCommandManager;
        }

        //
        // Overridden methods
        //
        public override void Initialize()
        {
            // Registrations come first because the menu items added next refer to view types such
            // as IEntityListView<User>, and their commands resolve views from the container, so
            // the mappings must exist before any entry can be used.
            RegisterViewsAndServices();
            AddMenuItems();
        }

        public override void RegisterEntityCaches()
        {
            // Nine entity types are registered for lookup. This set differs from the one in
            // RegisterViewsAndServices: Region and NotificationRecipient get views there but are
            // not listed here, while DataWarehouseOperationsUnitDimension is listed here and gets
            // no view registration in this file.
            RegisterEntityForLookup<Role>();
            RegisterEntityForLookup<Carrier>();
            RegisterEntityForLookup<User>();
            RegisterEntityForLookup<UserGroup>();
            RegisterEntityForLookup<BusinessUnit>();
            RegisterEntityForLookup<DataWarehouseOperationsUnitDimension>();
            RegisterEntityForLookup<CustomEntityMetaData>();
            RegisterEntityForLookup<SpeedBracketSet>();
            RegisterEntityForLookup<EmailSender>();
        }


        //
        // Private methods
        //

        // Registers views and view models and adds them to the container
        private void RegisterViewsAndServices()
        {
            //Register view model interfaces 
            _container.RegisterType<IPermissionViewModel, PermissionViewModel>();
            _container.RegisterType<IAggregateRootPermissionViewModel, AggregateRootPermissionViewModel>();

            _container.RegisterType<IDisplayColumnsViewModel, DisplayColumnsViewModel>();

            //Register Views
            RegisterCommonInterfacesForAggregateRootEntity<Role>(Name, true, true, true);
            // These base-class registrations, starting with Role just above, are keyed by this
            // module's Name. Every type passes true for all three flags except
            // CustomEntityMetaData, whose first flag is false. If the base maps an interface that
            // a later unnamed RegisterType below also maps, Unity keeps the later mapping.
            RegisterCommonInterfacesForAggregateRootEntity<Carrier>(Name, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<User>(Name, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<UserGroup>(Name, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<Region>(Name, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<BusinessUnit>(Name, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<CustomEntityMetaData>(Name, false, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<SpeedBracketSet>(Name, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<EmailSender>(Name, true, true, true);
            RegisterCommonInterfacesForAggregateRootEntity<NotificationRecipient>(Name, true, true, true);
            // Detail entities get the detail variant of the shared registrations rather than the
            // aggregate-root one.
            RegisterCommonInterfacesForEntityDetail<CustomEntityPropertyMetaData>();
            RegisterCommonInterfacesForEntityDetail<RegionRestrictedOperatingTimeDetail>();


            #region Role

            _container.RegisterType<IEntityViewModel<Role>, RoleViewModel>();
            _container.RegisterType<IEntityView<Role>, RoleEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<Role>, RolePropertyDescriptorList>();
            // One RoleActions class serves as the unnamed aggregate-root actions and, on the next
            // lines, as context-menu actions registered under Name. The named mapping sits beside
            // the default one rather than replacing it. Under Unity's default transient lifetime,
            // each interface resolves to a new instance. Carrier, Business Unit, Region, Worker,
            // Equipment, User, MobileDevice and CustomEntityMetaData repeat this pairing.
            _container.RegisterType<IAggregateRootEntityActions<Role>, RoleActions>();

            _container.RegisterType<IEntityContextMenuActions<Role>, RoleActions>(Name);
            _container.RegisterType<IEntityEditorViewModel<Role>, RoleEditorViewModel>();

            #endregion

            #region UserGroup

            // UserGroup and User get a dedicated IEntityListViewModel, which Role does not receive
            // in this method.
            _container.RegisterType<IEntityViewModel<UserGroup>, UserGroupViewModel>();
            _container.RegisterType<IEntityListViewModel<UserGroup>, UserGroupListViewModel>();
            _container.RegisterType<IEntityView<UserGroup>, UserGroupEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<UserGroup>, UserGroupPropertyDescriptorList>();

            #endregion

            #region User

            _container.RegisterType<IEntityViewModel<User>, UserViewModel>();
            _container.RegisterType<IEntityListViewModel<User>, UserListViewModel>();
            _container.RegisterType<IEntityView<User>, UserEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<User>, UserPropertyDescriptorList>();
            _container.RegisterType<IEntityEditorViewModel<User>, UserEditorViewModel>();

            #endregion

            #region Miscellaneous

            // Role-assignment view models; the matching IAssignRolesView is mapped further down in
            // its own region. RegionSelectorViewModel is a concrete class mapped to itself.
            _container.RegisterType<IRoleAssignmentViewModel, RoleAssignmentViewModel>();
            _container.RegisterType<IAssignRolesViewModel, AssignRolesViewModel>();
            _container.RegisterType<RegionSelectorViewModel, RegionSelectorViewModel>();

            #endregion

            #region Carrier

            _container.RegisterType<IEntityViewModel<Carrier>, CarrierViewModel>();
            _container.RegisterType<IEntityView<Carrier>, EntityEditView<Carrier>>();
            _container.RegisterType<IEntityView<Carrier>, CarrierEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<Carrier>, CarrierPropertyDescriptorList>();
            // Carrier uses the generic EntityDataService, while Business Unit, Region, Email
            // Sender, event subscriptions and custom entities map their own data service classes.
            _container.RegisterType<IEntityDataService<Carrier>, EntityDataService<Carrier>>();
            _container.RegisterType<IAggregateRootEntityActions<Carrier>, CarrierActions>();
            _container.RegisterType<IEntityContextMenuActions<Carrier>, CarrierActions>(Name);

            #endregion

            #region Business Unit

            // One BusinessUnitDataService class is mapped under both the generic entity interface
            // and its own interface. With Unity's default transient lifetime, each resolve of
            // either interface creates a separate instance, so they share no instance state.
            _container.RegisterType<IEntityDataService<BusinessUnit>, BusinessUnitDataService>();
            _container.RegisterType<IBusinessUnitDataService, BusinessUnitDataService>();
            // Renderer and renderer view model for business units, paired the same way as for
            // custom properties further down.
            _container.RegisterType<IDomainEntitiesRenderer<BusinessUnit>, DomainEntitiesRenderer<BusinessUnit>>();

            _container.RegisterType<IDomainEntityRendererViewModel<BusinessUnit>, DomainEntityRendererViewModel<BusinessUnit>>();

            _container.RegisterType<IEntityViewModel<BusinessUnit>, BusinessUnitViewModel>();
            _container.RegisterType<IEntityView<BusinessUnit>, BusinessUnitEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<BusinessUnit>, BusinessUnitPropertyDescriptorList>();
            _container.RegisterType<IAggregateRootEntityActions<BusinessUnit>, BusinessUnitActions>();
            _container.RegisterType<IEntityContextMenuActions<BusinessUnit>, BusinessUnitActions>(Name);

            // Delete dialog for business units, backed by a polling service and a data service for
            // DeleteBusinessUnitJobInfo. The Region block below repeats this pattern with
            // DeleteRegionJobInfo.
            _container.RegisterType<IBusinessUnitDeleteViewModel, BusinessUnitDeleteViewModel>();
            _container.RegisterType<IBusinessUnitDeleteView, BusinessUnitDeleteView>();

            _container.RegisterType<IJobPollingService<DeleteBusinessUnitJobInfo>, JobPollingService<DeleteBusinessUnitJobInfo>>();
            _container.RegisterType<IEntityDataService<DeleteBusinessUnitJobInfo>, EntityDataService<DeleteBusinessUnitJobInfo>>();

            #endregion

            #region EventSubscription

            // Event subscriptions are held as NotificationRecipient entities. Every mapping for
            // that type points to an EventSubscription class, and the menu entry in AddMenuItems
            // is keyed by NotificationRecipient.
            _container.RegisterType<IEntityViewModel<NotificationRecipient>, EventSubscriptionViewModel>();
            _container.RegisterType<IEntityEditorView<NotificationRecipient>, EventSubscriptionEditorView>();
            _container.RegisterType<IEntityEditorViewModel<NotificationRecipient>, EventSubscriptionEditorViewModel>();
            _container.RegisterType<IEntityView<NotificationRecipient>, EventSubscriptionEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<NotificationRecipient>, EventSubscriptionPropertyDescriptorList>();
            _container.RegisterType<IEntityDataService<NotificationRecipient>, EventSubscriptionDataService>();

            #endregion

            #region Security

            // Only descriptor lists are mapped for the three policy types.
            _container.RegisterType<EntityPropertyDescriptorList<AuthenticationPolicy>, AuthenticationPolicyPropertyDescriptorList>();
            _container.RegisterType<EntityPropertyDescriptorList<UserPolicy>, UserPolicyPropertyDescriptorList>();
            _container.RegisterType<EntityPropertyDescriptorList<PasswordPolicy>, PasswordPolicyPropertyDescriptorList>();

            #endregion

            #region Region

            // Region mirrors Business Unit: one data service class under two interfaces, a
            // dedicated editor view model, and move and delete dialogs with a delete-job polling
            // service.
            _container.RegisterType<IEntityDataService<Region>, RegionDataService>();
            _container.RegisterType<IRegionDataService, RegionDataService>();
            _container.RegisterType<IEntityViewModel<Region>, RegionViewModel>();
            _container.RegisterType<IEntityView<Region>, RegionEditView>();
            _container.RegisterType<IEntityEditorViewModel<Region>, RegionEditorViewModel>();
            _container.RegisterType<EntityPropertyDescriptorList<Region>, RegionPropertyDescriptorList>();
            _container.RegisterType<IAggregateRootEntityActions<Region>, RegionActions>();
            _container.RegisterType<IEntityContextMenuActions<Region>, RegionActions>(Name);

            _container.RegisterType<IRegionMoveViewModel, RegionMoveViewModel>();
            _container.RegisterType<IRegionMoveView, RegionMoveView>();

            _container.RegisterType<IRegionDeleteViewModel, RegionDeleteViewModel>();
            _container.RegisterType<IRegionDeleteView, RegionDeleteView>();
            _container.RegisterType<IJobPollingService<DeleteRegionJobInfo>, JobPollingService<DeleteRegionJobInfo>>();
            _container.RegisterType<IEntityDataService<DeleteRegionJobInfo>, EntityDataService<DeleteRegionJobInfo>>();

            #endregion

            #region RegionRestrictedOperatingTimeDetail

            // Region time details use the generic EntityDetailListViewModel; their shared detail
            // registrations come from RegisterCommonInterfacesForEntityDetail above.
            _container.RegisterType<IEntityViewModel<RegionRestrictedOperatingTimeDetail>, RegionRestrictedOperatingTimeDetailViewModel>();
            _container.RegisterType<IEntityView<RegionRestrictedOperatingTimeDetail>, RegionRestrictedOperatingTimeDetailEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<RegionRestrictedOperatingTimeDetail>, RegionRestrictedOperatingTimeDetailPropertyDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<RegionRestrictedOperatingTimeDetail>, EntityDetailListViewModel<RegionRestrictedOperatingTimeDetail>>();

            #endregion

            #region Worker

            // Worker, Equipment and MobileDevice get only action registrations in this method,
            // with no view or view model mappings.
            _container.RegisterType<IAggregateRootEntityActions<Worker>, WorkerActions>();
            _container.RegisterType<IEntityContextMenuActions<Worker>, WorkerActions>(Name);

            #endregion

            #region Equipment

            _container.RegisterType<IAggregateRootEntityActions<Equipment>, EquipmentActions>();
            _container.RegisterType<IEntityContextMenuActions<Equipment>, EquipmentActions>(Name);

            #endregion Equipment

            #region User

            // These User action mappings sit in a second User region. Together with the first User
            // block, they make up all User registrations in this method.
            _container.RegisterType<IAggregateRootEntityActions<User>, UserActions>();
            _container.RegisterType<IEntityContextMenuActions<User>, UserActions>(Name);

            #endregion User

            #region MobileDevice

            _container.RegisterType<IAggregateRootEntityActions<MobileDevice>, MobileDeviceActions>();
            _container.RegisterType<IEntityContextMenuActions<MobileDevice>, MobileDeviceActions>(Name);

            #endregion MobileDevice

            #region Email Sender

            // Email senders get a dedicated list view model and data service. Their menu entry
            // needs admin rights and the Core module purchase.
            _container.RegisterType<IEntityViewModel<EmailSender>, EmailSenderViewModel>();
            _container.RegisterType<IEntityListViewModel<EmailSender>, EmailSenderListViewModel>();
            _container.RegisterType<IEntityView<EmailSender>, EmailSenderEditView>();
            _container.RegisterType<IEntityDataService<EmailSender>, EmailSenderDataService>();
            _container.RegisterType<IEntityEditorViewModel<EmailSender>, EmailSenderEditorViewModel>();

            _container.RegisterType<EntityPropertyDescriptorList<EmailSender>, EmailSenderPropertyDescriptorList>();

            #endregion

            #region AssignRolesView

            _container.RegisterType<IAssignRolesView, AssignRolesView>();

            #endregion

            #region CustomEntity (Meta Data)

            // Custom entity metadata has its own data service. Its detail rows,
            // CustomEntityPropertyMetaData, use CustomEntityDetailListViewModel rather than the
            // generic detail list view model that region time details use.
            _container.RegisterType<IEntityDataService<CustomEntityMetaData>, CustomEntityDataService>();
            _container.RegisterType<IEntityViewModel<CustomEntityMetaData>, CustomEntityViewModel>();
            _container.RegisterType<IEntityListViewModel<CustomEntityMetaData>, EntityListViewModel<CustomEntityMetaData>>();
            _container.RegisterType<IEntityView<CustomEntityMetaData>, CustomEntityEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<CustomEntityMetaData>, CustomEntityMetaDataDescriptorList>();
            _container.RegisterType<IEntityDetailListViewModel<CustomEntityPropertyMetaData>, CustomEntityDetailListViewModel>();

            // Unity sets AllowEditOfRelatedItems to false on each instance it resolves for this
            // mapping, after construction. This is the last unnamed registration of this interface
            // in the method, so it is the mapping Unity uses.
            _container.RegisterType<IEntityListViewModel<CustomEntityMetaData>, EntityListViewModel<CustomEntityMetaData>>(new InjectionProperty("AllowEditOfRelatedItems", false));

            _container.RegisterType<IAggregateRootEntityActions<CustomEntityMetaData>, CustomEntityMetaDataActions>();
            _container.RegisterType<IEntityContextMenuActions<CustomEntityMetaData>, CustomEntityMetaDataActions>(Name);

            #endregion

            #region Custom Properties

            _container.RegisterType<IEntityViewModel<CustomEntityPropertyMetaData>, CustomEntityPropertyViewModel>();
            _container.RegisterType<IEntityView<CustomEntityPropertyMetaData>, CustomPropertyEditView>();
            _container.RegisterType<EntityPropertyDescriptorList<CustomEntityPropertyMetaData>, CustomEntityPropertyMetaDataPropertyDescriptorList>();
            _container.RegisterType<IDomainEntitiesRenderer<CustomEntityPropertyMetaData>, DomainEntitiesRenderer<CustomEntityPropertyMetaData>>();
            _container.RegisterType<IDomainEntityRendererViewModel<CustomEntityPropertyMetaData>, DomainEntityRendererViewModel<CustomEntityPropertyMetaData>>();
            // Custom property rows are edited through a detail editor view model, not the
            // aggregate-root editor interface.
            _container.RegisterType<IEntityDetailEditorViewModel<CustomEntityPropertyMetaData>, CustomEntityDetailEditorViewModel>();


            #endregion

            #region Business Unit Regions

            // These mappings serve EditCurrentBusinessUnitRegionExecute. It resolves
            // IEntityEditorView<BusinessUnitRegion>, which maps to the generic EntityEditorView,
            // and works through that view's ViewModel.
            _container.RegisterType<IEntityViewModel<BusinessUnitRegion>, BusinessUnitRegionViewModel>();
            _container.RegisterType<IEntityView<BusinessUnitRegion>, BusinessUnitRegionEditView>();
            _container.RegisterType<IEntityEditorView<BusinessUnitRegion>, EntityEditorView<BusinessUnitRegion>>();
            _container.RegisterType<IEntityEditorViewModel<BusinessUnitRegion>, BusinessUnitRegionEditorViewModel>();
            #endregion

            #region DispatchSettings

            // Concrete view models and views mapped to themselves, so they are resolved by class
            // rather than by interface.
            _container.RegisterType<DispatchSettingsViewModel, DispatchSettingsViewModel>();
            _container.RegisterType<DispatchSettingsEditView, DispatchSettingsEditView>();

            #endregion

            #region Planning Options

            _container.RegisterType<RegionPlanningOptionsViewModel, RegionPlanningOptionsViewModel>();
            _container.RegisterType<RegionPlanningOptionsEditView, RegionPlanningOptionsEditView>();

            #endregion

            #region HosData

            _container.RegisterType<IHosDataService, HosDataService>();

            _container.RegisterType<IUserPasswordService, UserPasswordService>();


            #endregion HosData

            #region Speed Bracket

            _container.RegisterType<EntityPropertyDescriptorList<SpeedBracketSet>, SpeedBracketSetPropertyDescriptorList>();

            #endregion Speed Bracket

            #region HosPrefillComment

            _container.RegisterType<IHosPrefillCommentViewModel, HosPrefillCommentViewModel>();
            _container.RegisterType<IHosPrefillCommentView, HosPrefillCommentView>();

            #endregion HosPrefillComment

            _container.RegisterType<IOrganizationAddressViewModel, OrganizationAddressViewModel>();
        }

        private bool AdministrationEntityInList(string[] list)
        {
            foreach (string s in list)
            {
                if (s.CompareTo(typeof(User).Name) == 0 || s.CompareTo(typeof(UserGroup).Name) == 0 || s.CompareTo(typeof(Role).Name) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        // Adds the entries of the administration menu
        private void AddMenuItems()
        {
            // The checks in this method work as follows. The business unit and region entry needs
            // save rights on both types. User, UserGroup, Role, event subscriptions, custom
            // entities and user security need IsAdmin. Email senders need IsAdmin plus the Core
            // module, and carriers need the Planning module. Region and BusinessUnit entries have
            // no permission check here and pass purchaseFeature flags to the command manager
            // instead.
            UserPermissions currentUserPermissions = UserPermissions.Current;

            // All entries below are attached to this parent.
            IApplicationMenuItem parent = _applicationCommandManager.AdministrationMenu;

            // Region
            if (UserPermissions.Current.CanSave(typeof(BusinessUnit)) &&
                UserPermissions.Current.CanSave(typeof(Region)))
            {
                // A custom command rather than a list view. It opens the link editor for the
                // current business unit and region and is bound to Ctrl+B.
                _applicationCommandManager.AddMenuItem(parent, "BusinessUnitRegion",
                    ProjectResources.Administration_Menu_BusinessUnitRegion_Title,
                    EntityTypeAttributes.GetEntityTypeAttributes(typeof(BusinessUnitRegion)).IconImageSmall,
                    new DelegateCommandEx(EditCurrentBusinessUnitRegionExecute), true,
                    new KeyGesture(Key.B, ModifierKeys.Control), false,
                    ProjectResources.Administration_Menu_BusinessUnitRegion_Hint, false);
            }


            if (currentUserPermissions.IsAdmin)
            {
                // Admin-only list views. UserGroup and Role pass OperationsFoundation as their
                // purchase feature, while User passes none.
                _applicationCommandManager.AddEntityListViewMenuItem<User>(parent, true, typeof(IEntityListView<User>), null, true, ProjectResources.Administration_Menu_User_Hint, false);
                _applicationCommandManager.AddEntityListViewMenuItem<UserGroup>(parent, true, typeof(IEntityListView<UserGroup>), null, false, ProjectResources.Administration_Menu_UserGroup_Hint, purchaseFeature: PurchasableFeaturesEx.OperationsFoundation);
                _applicationCommandManager.AddEntityListViewMenuItem<Role>(parent, true, typeof(IEntityListView<Role>), null, false, ProjectResources.Administration_Menu_Role_Hint, purchaseFeature: PurchasableFeaturesEx.OperationsFoundation);

            }

            // Purchased takes null as its first argument and a module, here Core; the Carrier
            // check below uses the same form with Planning.
            if (currentUserPermissions.IsAdmin && currentUserPermissions.Purchased(null, PurchasableModules.Core))
            {
                _applicationCommandManager.AddEntityListViewMenuItem<EmailSender>(parent, true, typeof(IEntityListView<EmailSender>), null, false, ProjectResources.Administration_Menu_EmailSender_Hint, false);
            }

            if (currentUserPermissions.IsAdmin)
            {
                // The three feature flags are joined with bitwise OR into a single value passed as
                // purchaseFeature.
                _applicationCommandManager.AddEntityListViewMenuItem<NotificationRecipient>(
                    parent, true, typeof(IEntityListView<NotificationRecipient>), null, false,
                    ProjectResources.Administration_Menu_EventSubscription_Hint,
                    purchaseFeature: PurchasableFeaturesEx.Emailer | PurchasableFeaturesEx.MobileAlert | PurchasableFeaturesEx.DataExportToCentral);
            }

            // This entry is added for every user; no permission check is made in this method.
            _applicationCommandManager.AddEntityListViewMenuItem<Region>(parent, true, typeof(IEntityListView<Region>), null, true,
                ProjectResources.Administration_Menu_Region_Hint, purchaseFeature: PurchasableFeaturesEx.OperationsFoundation | PurchasableFeaturesEx.Planning | PurchasableFeaturesEx.Execution);

            if (currentUserPermissions.Purchased(null, PurchasableModules.Planning))
            {
                _applicationCommandManager.AddEntityListViewMenuItem<Carrier>(parent, true, typeof(IEntityListView<Carrier>), null, false,
                    ProjectResources.Administration_Menu_Carrier_Hint, false);
            }

            _applicationCommandManager.AddEntityListViewMenuItem<BusinessUnit>(parent, true, typeof(IEntityListView<BusinessUnit>), null, false,
                ProjectResources.Administration_Menu_BusinessUnit_Hint, purchaseFeature: PurchasableFeaturesEx.OperationsFoundation | PurchasableFeaturesEx.Planning | PurchasableFeaturesEx.Execution);

            if (currentUserPermissions.IsAdmin)
            {
                // Unlike the other list entries, this one passes false as the second argument and
                // no hint text. The false matches the false first flag CustomEntityMetaData
                // receives in RegisterCommonInterfacesForAggregateRootEntity.
                _applicationCommandManager.AddEntityListViewMenuItem<CustomEntityMetaData>(parent, false, typeof(IEntityListView<CustomEntityMetaData>), null, false, purchaseFeature: PurchasableFeaturesEx.OperationsFoundation | PurchasableFeaturesEx.Planning);
            }

            if (currentUserPermissions.IsAdmin)
            {
                _applicationCommandManager.AddMenuItem(parent, "UserSecurity",
                    ProjectResources.UserSecurityTitle,
                    ProjectResources.UserSecurityIconImageSmall,
                    new DelegateCommandEx(EditUserSecurityExecute), true,
                    null, false,
                    ProjectResources.UserSecurityCaption, false);
                }
        }

        /// <summary>
        /// Command for the UserSecurity entry. On each click, it resolves IUserSecurityView from
        /// the container and passes it to RegionTool.AddView.
        /// </summary>
        private void EditUserSecurityExecute()
        {
            var userSecurityView = _container.Resolve<IUserSecurityView>();

            RegionTool.AddView(userSecurityView);
        }

        /// <summary>
        /// Command for the Ctrl+B entry. It resolves the editor view, sets its view model to
        /// EditChildrenGrandchildrenAndSiblings with an empty ExistingEntities collection, and
        /// reloads the current business unit and region by key. If both are found, it fills the
        /// editor with one new BusinessUnitRegion linking them, then shows the view.
        /// </summary>
        private void EditCurrentBusinessUnitRegionExecute()
        {
            var businessUnitRegionView = _container.Resolve<IEntityEditorView<BusinessUnitRegion>>();
            businessUnitRegionView.ViewModel.EditorMode = EntityEditorMode.EditChildrenGrandchildrenAndSiblings;
            businessUnitRegionView.ViewModel.ExistingEntities = new Collection<BusinessUnitRegion>();
            // Both entities are reloaded through the data services by key instead of using the
            // context objects directly. SingleRegionContext.Current.BusinessUnit and .Region are
            // dereferenced here, so a null context entry raises a NullReferenceException before
            // the null check below.
            var businessUnit = _container.Resolve<IEntityDataService<BusinessUnit>>().RetrieveEntityByKey(SingleRegionContext.Current.BusinessUnit.EntityKey);
            var region = _container.Resolve<IEntityDataService<Region>>().RetrieveEntityByKey(SingleRegionContext.Current.Region.EntityKey);
            // If either lookup returns null, the user sees an error and the method returns before
            // AddView, so the resolved view is never shown.
            if (businessUnit == null || region == null)
            {
                _container.Resolve<IUserMessageService>().ShowErrorMessage(
                    ProjectResources.BusinessUnitOrRegionRetrievalError, ProjectResources.RetrievalErrorTitle, null);
                return;
            }
            // The link is new and not yet saved. Populate receives it both as the only item in the
            // collection and as the separate second argument.
            var newBusinessUnitRegion = new BusinessUnitRegion
            {
                BusinessUnit = businessUnit,
                Region = region
            };
            businessUnitRegionView.ViewModel.Populate(new ObservableCollection<BusinessUnitRegion>(){newBusinessUnitRegion}, newBusinessUnitRegion);
            // The view is added only after Populate, so it opens with the new link already loaded.
            RegionTool.AddView(businessUnitRegionView);
        }

    }
}
