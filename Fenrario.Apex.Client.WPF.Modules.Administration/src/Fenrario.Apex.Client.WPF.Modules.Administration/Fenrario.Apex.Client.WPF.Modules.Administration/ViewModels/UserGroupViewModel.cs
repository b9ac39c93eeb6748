using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Microsoft.Practices.Prism.Regions;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using System.Windows.Controls;
using System.Globalization;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// This class represents the ViewModel for a <see cref="UserGroup"/> user interface (UI).
    /// </summary>
    public class UserGroupViewModel : EntityViewModel<UserGroup>
    {
        #region Fields

        private IEntityCache<User> _userCache;
        private IEntityCache<Role> _roleCache;
        private string _identifier;
        private string _description;
        private IUnityContainer _container;
        private IEntityChildrenViewModel<User> _userChildrenViewModel;
        private IRoleAssignmentViewModel _roleAssignmentViewModel;
        private UserSession _userSession;
        private ServerPersistableDataService _serverPersistableDataService;
        /// <summary>
        /// 0 means "not selected". It matches the sentinel key 0 in the Available... dictionaries,
        /// and PrepareItem turns it back into null.
        /// </summary>
        private long _clientSharedPreferenceEntityKey = 0;
        private long _primaryEnterpriseViewEntityKey = 0;
        private bool _hasInsertOnBuiltLayout;
        private bool _hasRouteDispatchingLayout;
        private bool _hasRoutePlanningLayout;
        private bool _hasRouteQueryLayout;
        private bool _hasRouteTemplatesLayout;
        private bool _hasStrategicPlanningLayout;
        private bool _isInsertOnBuiltLayoutEnabled;
        private bool _isRouteDispatchingLayoutEnabled;
        private bool _isRoutePlanningLayoutEnabled;
        private bool _isRouteQueryLayoutEnabled;
        private bool _isRouteTemplatesLayoutEnabled;
        private bool _isStrategicPlanningLayoutEnabled;
        private List<EnterpriseManifestLayout> _enterpriseManifestLayouts;

        /// <summary>
        /// These identifiers must match layout Identifiers exactly, using case-sensitive
        /// string.Equals. The constructor, GetAssignedEnterpriseLayouts and Populate all match on
        /// them.
        /// </summary>
        private const string INSERT_ON_BUILT_IDENTIFIER = "Insert on Built Routes Results";
        private const string ROUTE_DISPATCHING_IDENTIFIER = "Route Dispatching";
        private const string ROUTE_PLANNING_IDENTIFIER = "Route Planning";
        private const string ROUTE_QUERY_IDENTIFIER = "Route Query";
        private const string ROUTE_TEMPLATES_IDENTIFIER = "Route Templates";
        private const string STRATEGIC_PLANNING_IDENTIFIER = "Strategic Planning";

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize the UI ViewModel for <see cref="UserGroup"/>.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="userChildrenViewModel"></param>
        /// <param name="roleAssignmentViewModel"></param>
        public UserGroupViewModel(SingleRegionContext regionContext, IEntityCache<User> userCache, IEntityCache<Role> roleCache, IUnityContainer container, IEntityChildrenViewModel<User> userChildrenViewModel, IRoleAssignmentViewModel roleAssignmentViewModel, UserSession userSession, ServerPersistableDataService serverPersistableDataService)
        {
            _userCache = userCache;
            _roleCache = roleCache;
            _container = container;
            _userChildrenViewModel = userChildrenViewModel;
            AddChild(_userChildrenViewModel); // Commence change tracking of children ViewModels.
            _roleAssignmentViewModel = roleAssignmentViewModel;
            AddChild(_roleAssignmentViewModel); // Commence change tracking of children ViewModels.
            _userSession = userSession;
            _serverPersistableDataService = serverPersistableDataService;

            // Key 0 is the "not selected" entry. Dictionary.Add throws ArgumentException if a
            // perspective has key 0 or two share an EntityKey.
            AvailableEnterpriseDefaultPerspectives = new Dictionary<long, string>() { { 0, ProjectResources.NotSelected } };

            // Each read of EnterpriseDefaultPerspectives queries the server again.
            foreach (LayoutPerspective perspective in EnterpriseDefaultPerspectives)
            {
                if (perspective.DomainInstance != null)
                {
                    AvailableEnterpriseDefaultPerspectives.Add(perspective.DomainInstance.EntityKey, perspective.Identifier);
                }
            }

            AvailablePrimaryEnterpriseViews = new Dictionary<long, string>() { { 0, ProjectResources.NotSelected } };

            foreach (PrimaryEnterpriseView primaryEnterpriseView in PrimaryEnterpriseViews)
            {
                if (primaryEnterpriseView.DomainInstance != null)
                {
                    AvailablePrimaryEnterpriseViews.Add(primaryEnterpriseView.DomainInstance.EntityKey, primaryEnterpriseView.Identifier);
                }
            }

            // The dictionary is rebuilt ordered by display text. The "not selected" entry is
            // sorted with the rest rather than kept first. The perspectives dictionary is not
            // sorted.
            AvailablePrimaryEnterpriseViews = AvailablePrimaryEnterpriseViews.OrderBy(primaryEnterpriseView => primaryEnterpriseView.Value).ToDictionary(primaryEnterpriseView => primaryEnterpriseView.Key, primaryEnterpriseView => primaryEnterpriseView.Value);

            // Layouts are fetched once and reused by Populate and PrepareItem. Backing fields are
            // set directly because nothing is bound yet.
            _enterpriseManifestLayouts = serverPersistableDataService.RetrieveAllSharedPersistableData<EnterpriseManifestLayout>();

            // Layouts with other identifiers are ignored. A layout with a null Identifier throws
            // here.
            foreach(EnterpriseManifestLayout layout in _enterpriseManifestLayouts)
            {
                if (layout.Identifier.Equals(INSERT_ON_BUILT_IDENTIFIER))
                {
                    _hasInsertOnBuiltLayout = true;
                }
                else if (layout.Identifier.Equals(ROUTE_DISPATCHING_IDENTIFIER))
                {
                    _hasRouteDispatchingLayout = true;
                }
                else if (layout.Identifier.Equals(ROUTE_PLANNING_IDENTIFIER))
                {
                    _hasRoutePlanningLayout = true;
                }
                else if(layout.Identifier.Equals(ROUTE_QUERY_IDENTIFIER))
                {
                    _hasRouteQueryLayout = true;
                }
                else if (layout.Identifier.Equals(ROUTE_TEMPLATES_IDENTIFIER))
                {
                    _hasRouteTemplatesLayout = true;
                }
                else if (layout.Identifier.Equals(STRATEGIC_PLANNING_IDENTIFIER))
                {
                    _hasStrategicPlanningLayout = true;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets the user children.
        /// </summary>
        /// <value>The user children.</value>
        public IEntityChildrenViewModel<User> UserChildrenViewModel
        {
            get { return _userChildrenViewModel; }
            set
            {
                if (_userChildrenViewModel != value)
                {
                    _userChildrenViewModel = value;
                    OnPropertyChanged("UserChildrenViewModel");
                }
            }
        }

        /// <summary>
        /// Gets or sets the role assignments.
        /// </summary>
        /// <value>The role assignments.</value>
        public IRoleAssignmentViewModel RoleAssignmentViewModel
        {
            get { return _roleAssignmentViewModel; }
            set
            {
                if (_roleAssignmentViewModel != value)
                {
                    _roleAssignmentViewModel = value;
                    OnPropertyChanged("RoleAssignmentViewModel");
                }
            }
        }

        /// <summary>
        /// Gets if the User has permission to see and change the Enterprise Default Perspectives in the UserGroup form. 
        /// </summary>
        /// <value>If the user has the Permission.</value>
        public bool AllowEnterpriseDefaultPerspectiveSelection
        {
            get
            {
                return UserPermissions.Current.HasPermission(Permission.AdministratorRead) && UserPermissions.Current.HasPermission(Permission.EnterpriseWideDataAdministration);
            }
        }

        /// <summary>
        /// Gets if the User has permission to see and change the Primary Enterprise Views in the UserGroup form. 
        /// </summary>
        /// <value>If the user has the Permission.</value>
        public bool AllowPrimaryEnterpriseViewSelection
        {
            get
            {
                return UserPermissions.Current.HasPermission(Permission.AdministratorRead);
            }
        }

        /// <summary>
        /// Gets or sets the single selection from all Enterprise Default Perspectives that the user has been assigned.
        /// </summary>
        /// <value>The single selection Perspective.</value>
        public long ClientSharedPreferenceEntityKey
        {
            get
            {
                return _clientSharedPreferenceEntityKey;
            }
            set
            {
                _clientSharedPreferenceEntityKey = value;
                OnPropertyChanged("ClientSharedPreferenceEntityKey");
            }
        }

        /// <summary>
        /// Gets or sets the single selection from all Primary Enterprise Views that the user has been assigned.
        /// </summary>
        /// <value>The single selection Primary Enterprise View.</value>
        public long PrimaryEnterpriseViewEntityKey
        {
            get
            {
                return _primaryEnterpriseViewEntityKey;
            }
            set
            {
                _primaryEnterpriseViewEntityKey = value;
                OnPropertyChanged("PrimaryEnterpriseViewEntityKey");
            }
        }

        /// <summary>
        /// Gets or sets all available Enterprise Default Perspectives, identified by EntityKey.
        /// </summary>
        /// <value>The key/EntityKey and value/Identifier of all Enterprise Default Perspectives.</value>
        public Dictionary<long, string> AvailableEnterpriseDefaultPerspectives { get; private set; }

        /// <summary>
        /// Gets or sets all available Primary Enterprise Views, identified by EntityKey.
        /// </summary>
        /// <value>The key/EntityKey and value/Identifier of all Primary Enterprise Views.</value>
        public Dictionary<long, string> AvailablePrimaryEnterpriseViews { get; private set; }

        /// <summary>
        /// Gets or sets if the system file associated with the Insert on Built Layout exists. This property disables the checkbox and supplies a
        /// tootip when it is False.
        /// </summary>
        public bool HasInsertOnBuiltLayout 
        {
            get
            {
                return _hasInsertOnBuiltLayout;
            }
            set
            {
               // Each Has... setter also notifies its tooltip property, because the tooltip is
               // derived from it.
               _hasInsertOnBuiltLayout = value;
               OnPropertyChanged("HasInsertOnBuiltLayout");
               OnPropertyChanged("InsertOnBuiltLayoutTooltip");
            }
        }

        /// <summary>
        /// Gets or sets if the system file associated with the Route Dispatching Layout exists. This property disables the checkbox and supplies a
        /// tootip when it is False.
        /// </summary>
        public bool HasRouteDispatchingLayout
        {
            get
            {
                return _hasRouteDispatchingLayout;
            }
            set
            {
                _hasRouteDispatchingLayout = value;
                OnPropertyChanged("HasRouteDispatchingLayout");
                OnPropertyChanged("RouteDispatchingLayoutTooltip");
            }
        }

        /// <summary>
        /// Gets or sets if the system file associated with the Route Planning Layout exists. This property disables the checkbox and supplies a
        /// tootip when it is False.
        /// </summary>
        public bool HasRoutePlanningLayout
        {
            get
            {
                return _hasRoutePlanningLayout;
            }
            set
            {
                _hasRoutePlanningLayout = value;
                OnPropertyChanged("HasRoutePlanningLayout");
                OnPropertyChanged("RoutePlanningLayoutTooltip");
            }
        }

        /// <summary>
        /// Gets or sets if the system file associated with the Route Query Layout exists. This property disables the checkbox and supplies a
        /// tootip when it is False.
        /// </summary>
        public bool HasRouteQueryLayout
        {
            get
            {
                return _hasRouteQueryLayout;
            }
            set
            {
                _hasRouteQueryLayout = value;
                OnPropertyChanged("HasRouteQueryLayout");
                OnPropertyChanged("RouteQueryLayoutTooltip");
            }
        }

        /// <summary>
        /// Gets or sets if the system file associated with the Route Templates Layout exists. This property disables the checkbox and supplies a
        /// tootip when it is False.
        /// </summary>
        public bool HasRouteTemplatesLayout
        {
            get
            {
                return _hasRouteTemplatesLayout;
            }
            set
            {
                _hasRouteTemplatesLayout = value;
                OnPropertyChanged("HasRouteTemplatesLayout");
                OnPropertyChanged("RouteTemplatesLayoutTooltip");
            }
        }

        /// <summary>
        /// Gets or sets if the system file associated with the Strategic Planning Layout exists. This property disables the checkbox and supplies a
        /// tootip when it is False.
        /// </summary>
        public bool HasStrategicPlanningLayout
        {
            get
            {
                return _hasStrategicPlanningLayout;
            }
            set
            {
                _hasStrategicPlanningLayout = value;
                OnPropertyChanged("HasStrategicPlanningLayout");
                OnPropertyChanged("StrategicPlanningLayoutTooltip");
            }
        }

        /// <summary>
        /// Gets or sets the tooltip for the Insert on Built Layout checkbox.
        /// </summary>
        public string InsertOnBuiltLayoutTooltip
        {
            get
            {
                // A null tooltip means no tooltip is shown when the layout exists.
                if (HasInsertOnBuiltLayout)
                {
                    return null;
                }
                return ProjectResources.EnterpriseLayoutEnableCaption;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip for the Route Dispatching Layout checkbox.
        /// </summary>
        public string RouteDispatchingLayoutTooltip
        {
            get
            {
                if (HasRouteDispatchingLayout)
                {
                    return null;
                }
                return ProjectResources.EnterpriseLayoutEnableCaption;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip for the Route Planning Layout checkbox.
        /// </summary>
        public string RoutePlanningLayoutTooltip
        {
            get
            {
                if (HasRoutePlanningLayout)
                {
                    return null;
                }
                return ProjectResources.EnterpriseLayoutEnableCaption;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip for the Route Query Layout checkbox.
        /// </summary>
        public string RouteQueryLayoutTooltip
        {
            get
            {
                if (HasRouteQueryLayout)
                {
                    return null;
                }
                return ProjectResources.EnterpriseLayoutEnableCaption;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip for the Route Templates Layout checkbox.
        /// </summary>
        public string RouteTemplatesLayoutTooltip
        {
            get
            {
                if (HasRouteTemplatesLayout)
                {
                    return null;
                }
                return ProjectResources.EnterpriseLayoutEnableCaption;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip for the Strategic Planning Layout checkbox.
        /// </summary>
        public string StrategicPlanningLayoutTooltip
        {
            get
            {
                if (HasStrategicPlanningLayout)
                {
                    return null;
                }
                return ProjectResources.EnterpriseLayoutEnableCaption;
            }
        }

        /// <summary>
        /// Gets or sets if the Insert on Built Layout checkbox is checked.
        /// </summary>
        public bool IsInsertOnBuiltLayoutEnabled
        {
            get
            {
                return _isInsertOnBuiltLayoutEnabled;
            }
            set
            {
                _isInsertOnBuiltLayoutEnabled = value;
                OnPropertyChanged("IsInsertOnBuiltLayoutEnabled");
            }
        }

        /// <summary>
        /// Gets or sets if the Route Dispatching Layout checkbox is checked.
        /// </summary>
        public bool IsRouteDispatchingLayoutEnabled
        {
            get
            {
                return _isRouteDispatchingLayoutEnabled;
            }
            set
            {
                _isRouteDispatchingLayoutEnabled = value;
                OnPropertyChanged("IsRouteDispatchingLayoutEnabled");
            }
        }

        /// <summary>
        /// Gets or sets if the Route Planning Layout checkbox is checked.
        /// </summary>
        public bool IsRoutePlanningLayoutEnabled
        {
            get
            {
                return _isRoutePlanningLayoutEnabled;
            }
            set
            {
                _isRoutePlanningLayoutEnabled = value;
                OnPropertyChanged("IsRoutePlanningLayoutEnabled");
            }
        }

        /// <summary>
        /// Gets or sets if the Route Query Layout checkbox is checked.
        /// </summary>
        public bool IsRouteQueryLayoutEnabled
        {
            get
            {
                return _isRouteQueryLayoutEnabled;
            }
            set
            {
                _isRouteQueryLayoutEnabled = value;
                OnPropertyChanged("IsRouteQueryLayoutEnabled");
            }
        }

        /// <summary>
        /// Gets or sets if the Route Templates Layout checkbox is checked.
        /// </summary>
        public bool IsRouteTemplatesLayoutEnabled
        {
            get
            {
                return _isRouteTemplatesLayoutEnabled;
            }
            set
            {
                _isRouteTemplatesLayoutEnabled = value;
                OnPropertyChanged("IsRouteTemplatesLayoutEnabled");
            }
        }

        /// <summary>
        /// Gets or sets if the Strategic Planning Layout checkbox is checked.
        /// </summary>
        public bool IsStrategicPlanningLayoutEnabled
        {
            get
            {
                return _isStrategicPlanningLayoutEnabled;
            }
            set
            {
                _isStrategicPlanningLayoutEnabled = value;
                OnPropertyChanged("IsStrategicPlanningLayoutEnabled");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Populate all information displayed on the children viewmodel.
        /// </summary>
        /// <param name="item">Selected UserGroup.</param>
        private void PopulateChildrenViewModel(UserGroup item)
        {
            // Both lists are cleared before refilling so nothing carries over from the previous
            // group.
            UserChildrenViewModel.UnassignedEntities.Clear();
            UserChildrenViewModel.AssignedEntities.Clear();

            // Add the assigned users to the list of assigned users
            if (item.UserEntityKeys != null)
            {
                ObservableCollectionEx<User> assignedUsers = new ObservableCollectionEx<User>();
                foreach (long userEntityKey in item.UserEntityKeys)
                {
                    User user = EntityLookupTool.LookupEntityByKey<User>(userEntityKey, false, false);
                    // Keys that no longer resolve to a user are dropped without notice.
                    if (user != null)
                    {
                        assignedUsers.Add(user);
                    }
                }
                UserChildrenViewModel.AssignedEntities.AddRange(assignedUsers, true);
            }

            // Add the users that are not assigned to the list of available users
            foreach (User user in _userCache.Cache)
            {
                // Any cached user not already assigned becomes available for assignment.
                if (!UserChildrenViewModel.AssignedEntities.Contains(user))
                {
                    UserChildrenViewModel.UnassignedEntities.Add(user);
                }
            }
        }

        /// <summary>
        /// Gets the user keys in the view model.
        /// </summary>
        /// <returns>The user keys.</returns>
        private long[] GetAssignedUserKeys()
        {
            // Keys keep the order of AssignedEntities.
            long[] result = new long[UserChildrenViewModel.AssignedEntities.Count];
            for (int i = 0; i < UserChildrenViewModel.AssignedEntities.Count; i++)
            {
                result[i] = UserChildrenViewModel.AssignedEntities[i].EntityKey;
            }
            return result;
        }

        /// <summary>
        /// Gets the enterprise layouts assigned to the UserGroup
        /// </summary>
        /// <returns>The keys of the Manifest Layouts assigned to this UserGroup.</returns>
        private long[] GetAssignedEnterpriseLayouts()
        {
            List<long> layouts = new List<long>();

            // Find returns null if the layout is missing, which throws here. Populate sets these
            // flags only for layouts present in the list, and the Has... docs say the checkbox is
            // disabled otherwise.
            if (IsInsertOnBuiltLayoutEnabled)
            {
                layouts.Add(_enterpriseManifestLayouts.Find(l => l.Identifier.Equals(INSERT_ON_BUILT_IDENTIFIER)).DomainInstance.EntityKey);
            }
            if (IsRouteDispatchingLayoutEnabled)
            {
                layouts.Add(_enterpriseManifestLayouts.Find(l => l.Identifier.Equals(ROUTE_DISPATCHING_IDENTIFIER)).DomainInstance.EntityKey);
            }
            if (IsRoutePlanningLayoutEnabled)
            {
                layouts.Add(_enterpriseManifestLayouts.Find(l => l.Identifier.Equals(ROUTE_PLANNING_IDENTIFIER)).DomainInstance.EntityKey);
            }
            if (IsRouteQueryLayoutEnabled)
            {
                layouts.Add(_enterpriseManifestLayouts.Find(l => l.Identifier.Equals(ROUTE_QUERY_IDENTIFIER)).DomainInstance.EntityKey);
            }
            if (IsRouteTemplatesLayoutEnabled)
            {
                layouts.Add(_enterpriseManifestLayouts.Find(l => l.Identifier.Equals(ROUTE_TEMPLATES_IDENTIFIER)).DomainInstance.EntityKey);
            }
            if (IsStrategicPlanningLayoutEnabled)
            {
                layouts.Add(_enterpriseManifestLayouts.Find(l => l.Identifier.Equals(STRATEGIC_PLANNING_IDENTIFIER)).DomainInstance.EntityKey);
            }

            return layouts.ToArray();
        }

        /// <summary>
        /// This property is not cached, and each access fetches from the server.
        /// </summary>
        private List<LayoutPerspective> EnterpriseDefaultPerspectives
        {
            get
            {
                return _serverPersistableDataService.RetrieveAllSharedPersistableData<LayoutPerspective>().Where(p => p.IsEnterpriseDefault).ToList();
            }
        }

        private List<PrimaryEnterpriseView> PrimaryEnterpriseViews
        {
            get
            {
                return _serverPersistableDataService.RetrieveAllSharedPersistableData<PrimaryEnterpriseView>().ToList();
            }
        }

        #endregion

        #region Abstract Members

        /// <summary>
        /// Populate the common properties in the UI within the View, as well as the children Views beneath the ViewModel.
        /// </summary>
        /// <param name="item">The item to populate from.</param>
        /// <param name="editState">The <see cref="EntityEditState"/>.</param>
        /// <param name="existingEntities">The existing entities (used for identifier validation).</param>
        public override void Populate(UserGroup item, EntityEditState editState, Collection<UserGroup> existingEntities)
        {
            base.Populate(item, editState, null);
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                // If we are adding then keep this blank for validation identifier
                Identifier = string.Empty;
            }
            Description = item.Description ?? string.Empty;
            // A null key becomes 0, which selects the "not selected" entry.
            ClientSharedPreferenceEntityKey = item.ClientSharedPreferenceEntityKey.GetValueOrDefault();
            PrimaryEnterpriseViewEntityKey = item.PrimaryEnterpriseViewEntityKey.GetValueOrDefault();
            PopulateChildrenViewModel(item);

            // Initialize the role assignment data source with data from the selected role.
            List<RoleAssignment> assignments = new List<RoleAssignment>();
            if (item.RoleAssignments != null)
            {
                foreach (UserGroupRoleAssignment assignment in item.RoleAssignments)
                {
                    // Create a new copy of the original instance since the assignment may have been modified by
                    // the role assignment view model.  We therefore don't want the view models to be pointing to 
                    // actual instances that are part of an object graph since this object graph may get discarded.
                    UserGroupRoleAssignment newAssignment = new UserGroupRoleAssignment()
                    {
                        BusinessUnitEntityKey = assignment.BusinessUnitEntityKey,
                        RegionEntityKey = assignment.RegionEntityKey,
                        RoleEntityKey = assignment.RoleEntityKey,
                        Action = assignment.Action,
                        ParentRoleAssignmentPkey = assignment.ParentRoleAssignmentPkey
                    };
                    // Only existing groups keep assignment keys. Copies made for a new group carry
                    // no key.
                    if (editState == EntityEditState.Existing)
                    {
                        newAssignment.EntityKey = assignment.EntityKey;
                    }
                    assignments.Add(newAssignment);
                }
            }
            _roleAssignmentViewModel.Populate(assignments);

            // All checkboxes are reset before the group's keys are applied, so no selection
            // carries over from the previous item.
            IsInsertOnBuiltLayoutEnabled = false;
            IsRouteDispatchingLayoutEnabled = false;
            IsRoutePlanningLayoutEnabled = false;
            IsRouteQueryLayoutEnabled = false;
            IsRouteTemplatesLayoutEnabled = false;
            IsStrategicPlanningLayoutEnabled = false;

            if (item.ClientSharedPreferenceEntityKeys != null)
            {
                // ClientSharedPreferenceEntityKeys holds layout keys, unlike the single
                // perspective key above. Keys with no matching layout are ignored.
                foreach (EnterpriseManifestLayout layout in _enterpriseManifestLayouts.FindAll(layout => item.ClientSharedPreferenceEntityKeys.Any(key => key == layout.DomainInstance.EntityKey)))
                {
                    if(layout.Identifier.Equals(INSERT_ON_BUILT_IDENTIFIER))
                    {
                        IsInsertOnBuiltLayoutEnabled = true;
                    }
                    else if(layout.Identifier.Equals(ROUTE_DISPATCHING_IDENTIFIER))
                    {
                        IsRouteDispatchingLayoutEnabled = true;
                    }
                    else if(layout.Identifier.Equals(ROUTE_PLANNING_IDENTIFIER))
                    {
                        IsRoutePlanningLayoutEnabled = true;
                    }
                    else if(layout.Identifier.Equals(ROUTE_QUERY_IDENTIFIER))
                    {
                        IsRouteQueryLayoutEnabled = true;
                    }
                    else if(layout.Identifier.Equals(ROUTE_TEMPLATES_IDENTIFIER))
                    {
                        IsRouteTemplatesLayoutEnabled = true;
                    }
                    else if(layout.Identifier.Equals(STRATEGIC_PLANNING_IDENTIFIER))
                    {
                        IsStrategicPlanningLayoutEnabled = true;
                    }
                }
            }

            // The setters above can flag changes, so this reset must stay last to leave a freshly
            // loaded form clean.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Prepares data from the UI to be submitted to the back end via the CommandService.
        /// </summary>
        /// <param name="item"></param>
        public override void PrepareItem(ref UserGroup item)
        {
            base.PrepareItem(ref item);
            item.Identifier = Identifier;
            item.Description = Description;
            // Any value of 0 or below goes back to null, meaning nothing is selected.
            item.ClientSharedPreferenceEntityKey = ClientSharedPreferenceEntityKey > 0 ? new long?(ClientSharedPreferenceEntityKey) : null;
            item.PrimaryEnterpriseViewEntityKey = PrimaryEnterpriseViewEntityKey > 0 ? new long?(PrimaryEnterpriseViewEntityKey) : null;

            // Gets the Users that have been assigned
            item.UserEntityKeys = GetAssignedUserKeys();

            // Gets the RoleAssignments that have been selected in the Rights UI
            List<RoleAssignment> assignments = new List<RoleAssignment>();
            _roleAssignmentViewModel.PrepareItem(ref assignments);
            // The array is rebuilt from the view model, replacing whatever assignments the item
            // held.
            item.RoleAssignments = new UserGroupRoleAssignment[assignments.Count];
            for (int i = 0; i < assignments.Count; i++)
            {
                item.RoleAssignments[i] = new UserGroupRoleAssignment()
                {
                    BusinessUnitEntityKey = assignments[i].BusinessUnitEntityKey,
                    RegionEntityKey = assignments[i].RegionEntityKey,
                    RoleEntityKey = assignments[i].RoleEntityKey,
                    EntityKey = assignments[i].EntityKey,
                    Action = assignments[i].Action
                };
            }

            // Gets the Selected Enterprise Layouts
            item.ClientSharedPreferenceEntityKeys = GetAssignedEnterpriseLayouts();

            // Cleared after the item is filled so the form reads as saved.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates the UI within the View.
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            // Validate the Identifier
            ValidationResult result = UserGroup.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Validate Description
            result = UserGroup.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // The first failing rule is returned. A group with users must have at least one role
            // assignment.
            if (UserChildrenViewModel.AssignedEntities.Any() && !RoleAssignmentViewModel.Assignments.Any())
            {
                return new ValidationResult(false, ProjectResources.MustAssignOneRoleToUserCaption);
            }

            return base.Validate();
        }

        #endregion
    }
}
