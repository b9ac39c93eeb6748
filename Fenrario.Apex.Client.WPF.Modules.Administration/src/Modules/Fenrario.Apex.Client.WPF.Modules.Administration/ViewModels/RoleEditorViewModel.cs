using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// ViewModel for Role Editor
    /// </summary>
    public class RoleEditorViewModel : EntityEditorViewModel<Role>
    {
        /// <summary>
        /// ctor 
        /// </summary>
        /// <param name="container">unity container</param>
        /// <param name="userMessageService">user message service</param>
        /// <param name="customLogger">custom logger</param>
        public RoleEditorViewModel(IUnityContainer container, IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(container, null, userMessageService, customLogger)
        {
        }
         /// <summary>
        /// Determines if the current item can be saved. Overrides GetSavePermission from base (ViewModel)
        /// </summary>
        /// <returns>True if can be saved</returns>
        protected override bool GetSavePermission()
        {
            // Only roles that already exist are restricted. A new role of any type keeps the base
            // save permission.
            if (CurrentItem != null &&
                CurrentItemViewModel.EditState == EntityEditState.Existing)
            {
                switch (CurrentItem.Type)
                {
                    // BuiltInActionBased blocks saving only. GetDeletePermission does not list it,
                    // so such a role can still be deleted if the base allows it.
                    case Role.RoleType.SystemDefinedNonAdmin:
                    case Role.RoleType.SystemDefinedReadOnly:
                    case Role.RoleType.BuiltInActionBased:
                        {
                            return false;
                        }
                    // No default
                }
            }
            // Reached for new items, for other role types, and when no item is selected.
            return base.GetSavePermission();
        }

        /// <summary>
        /// Determines if the current item can be deleted. Overrides GetDeletePermission from Editor/ViewModel
        /// </summary>
        /// <returns>True if can be deleted</returns>
        protected override bool GetDeletePermission()
        {
            // Do not allow built-in and builtin-readonly types to be deleted.
            if (CurrentItem != null &&
                CurrentItemViewModel.EditState == EntityEditState.Existing)
            {
                // This case list is shorter than the one in GetSavePermission. Keep the two in
                // step deliberately when adding role types.
                switch (CurrentItem.Type)
                {
                    case Role.RoleType.SystemDefinedNonAdmin:
                    case Role.RoleType.SystemDefinedReadOnly:
                        {
                            return false;
                        }
                    // No default
                }
            }
            return base.GetDeletePermission();
        }

    }
}
