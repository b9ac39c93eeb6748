/*
 * Adds Enable and Disable context-menu actions for resource exception rules on top of the
 * inherited entity actions. Both items are created once in InitializeContextMenuItems, after the
 * base items. GetContextMenuItems adds each one only when its can-execute check passes for the
 * current selection. Running either command sets IsEnabled on every selected rule and saves the
 * whole selection through the injected data service in one Update call.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.EntityActions
{
    public class ResourceExceptionRuleExActions : AggregateRootEntityActions<ResourceExceptionRuleEx>
    {
        private IEntityDataService<ResourceExceptionRuleEx> _resourceExceptionRuleExDataService;

        private ContextMenuItem _disableContextMenuItem;
        private ContextMenuItem _enableContextMenuItem;

        public ResourceExceptionRuleExActions(IUnityContainer container, IUserMessageService userMessageService,
            IEntityDataService<ResourceExceptionRuleEx> dataService, ICustomLogger customLogger)
            : base(container, userMessageService, customLogger)
        {
            _resourceExceptionRuleExDataService = dataService;
        }

        /// <summary>
        /// Enable is built with StartsNewGroup true, so when it is shown it opens the group and
        /// Disable joins it. When only Disable is shown, it must start the group itself. A mixed
        /// selection of enabled and disabled rules shows both items.
        /// </summary>
        public override List<IContextMenuItem> GetContextMenuItems(List<ResourceExceptionRuleEx> targetEntities, ResourceExceptionRuleEx focusedEntity = null)
        {
            var contextMenuItems = base.GetContextMenuItems(targetEntities, focusedEntity);
            bool startsNewContextMenuGroup = false;

            if (CanEnableExecute())
            {
                startsNewContextMenuGroup = true;
                contextMenuItems.Add(_enableContextMenuItem);
            }
            if (CanDisableExecute())
            {
                // This is set on every call because the Disable item is shared across menus, so a
                // value left over from an earlier menu would otherwise persist.
                _disableContextMenuItem.StartsNewGroup = !startsNewContextMenuGroup;
                contextMenuItems.Add(_disableContextMenuItem);
            }
                        
            return contextMenuItems;
        }

        protected override void InitializeContextMenuItems()
        {
            base.InitializeContextMenuItems();

            _enableContextMenuItem = new ContextMenuItem(
              "Enable",
              ProjectResources.EnableCaption,
              ProjectResources.EnableCaption,
              new DelegateCommandEx(EnableExecute, CanEnableExecute, CustomLogger),
              startsNewGroup: true);

            _disableContextMenuItem = new ContextMenuItem(
              "Disable",
              ProjectResources.DisableCaption,
              ProjectResources.DisableCaption,
              new DelegateCommandEx(DisableExecute, CanDisableExecute, CustomLogger));
        }

        /// <summary>
        /// Available when at least one selected rule is enabled and no target is deleted; an empty
        /// selection gives false.
        /// </summary>
        private bool CanDisableExecute()
        {
            return TargetEntities.Any(rule => rule.IsEnabled) && !IsAnyTargetEntityDeleted;
        }

        /// <summary>
        /// Sets IsEnabled to false on all targets, including rules already disabled, then updates
        /// them together, passing null as Update's second argument.
        /// </summary>
        private void DisableExecute()
        {
            if (TargetEntities.Count == 0)
            {
                return;
            }
            TargetEntities.ForEach(rule => rule.IsEnabled = false);
            _resourceExceptionRuleExDataService.Update(TargetEntities, null);
        }

        /// <summary>
        /// Mirrors CanDisableExecute: it needs at least one disabled rule and no deleted target.
        /// </summary>
        private bool CanEnableExecute()
        {
            return TargetEntities.Any(rule => !rule.IsEnabled) && !IsAnyTargetEntityDeleted;
        }

        private void EnableExecute()
        {
            if (TargetEntities.Count == 0)
            {
                return;
            }
            TargetEntities.ForEach(rule => rule.IsEnabled = true);
            _resourceExceptionRuleExDataService.Update(TargetEntities, null);
        }
    }
}
