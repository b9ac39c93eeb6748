/*
 * Backs a WPF form that creates, clones or edits a User. Populate copies a User into bindable
 * fields, the user-group and role-assignment child view models and a freshly built
 * measurement-options editor; PrepareItem copies those values back into a User, and Validate
 * checks them in a fixed order before deferring to the base class. PrepareItem reads the
 * measurement editor that only Populate creates, so Populate must run first. Visibility and
 * enablement properties combine the customer's single sign-on kind from UserPermissions with add
 * mode and the service-user and sign-on flags. Setters raise notifications for the display
 * properties that depend on them, and changes in either child view model recompute
 * UsersHaveEnvisionPermission.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class UserViewModel : EntityViewModel<User>
    {
        /// <summary>
        /// Used to resolve IUserPasswordService and UserSession at the moment they are needed
        /// rather than at construction.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Supplies every group that PopulateChildrenViewModel offers as unassigned.
        /// </summary>
        private readonly IEntityCache<UserGroup> _userGroupCache;
        private string _emailAddress;
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _password;
        private string _confirmPassword;
        private bool _isDisabled;
        private bool _isLocked;
        private bool _allowUnlock;
        private bool _suppressNewUserEmail;
        private bool _mustChangePassword;
        private bool _neverExpirePassword;
        private bool _isOpportunitySubscriber;
        /// <summary>
        /// Recomputed by RoleAssignmentViewModelOnPropertyChanged from the assigned roles and
        /// groups; setting it to false also clears IsOpportunitySubscriber.
        /// </summary>
        private bool _usersHaveEnvisionPermission;
        /// <summary>
        /// Read once at construction from the signed-in user's ManageUsers permission; while false,
        /// UsersHaveEnvisionPermission can never become true.
        /// </summary>
        private readonly bool _currentUserHasEnvisionPermission;
        /// <summary>
        /// Holds IsSingleSignOn as Populate loaded it, so ShowPasswordFields can show the password
        /// fields once a user loaded as single sign-on is switched off.
        /// </summary>
        private bool _wasSingleSignOn;
        private IEntityChildrenViewModel<UserGroup> _userGroupChildrenViewModel;
        private IRoleAssignmentViewModel _roleAssignmentViewModel;
        private UserMeasurementOptionsEditViewModel _userMeasurementOptionsEditViewModel;
        /// <summary>
        /// Copied from the measurement editor on each of its change events; PrepareItem only sets
        /// item.MeasurementOptionsChanged when this is true.
        /// </summary>
        private bool _measurementOptionsChanged;
        private bool _webServiceIntegrationUser;
        private bool _isSingleSignOn;
        /// <summary>
        /// True when the loaded item's SingleSignOnMode string equals the GP2 enum name; only
        /// CanEditMailGP2User reads it.
        /// </summary>
        private bool _isGp2User;
        private readonly IUserMessageService _messageService;
        private bool _isAddMode;
        private UserSettings _settings;

        /// <summary>
        /// Both child view models are registered through AddChild and share one PropertyChanged
        /// handler, which filters by property name. The Envision flags are read once here and do
        /// not follow later permission changes.
        /// </summary>
        public UserViewModel(IUserMessageService messageService, IEntityCache<UserGroup> userGroupCache,
            IEntityChildrenViewModel<UserGroup> userGroupChildrenViewModel,
            IRoleAssignmentViewModel roleAssignmentViewModel, IUnityContainer container)
        {
            _container = container;

            _messageService = messageService;
            _userGroupCache = userGroupCache;

            _userGroupChildrenViewModel = userGroupChildrenViewModel;
            AddChild(_userGroupChildrenViewModel);

            _roleAssignmentViewModel = roleAssignmentViewModel;
            AddChild(_roleAssignmentViewModel);

            _roleAssignmentViewModel.PropertyChanged += RoleAssignmentViewModelOnPropertyChanged;
            _userGroupChildrenViewModel.PropertyChanged += RoleAssignmentViewModelOnPropertyChanged;
            
            EnvisionIsPurchased = UserPermissions.HasEnvision;
            _currentUserHasEnvisionPermission = UserPermissions.Current.HasPermission(Permission.ManageUsers);
            
            ResetPasswordCommand = new DelegateCommandEx(ResetPasswordExecute, true);
        }

        public bool IsComplianceUser
        {
            get { return UserPermissions.HasCompliance; }
        }

        public bool UsersHaveEnvisionPermission
        {
            get { return _usersHaveEnvisionPermission; }
            set
            {
                if (_usersHaveEnvisionPermission != value)
                {
                    _usersHaveEnvisionPermission = value;
                    // Goes through the IsOpportunitySubscriber setter so the binding for that
                    // property is notified as well.
                    if (!_usersHaveEnvisionPermission)
                    {
                        IsOpportunitySubscriber = false;
                    }
                    OnPropertyChanged("UsersHaveEnvisionPermission");
                }
            }
        }
        
        public bool EnvisionIsPurchased { get; set; }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (_emailAddress != value)
                {
                    _emailAddress = value;
                    OnPropertyChanged("EmailAddress");
                }
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                if (_middleName != value)
                {
                    _middleName = value;
                    OnPropertyChanged("MiddleName");
                }
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }

        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set
            {
                if (_confirmPassword != value)
                {
                    _confirmPassword = value;
                    OnPropertyChanged("ConfirmPassword");
                }
            }
        }

        public bool SuppressNewUserEmail
        {
            // For a GP2 single sign-on customer the getter reports the service-user flag instead
            // of the stored field, so PrepareItem saves that flag. The setter still writes the
            // field, which ShowPasswordFields reads directly.
            get
            {
                if (UserPermissions.IsGP2SingleSignOnCustomer)
                {
                    return _webServiceIntegrationUser;
                }

                return _suppressNewUserEmail;
            }
            set
            {
                if (_suppressNewUserEmail != value)
                {
                    _suppressNewUserEmail = value;
                    OnPropertyChanged("SuppressNewUserEmail");
                    // ShowPasswordFields reads _suppressNewUserEmail, so it is notified whenever
                    // that field changes.
                    OnPropertyChanged("ShowPasswordFields");
                }
            }
        }

        public bool MustChangePassword
        {
            get { return _mustChangePassword; }
            set
            {
                if (_mustChangePassword != value)
                {
                    _mustChangePassword = value;
                    OnPropertyChanged("MustChangePassword");
                }
            }
        }

        public bool NeverExpirePassword
        {
            get { return _neverExpirePassword; }
            set
            {
                if (_neverExpirePassword != value)
                {
                    _neverExpirePassword = value;
                    OnPropertyChanged("NeverExpirePassword");
                }
            }
        }

        public bool IsDisabled
        {
            get { return _isDisabled; }
            set
            {
                if (_isDisabled != value)
                {
                    _isDisabled = value;
                    OnPropertyChanged("IsDisabled");
                }
            }
        }

        public bool ShowOpportunitySubscriberCheckbox
        {
            get { return _isAddMode && EnvisionIsPurchased; }
        }

        public bool ShowSingleSignOn
        {
            get { return !UserPermissions.IsFederatedSingleSignOnCustomer; }
        }

        public bool ShowSingleSignOnButNoGP2
        {
            get { return !UserPermissions.IsFederatedSingleSignOnCustomer && !UserPermissions.IsGP2SingleSignOnCustomer; }
        }

        public bool ShowSingleSignOnAndUnity
        {
            get { return !UserPermissions.IsGP2SingleSignOnCustomer; }
        }
        
        public bool IsOpportunitySubscriber
        {
            get { return _isOpportunitySubscriber; }
            set
            {
                if (_isOpportunitySubscriber != value)
                {
                    _isOpportunitySubscriber = value;
                    OnPropertyChanged("IsOpportunitySubscriber");
                }
            }
        }

        public bool ShowResetButton
        {
            get { return !_isAddMode && !_webServiceIntegrationUser; }
        }

        /// <summary>
        /// Three cases by customer kind. Federated: shown for service users or when the new-user
        /// email is suppressed. GP2: shown only in add mode when both are true. Otherwise: hidden
        /// while single sign-on is on, else shown for service users, suppressed email, or a user
        /// loaded as single sign-on. Example for the last case: a user loaded with sign-on on and
        /// then switched off gives !false &amp;&amp; (false || false || true), so true.
        /// </summary>
        public bool ShowPasswordFields
        {
            get
            {
                if (UserPermissions.IsFederatedSingleSignOnCustomer)
                {
                    return _webServiceIntegrationUser || _suppressNewUserEmail;
                }

                if (UserPermissions.IsGP2SingleSignOnCustomer)
                {
	                return IsAddMode && (_webServiceIntegrationUser && _suppressNewUserEmail);
                }

                return !_isSingleSignOn && (_webServiceIntegrationUser || _suppressNewUserEmail || _wasSingleSignOn);
            }
        }

        /// <summary>
        /// For a GP2 customer in add mode the checkbox is tied to the service-user flag; in every
        /// other case it is shown only in add mode.
        /// </summary>
        public bool ShowSuppressNewUserEmail 
        {
            get
            {
                if (UserPermissions.IsGP2SingleSignOnCustomer && IsAddMode)
                {
                    return _webServiceIntegrationUser;
                }

                return _isAddMode;
            }      
        }

		public bool ShowGp2AddUserValidations
		{
			get
			{	
				if(UserPermissions.IsGP2SingleSignOnCustomer && IsAddMode)
				{
					return true;
				}

				return false;
			}
		}

        /// <summary>
        /// Service users never get editable credentials; others do unless single sign-on is on, and
        /// federated customers keep them editable even then. Example: not a service user, sign-on
        /// on, non-federated gives true &amp;&amp; (false || false), so false.
        /// </summary>
        public bool IsCredentialFieldEnabled
        {
            get { return !_webServiceIntegrationUser && (!_isSingleSignOn || UserPermissions.IsFederatedSingleSignOnCustomer); }
        }

        public bool IsAddMode
        {
			get { return _isAddMode; }
            set
            {
                if (_isAddMode != value)
                {
                    _isAddMode = value;
                    OnPropertyChanged("IsAddMode");
                }
            }
        }

        public bool IsLocked
        {
            get { return _isLocked; }
            set
            {
                if (_isLocked != value)
                {
                    _isLocked = value;
                    OnPropertyChanged("IsLocked");
                }
            }
        }

        public bool AllowUnlock
        {
            get { return _allowUnlock; }
            set
            {
                if (_allowUnlock != value)
                {
                    _allowUnlock = value;
                    OnPropertyChanged("AllowUnlock");
                }
            }
        }

        public IEntityChildrenViewModel<UserGroup> UserGroupChildrenViewModel
        {
            get { return _userGroupChildrenViewModel; }
            set
            {
                if (!ReferenceEquals(_userGroupChildrenViewModel, value))
                {
                    _userGroupChildrenViewModel = value;
                    OnPropertyChanged("UserGroupChildrenViewModel");
                }
            }
        }

        public IRoleAssignmentViewModel RoleAssignmentViewModel
        {
            get { return _roleAssignmentViewModel; }
            set
            {
                if(!ReferenceEquals(_roleAssignmentViewModel, value))
                {
                    _roleAssignmentViewModel = value;
                    OnPropertyChanged("RoleAssignmentViewModel");
                }
            }
        }

        public UserMeasurementOptionsEditViewModel UserMeasurementOptionsEditViewModel
        {
            get { return _userMeasurementOptionsEditViewModel; }
            set
            {
                if (!ReferenceEquals(_userMeasurementOptionsEditViewModel, value))
                {
                    _userMeasurementOptionsEditViewModel = value;
                    OnPropertyChanged("UserMeasurementOptionsEditViewModel");
                }
            }
        }

        /// <summary>
        /// True for any edit state other than Existing, so both New and Cloned users can change
        /// type.
        /// </summary>
        public bool CanChangeUserType
        {
            get
            {
                return EditState != Infrastructure.Presentation.Interfaces.EntityEditState.Existing;
            }
        }

        /// <summary>
        /// A loaded GP2 user is editable only when not Existing; any non-GP2 user is always
        /// editable here.
        /// </summary>
        public bool CanEditMailGP2User
        {
            get
            {
                return !_isGp2User || EditState != Infrastructure.Presentation.Interfaces.EntityEditState.Existing;
            }
        }

        public bool CanEditSingleSignOn
        {
            get { return !UserPermissions.Current.IsNavigationOnlyCustomer; }
        }

        public bool WebServiceIntegrationUser
        {
            get { return _webServiceIntegrationUser; }
            // Turning the flag on for an item that is not Existing asks a Yes/No question first.
            // Populate also calls this setter, so loading a cloned ServiceUser asks the question
            // during load.
            set
            {
                if (_webServiceIntegrationUser != value)
                {
                    if (value && EditState != Infrastructure.Presentation.Interfaces.EntityEditState.Existing)
                    {
                        if (_messageService.AskQuestion(
                                ProjectResources.CreateServiceUserMessageTitle,
                                ProjectResources.CreateServiceUserCaption,
                                MessageBoxButton.YesNo, null, null, MessageBoxImage.Question)
                                == MessageBoxResult.No)
                        {
                            // On No the flag stays false and the setter returns before any
                            // notification or forced defaults.
                            _webServiceIntegrationUser = false;
                            return;
                        }
                    }

                    _webServiceIntegrationUser = value;
                    OnPropertyChanged("WebServiceIntegrationUser");
                    // Dependent display properties are notified before the defaults below are
                    // applied; each default's setter raises its own notification.
                    OnPropertyChanged("SuppressNewUserEmail");
                    OnPropertyChanged("ShowSuppressNewUserEmail");
                    OnPropertyChanged("ShowPasswordFields");
                    OnPropertyChanged("IsCredentialFieldEnabled");
                    // Switching on forces suppressed email, no forced password change and a
                    // non-expiring password; switching off leaves those three as they were.
                    if (_webServiceIntegrationUser)
                    {
                        SuppressNewUserEmail = true;
                        MustChangePassword = false;
                        NeverExpirePassword = true;
                    }
                }
            }
        }

        public bool IsSingleSignOn
        {
            get { return _isSingleSignOn; }
            set
            {
                if (_isSingleSignOn != value)
                {
                    _isSingleSignOn = value;
                    OnPropertyChanged("IsSingleSignOn");
                    OnPropertyChanged("ShowPasswordFields");
                    OnPropertyChanged("IsCredentialFieldEnabled");
                    // For non-federated customers, turning sign-on on forces the same three
                    // password defaults as a service user; turning it off restores nothing.
                    if (_isSingleSignOn && !UserPermissions.IsFederatedSingleSignOnCustomer)
                    {
                        MustChangePassword = false;
                        SuppressNewUserEmail = true;
                        NeverExpirePassword = true;
                    }
                }
            }
        }
        
        public UserSettings Settings {
            get { return _settings; }
            set
            {
                if(!ReferenceEquals(_settings, value))
                {
                    _settings = value;
                    OnPropertyChanged("Settings");
                }
            }
        }

        public bool MeasurementOptionsChanged
        {
            get
            {
                return _measurementOptionsChanged;
            }
            set
            {
                if (value != _measurementOptionsChanged)
                {
                    _measurementOptionsChanged = value;
                    OnPropertyChanged("MeasurementOptionsChanged");
                }
            }
        }
        
        public ICommand ResetPasswordCommand { get; private set; }

        /// <summary>
        /// Handles PropertyChanged from both child view models. Property names come from member
        /// expressions on typed null references, so only the names are read and no instance is
        /// needed; every other property change is ignored. Example: the signed-in user has
        /// ManageUsers and one assigned role is admin, so the result is true; without ManageUsers
        /// it is always false, which also clears IsOpportunitySubscriber.
        /// </summary>
        private void RoleAssignmentViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var assignmentPropertyName = ((RoleAssignmentViewModel) null).GetProperty(r => r.Assignments).Name;
            var assignedEntitiesPropertyName = ((EntityChildrenViewModel<UserGroup>) null).GetProperty(r => r.AssignedEntities).Name;
            if (propertyChangedEventArgs.PropertyName == assignmentPropertyName || 
                propertyChangedEventArgs.PropertyName == assignedEntitiesPropertyName)
            {
                // A null Assignments list counts as no qualifying role.
                bool roleHasEnvisionPermOrIsAdmin = _roleAssignmentViewModel.Assignments != null &&
                                                    (_roleAssignmentViewModel.Assignments.Any(
                                                        ra => ra.Role.Permissions.Contains(Permission.ManageUsers)) ||
                                                     _roleAssignmentViewModel.Assignments.Any(
                                                         ra => ra.Role.IsAdmin));

                // A group qualifies when any of its role assignments has ManageUsers or an admin
                // role; a null group list counts as none.
                bool userGroupHasEnvisionPermOrIsAdmin = _userGroupChildrenViewModel.AssignedEntities != null &&
                                                         _userGroupChildrenViewModel.AssignedEntities.Any(
                                                             ug => ug.RoleAssignments.Any(ra => ra.Role.Permissions.Contains(Permission.ManageUsers)) || 
                                                                   ug.RoleAssignments.Any(ra => ra.Role.IsAdmin));

                UsersHaveEnvisionPermission = _currentUserHasEnvisionPermission && (userGroupHasEnvisionPermOrIsAdmin || roleHasEnvisionPermOrIsAdmin);
            }
        }

        /// <summary>
        /// Copies the editor's flag into the field directly, so only Settings is notified and
        /// MeasurementOptionsChanged raises no event here.
        /// </summary>
        private void UserMeasurementOptionsEditViewModelOnPropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            _measurementOptionsChanged = _userMeasurementOptionsEditViewModel.MeasurementOptionsChanged;
            OnPropertyChanged("Settings");
        }

        /// <summary>
        /// Rebuilds both lists from scratch. Each group key is looked up and keys with no entity
        /// are dropped; every cached group not found in the assigned list by Contains then becomes
        /// unassigned. Example: keys {1, 2} where 2 has no entity, and a cache of groups 1 and 3,
        /// gives assigned [1] and unassigned [3].
        /// </summary>
        private void PopulateChildrenViewModel(User item)
        {
            UserGroupChildrenViewModel.UnassignedEntities.Clear();
            UserGroupChildrenViewModel.AssignedEntities.Clear();

            if (item.GroupEntityKeys != null)
            {
                var assignedUserGroups = new ObservableCollectionEx<UserGroup>();
                foreach (long entityKey in item.GroupEntityKeys)
                {
                    UserGroup userGroup = EntityLookupTool.LookupEntityByKey<UserGroup>(
                        entityKey, false, false);
                    if (userGroup != null)
                    {
                        assignedUserGroups.Add(userGroup);
                    }
                }
                // The found groups are gathered first and added in a single call.
                UserGroupChildrenViewModel.AssignedEntities.AddRange(assignedUserGroups, true);
            }

            foreach (UserGroup userGroup in _userGroupCache.Cache)
            {
                if (!UserGroupChildrenViewModel.AssignedEntities.Contains(userGroup))
                {
                    UserGroupChildrenViewModel.UnassignedEntities.Add(userGroup);
                }
            }
        }

        /// <summary>
        /// The password service is resolved on each use and sent the email address currently in the
        /// field, even if it has been edited and not saved. Its boolean result picks the success or
        /// failure message.
        /// </summary>
        private void ResetPasswordExecute() {
            var userPasswordService = _container.Resolve<IUserPasswordService>();

            if (userPasswordService.ResetPassword(EmailAddress)) {
                _messageService.ShowMessage(ProjectResources.PasswordResetCaption, Infrastructure.Presentation.Resources.ProjectResources.PasswordValidationTitle);
            }
            else {
                _messageService.ShowMessage(ProjectResources.FailedToResetPasswordCaption, ProjectResources.PasswordResetCaption);
            }
        }
        
        /// <summary>
        /// Base population runs first. Existing items copy the email and password flags from the
        /// item; new and cloned items get an empty email and default single sign-on on for
        /// federated customers, while the three password flags keep whatever this instance already
        /// held.
        /// </summary>
        public override void Populate(User item, Infrastructure.Presentation.Interfaces.EntityEditState editState, Collection<User> existingEntities = null)
        {
            base.Populate(item, editState);
            IsAddMode = editState == Infrastructure.Presentation.Interfaces.EntityEditState.New;
            _isGp2User = item.SingleSignOnMode != null && item.SingleSignOnMode == SingleSignOnMode.GP2.ToString();

            if (editState == Infrastructure.Presentation.Interfaces.EntityEditState.Existing)
            {
                EmailAddress = item.EmailAddress ?? string.Empty;
                // Set before the three password flags, so the item's stored values overwrite the
                // defaults this setter forces when sign-on is on.
                IsSingleSignOn = item.IsSingleSignOn;
                SuppressNewUserEmail = item.SuppressNewUserEmail;
                MustChangePassword = item.MustChangePassword;
                NeverExpirePassword = item.NeverExpirePassword;
            }
            else
            {
                EmailAddress = string.Empty;
                IsSingleSignOn = UserPermissions.IsFederatedSingleSignOnCustomer;
            }

            // Gives the item an empty name when it has none, so the name reads below cannot fail.
            if (item.Name == null)
            {
                item.Name = new PersonName();
            }
            FirstName = item.Name.First ?? string.Empty;
            MiddleName = item.Name.Middle ?? string.Empty;
            LastName = item.Name.Last ?? string.Empty;
            // Passwords are never loaded; both fields start null on every load.
            Password = null;
            ConfirmPassword = null;
            IsDisabled = item.IsDisabled;
            IsLocked = item.IsLocked;
            // Taken from the loaded lock state only; later changes to IsLocked do not update it.
            AllowUnlock = item.IsLocked;
            IsOpportunitySubscriber = item.IsOpportunitySubscriber;
            // Assigned after the password flags, so a service user's forced defaults override the
            // stored values for items that are not Existing.
            WebServiceIntegrationUser = item.Type == UserType.ServiceUser;
            // Captured after IsSingleSignOn is assigned, so it records the loaded sign-on state.
            _wasSingleSignOn = IsSingleSignOn;

            if (item.Settings == null)
            {
	            Settings = new UserSettings();	            
            }
            else
            {
                // When the edited user is the signed-in user, the session user's Settings object
                // is used instead of the item's.
                var currentUserKey = _container.Resolve<UserSession>().User.EntityKey;
                Settings = item.EntityKey == currentUserKey
                    ? _container.Resolve<UserSession>().User.Settings
	                : item.Settings;
            }

            _userMeasurementOptionsEditViewModel = null;
            _userMeasurementOptionsEditViewModel = new UserMeasurementOptionsEditViewModel();
            // The handler is attached before the editor is populated, so change events raised
            // while it loads already update _measurementOptionsChanged.
            _userMeasurementOptionsEditViewModel.PropertyChanged += UserMeasurementOptionsEditViewModelOnPropertyChanged;
            _userMeasurementOptionsEditViewModel.Populate(Settings);
            OnPropertyChanged("UserMeasurementOptionsEditViewModel");

            PopulateChildrenViewModel(item);

            // Stored UserRoleAssignment entries are converted into UserGroupRoleAssignment
            // objects, the form the role-assignment view model is populated with.
            var roleAssignments = new List<RoleAssignment>();
            if (item.RoleAssignments != null)
            {
                foreach (UserRoleAssignment userRoleAssignment in item.RoleAssignments)
                {
                    var roleAssignment = new UserGroupRoleAssignment
                    {
                        BusinessUnitEntityKey = userRoleAssignment.BusinessUnitEntityKey,
                        RegionEntityKey = userRoleAssignment.RegionEntityKey,
                        RoleEntityKey = userRoleAssignment.RoleEntityKey,
                        Action = userRoleAssignment.Action,
                        EntityKey = userRoleAssignment.EntityKey,
                        ParentRoleAssignmentPkey = userRoleAssignment.ParentRoleAssignmentPkey
                    };

                    // A clone must save its role assignments as new rows, so each key is zeroed
                    // and the action becomes Insert.
                    if (editState == Infrastructure.Presentation.Interfaces.EntityEditState.Cloned)
                    {
                        roleAssignment.EntityKey = 0;
                        roleAssignment.Action = ActionType.Insert;
                    }

                    roleAssignments.Add(roleAssignment);
                }
            }

            _roleAssignmentViewModel.Populate(roleAssignments);

            // Loading through the property setters may mark the form dirty, so the flag is cleared
            // once loading is done.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref User item)
        {
            // Relies on the measurement editor that Populate creates.
            base.PrepareItem(ref item);

            item.EmailAddress = EmailAddress;

            if (item.Name == null)
            {
                item.Name = new PersonName();
            }
            item.Name.First = FirstName;
            item.Name.Middle = MiddleName;
            item.Name.Last = LastName;
            item.IsDisabled = IsDisabled;
            item.IsLocked = IsLocked;
            // Reads through the getter, so a GP2 customer saves the service-user flag here instead
            // of the stored field.
            item.SuppressNewUserEmail = SuppressNewUserEmail;
            item.MustChangePassword = MustChangePassword;
            item.NeverExpirePassword = NeverExpirePassword;
            item.IsOpportunitySubscriber = IsOpportunitySubscriber;

            // With an override, the editor's options are written into Settings; without one,
            // Settings' options are cleared to null. In both cases a false flag leaves
            // item.MeasurementOptionsChanged untouched rather than clearing it.
            if (_userMeasurementOptionsEditViewModel.OverrideMeasurementOptions)
            {
                item.Settings = Settings;
                item.Settings.MeasurementOptions =
                    _userMeasurementOptionsEditViewModel.MeasurementOptions;

                if (_measurementOptionsChanged)
                {
                    item.MeasurementOptionsChanged = true;
	            }
            }
            else
            {
                Settings.MeasurementOptions = null;
                item.Settings = Settings;

                if (_measurementOptionsChanged)
                {
                    item.MeasurementOptionsChanged = true;
                }
            }

            // The type is only set when the flag is on; otherwise the item keeps its existing
            // type.
            if (WebServiceIntegrationUser)
            {
                item.Type = UserType.ServiceUser;
            }
            item.IsSingleSignOn = IsSingleSignOn;
            // Null when nothing was typed, because Populate clears both password fields.
            item.Password = Password;
            item.GroupEntityKeys = UserGroupChildrenViewModel.GetAssignedEntitiesKeys();

            // The role view model fills a fresh list, which is copied into a new array of the same
            // length so earlier assignments on the item are replaced.
            List<RoleAssignment> roleAssignments = new List<RoleAssignment>();
            _roleAssignmentViewModel.PrepareItem(ref roleAssignments);

            item.RoleAssignments = new UserRoleAssignment[roleAssignments.Count];
            for (int i = 0; i < roleAssignments.Count; i++)
            {
                item.RoleAssignments[i] = new UserRoleAssignment
                    {
                        BusinessUnitEntityKey = roleAssignments[i].BusinessUnitEntityKey,
                        RegionEntityKey = roleAssignments[i].RegionEntityKey,
                        RoleEntityKey = roleAssignments[i].RoleEntityKey,
                        EntityKey = roleAssignments[i].EntityKey,
                        Action = roleAssignments[i].Action
                    };
            }

            // The form now matches the item just written, so it is marked clean.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Returns the first failure in this order: email, first name, compliance first name,
        /// middle name, last name, compliance last name, passwords, role or group presence, roles
        /// per group, then base validation.
        /// </summary>
        public override ValidationResult Validate()
        {
			var result = User.EmailAddressValidator.Validate(EmailAddress, CultureInfo.CurrentUICulture);

			if (!result.IsValid)
			{
				return result;
			}

			result = User.NameFirstValidator.Validate(FirstName, CultureInfo.CurrentUICulture);

			if (!result.IsValid)
			{
				return result;
			}

			// Compliance customers need a non-empty first name even when the name validator
			// accepts an empty one.
			if (IsComplianceUser && FirstName.Length == 0)
			{
				return new ValidationResult(false, ProjectResources.FirstNameEmptyCaption);
			}

			result = User.NameMiddleValidator.Validate(MiddleName, CultureInfo.CurrentUICulture);

			if (!result.IsValid)
			{
				return result;
			}

			result = User.NameLastValidator.Validate(LastName, CultureInfo.CurrentUICulture);

			if (!result.IsValid)
			{
				return result;
			}

			if (IsComplianceUser && LastName.Length == 0)
			{
				return new ValidationResult(false, ProjectResources.LastNameEmptyCaption);
			}

			// Passwords are checked only when adding a user whose new-user email is suppressed.
			// Both values must pass the password validator before they are compared, so two
			// passwords that each pass but differ fail with the mismatch message.
			if (SuppressNewUserEmail && IsAddMode)
			{
				result = User.PasswordValidator.Validate(Password, CultureInfo.CurrentUICulture);

				if (!result.IsValid)
				{
					return result;
				}

				result = User.PasswordValidator.Validate(ConfirmPassword, CultureInfo.CurrentUICulture);

				if (!result.IsValid)
				{
					return result;
				}

				// The comparison is made only when both values are non-null.
				if (Password != null && ConfirmPassword != null)
				{
					if (!Password.Equals(ConfirmPassword))
					{
						string caption = ProjectResources.PasswordsDoNotMatchCaption;
						return new ValidationResult(false, caption);
					}
				}
			}

			// A user needs at least one group or one direct role. Example: no groups and no roles
			// fails here; one group with zero role assignments passes this check but fails the
			// next.
			if (!UserGroupChildrenViewModel.AssignedEntities.Any() && !RoleAssignmentViewModel.Assignments.Any())
			{
				return new ValidationResult(false, ProjectResources.MustAssignOneRoleOrUserGroupToUserCaption);
			}

			if (UserGroupChildrenViewModel.AssignedEntities.Any())
			{
				// Every assigned group must carry at least one role assignment.
				if (!UserGroupChildrenViewModel.AssignedEntities.All(x => x.RoleAssignments.Any()))
				{
					return new ValidationResult(false, ProjectResources.UserGroupsWithNoRolesAssignedCaption);
				}
			}

			return base.Validate();
		}        
    }
}
