/*
 * Supplies the right-click actions for resource exceptions. All five inherited edit, clone,
 * delete, new and replace commands are switched off, and one Acknowledge item is appended to the
 * menu the base class builds. That item is created once and reused for every menu. Its command is
 * enabled while any selected exception is unacknowledged, and it sends the whole selection to the
 * route manipulation service under a single route.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.EntityActions
{
    public class ResourceExceptionContextMenuActions : AggregateRootEntityActions<ResourceException>
    {
        private IRouteManipulationService _routeManipulationService;

        private ContextMenuItem _acknowledgeContextMenuItem;

        public ResourceExceptionContextMenuActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger, IRouteManipulationService routeManipulationService)
            : base(container, userMessageService, customLogger)
        {
            _routeManipulationService = routeManipulationService;
        }

        /// <summary>
        /// Returning false here and in the four overrides below disables these inherited commands
        /// for every selection.
        /// </summary>
        protected override bool EditEntitiesCanExecute()
        {
            return false;
        }

        protected override bool CloneEntitiesCanExecute()
        {
            return false;
        }

        protected override bool DeleteEntitiesCanExecute()
        {
            return false;
        }

        protected override bool NewEntitiesCanExecute(bool? remainOpen)
        {
            return false;
        }

        protected override bool ReplaceEntitiesCanExecute()
        {
            return false;
        }

        protected override void InitializeContextMenuItems()
        {
            _acknowledgeContextMenuItem = new ContextMenuItem(
                nameof(Acknowledge),
                ProjectResources.AcknowledgeCaption,
                ProjectResources.AcknowledgeTooltip,
                new DelegateCommandEx(Acknowledge, CanAcknowledge, CustomLogger));
        }

        /// <summary>
        /// Acknowledge is always added after the base items, even when nothing is unacknowledged;
        /// its command's can-execute decides whether it is usable.
        /// </summary>
        public override List<IContextMenuItem> GetContextMenuItems(List<ResourceException> targetEntities, ResourceException focusedEntity = null)
        {
            var contextMenuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

            contextMenuItems.Add(_acknowledgeContextMenuItem);

            return contextMenuItems;
        }

        /// <summary>
        /// Returns true at the first unacknowledged target; an empty selection yields false. For
        /// example, three exceptions with only the second unacknowledged enable the command.
        /// </summary>
        private bool CanAcknowledge()
        {
            foreach (ResourceException exception in TargetEntities)
            {
                if (!exception.IsAcknowledged)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Does nothing for an empty selection or when the first exception has no route key.
        /// Otherwise the route comes only from the first exception's RouteEntityKey, and every
        /// selected exception is sent with it.
        /// </summary>
        private void Acknowledge()
        {
            if (TargetEntities.Count == 0 || !TargetEntities[0].RouteEntityKey.HasValue)
            {
                return;
            }

            _routeManipulationService.AcknowledgeRouteExceptions(new Route { EntityKey = TargetEntities[0].RouteEntityKey.Value }, TargetEntities.ToArray());            
        }
    }
}
