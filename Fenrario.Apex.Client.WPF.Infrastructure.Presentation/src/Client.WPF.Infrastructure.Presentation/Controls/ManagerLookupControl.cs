/*
 * Supplies a lookup over User entities, narrowed to a chosen set of users. On the first
 * initialization it resolves the view registered under the name "ManagerLookupView", hooks the
 * base control's lookup-complete, popup and unload handlers to it, fixes its options and limits
 * its list to the keys of enabled cached users that pass a role-permission test. The
 * status-service registration after that block runs on every call, not only the first.
 */
using System;
using System.Linq;
using User = Fenrario.Apex.Client.Common.Core.Models.User;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
// ReSharper disable once CheckNamespace
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// The manager lookup control.
    /// </summary>
    public class ManagerLookupControl : EntityLookupControl
    {
        #region Constructor

        /// <summary>
        /// Overridden constructor.
        /// </summary>
        public ManagerLookupControl()
        {
            base.EntityType = typeof(User);
        }

        #endregion

        #region Method Overrides

        protected override void InitializeForEntityType<T>()
        {
            // The null check makes the view setup, handler subscriptions and user filter run once
            // per view instance, so the user list is a snapshot of the cache taken when the view
            // is first created.
            if (_entityLookupView == null)
            {
                _entityLookupView = CommonServiceLocator.ServiceLocator.Current.GetInstance<Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.IEntityLookupView<T>>("ManagerLookupView") as System.Windows.Controls.Control;

                Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.IEntityLookupView<T> entityLookupView = _entityLookupView as Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.IEntityLookupView<T>;

                entityLookupView.ViewModel.LookupComplete += ViewModel_LookupComplete<T>;

                PopupOpened += EntityLookupControl_PopupOpened<T>;
                Unloaded += EntityLookupControl_Unloaded;

                // These options are fixed here rather than copied from the control's own
                // properties: a none entry is allowed, new items are not, and the expression
                // editor is hidden.
                entityLookupView.ViewModel.AllowsNoneSelection = true;
                entityLookupView.ViewModel.AllowNewItems = false;
                entityLookupView.ViewModel.RegionContextOverride = RegionContextOverride;
                entityLookupView.ViewModel.HideExpressionEditor = true;

                entityLookupView.ViewModel.ListViewModel.PageSize = this.PageSize;

                //filter out disabled users and users whose roles do not have DSD related perms
                var users = ServiceLocator.Current.GetInstance<IEntityCache<User>>().Cache.Where(u => u.IsDisabled == false).ToList();
                // Despite its name, this keeps users holding at least one role assignment whose
                // role has no client application permissions; a user with no role assignments at
                // all fails Any and is left out.
                var noRolesAssigned = users.Where(u => u.RoleAssignments.Any(ra => ra.Role.ClientApplicationPermissions.Any() == false));
                // Keeps users with any role whose permission identifiers include exactly
                // "DSDMANAGEMENT"; List.Contains on strings compares case-sensitively.
                var usersWithRoleAssigned = users.Where(u => u.RoleAssignments.Any(ra => ra.Role.ClientApplicationPermissions.Select(p => p.Identifier).ToList().Contains("DSDMANAGEMENT")));
                // Union drops users that pass both tests, using User's equality, so a user with
                // one permission-less role and one DSD role appears once.
                var availableUsers = noRolesAssigned.Union(usersWithRoleAssigned);

                // The list shows only entities whose EntityKey is in this array; if no user
                // qualifies the array is empty.
                entityLookupView.ViewModel.ListViewModel.LocalContextExpression = new Common.Core.Models.InExpression { PropertyName = "EntityKey", Value = availableUsers.Select(u => u.EntityKey).ToArray() };

                base.IsTextEditable = this.AllowTypeAhead;
            }

            EntityLookupView<T> entityLookupViewAssignedToBreakBugs = this._entityLookupView as EntityLookupView<T>;
            // Registration and the forced list initialization happen only for the concrete
            // EntityLookupView whose list view model exists and has ShowProgress set.
            if (entityLookupViewAssignedToBreakBugs != null && entityLookupViewAssignedToBreakBugs.ViewModel.ListViewModel != null && entityLookupViewAssignedToBreakBugs.ViewModel.ListViewModel.ShowProgress)   // EntityLookupView used in other scenarios than grid
            {
                entityLookupViewAssignedToBreakBugs.RegisterWithStatusService();
                // The cast succeeds only for the concrete EntityLookupViewModel<User>; other view
                // models are registered but not initialized here.
                var lookupViewModel = entityLookupViewAssignedToBreakBugs.ViewModel as EntityLookupViewModel<User>;
                if (lookupViewModel != null)
                {
                    lookupViewModel.ListViewModel.Initialize();
                    lookupViewModel.SetInitialized();
                }
            }
        }

        #endregion
    }
}
