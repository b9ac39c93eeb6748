/*
 * Offers a single Insert menu entry when daily order containers are dropped onto a stop, and moves
 * their underlying order containers when that entry runs. GetDragDropActions packs the drop into a
 * DropCommandParameter<Stop>, and the menu item hands that same parameter to both the can-execute
 * check and the execute method, so all three see the same targets, sources and position. Only the
 * first target stop decides placement: a departure depot sends the containers to the start of its
 * route, an arrival depot sends them to the end, and any other stop takes them before or after it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using OnStopPlacement = Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Drag and drop actions for dropping a daily order container onto a stop.
    /// </summary>
    public class DailyOrderContainerToStopDragDropActions : StopToEntityDragDropActionsBase,
        IEntityDragDropActions<Stop>
    {
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly ICustomLogger _customLogger;

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyOrderContainerToStopDragDropActions"/> class.
        /// </summary>
        /// <param name="routeManipulationService">Route manipulation service.</param>
        /// <param name="customLogger">Custom logger.</param>
        public DailyOrderContainerToStopDragDropActions(IRouteManipulationService routeManipulationService, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;
            _customLogger = customLogger;
            // Names the logger after the runtime type, so an instance of a subclass logs under the
            // subclass name.
            _customLogger.SetLoggerName(this.GetType());
        }

        /// <summary>
        /// Unwraps each dropped DailyOrderContainer to its Item as an IOrderContainer. Returns null
        /// for any parameter that is not a DropCommandParameter&lt;Stop&gt;, and Cast throws if a
        /// source entity is not a DailyOrderContainer.
        /// </summary>
        private List<IOrderContainer> GetSourceDailyOrderContainers(object commandParameter)
        {
            var dailyOrderContainers = new List<DailyOrderContainer>();

            if (commandParameter is DropCommandParameter<Stop>)
            {
                dailyOrderContainers = (commandParameter as DropCommandParameter<Stop>).SourceEntities.Cast<DailyOrderContainer>().ToList();
            }
            else
            {
                return null;
            }

            return dailyOrderContainers.Select(oc => (IOrderContainer)oc.Item).ToList();
        }

        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            var contextMenuItems = new List<IContextMenuItem>();

            contextMenuItems.Add(
                new ContextMenuItem("MoveDailyOrderContainersToStop",
                ProjectResources.InsertCaption, ProjectResources.InsertTooltip,
                InsertExecute, DailyOrderContainerCommandCanExecute, commandParameter, _customLogger));

            // The single item starts a new group in the menu, and GetDragDropActions also uses it
            // as the default.
            contextMenuItems[0].StartsNewGroup = true;

            return contextMenuItems;
        }

        private bool DailyOrderContainerCommandCanExecute(object commandParameter)
        {
            // This is a direct cast, so a null parameter gives null and is rejected below, but a
            // parameter of another type throws instead of returning false.
            var dropParameter = (DropCommandParameter<Stop>)commandParameter;

            if (dropParameter == null)
                return false;

            var sourceOrders = GetSourceDailyOrderContainers(dropParameter);

            var targetStops = dropParameter.TargetEntities;

            // All is true for an empty list, so an empty target list gets past this line and is
            // rejected by the emptiness check that follows.
            if (!targetStops.All(s => s.Route.CanModifyRoute()))
                return false;

            var haveSources = sourceOrders != null && sourceOrders.Any();
            var haveTargets = targetStops != null && targetStops.Any();

            if (!haveSources || !haveTargets)
                return false;

            // Order containers that are themselves stops go through the base class's
            // ValidSourceStops check. When there are none, that check is skipped.
            var sourceStops = sourceOrders.OfType<Stop>().ToList();

            if (sourceStops.Any() && !ValidSourceStops(sourceStops))
                return false;

            // Nothing may go before a departure depot or after an arrival depot. Only the first
            // target is inspected, which matches InsertExecute, since it also acts on targets[0]
            // alone.
            if (targetStops[0] is DepartureDepotStop)
            {
                if (dropParameter.Position == DropPosition.AboveTargetGroup ||
                    dropParameter.Position == DropPosition.Before)
                {
                    return false;
                }
            }

            if (targetStops[0] is ArrivalDepotStop)
            {
                if (dropParameter.Position == DropPosition.BelowTargetGroup ||
                    dropParameter.Position == DropPosition.After)
                {
                    return false;
                }
            }

            return true;
        }

        private void InsertExecute(object commandParameter)
        {
            var dropParameter = commandParameter as DropCommandParameter<Stop>;

            if (dropParameter == null)
                return;

            var sources = GetSourceDailyOrderContainers(dropParameter);
            var targets = dropParameter.TargetEntities;

            // Depot targets ignore the drop position and move the containers to the route's start
            // or end. For any other stop, every position except Before and AboveTargetGroup falls
            // to the last branch, so the default OnTarget drop places the containers after the
            // stop.
            if (targets[0] is DepartureDepotStop)
            {
                _routeManipulationService.MoveOrderContainersToStartOfRoute(sources, targets[0].Route);
            }
            else if (targets[0] is ArrivalDepotStop)
            {
                _routeManipulationService.MoveOrderContainersToEndOfRoute(sources, targets[0].Route);
            }
            else if (dropParameter.Position == DropPosition.AboveTargetGroup ||
                     dropParameter.Position == DropPosition.Before)
            {
                _routeManipulationService.MoveOrderContainersToStop(sources, targets[0], OnStopPlacement.Position.Before);
            }
            else
            {
                _routeManipulationService.MoveOrderContainersToStop(sources, targets[0], OnStopPlacement.Position.After);
            }
        }

        /// <summary>
        /// Gets <see cref="DragDropActions"/>.
        /// </summary>
        /// <param name="targetEntities">Target entities.</param>
        /// <param name="sourceEntities">Source entities.</param>
        /// <param name="position">Drop position.</param>
        /// <returns>Drag and drop actions.</returns>
        public DragDropActions GetDragDropActions(List<Stop> targetEntities, IList sourceEntities,
            DropPosition position = DropPosition.OnTarget)
        {
            // Returns null, offering no actions, unless the dropped list is typed as a sequence of
            // DailyOrderContainer.
            if (!(sourceEntities is IEnumerable<DailyOrderContainer>))
                return null;

            var dropParameter = new DropCommandParameter<Stop>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position,
            };

            var contextMenuItems = CreateContextMenuItems(dropParameter);

            // The lone Insert item doubles as the default action.
            return new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = contextMenuItems[0],
            };
        }

        /// <summary>
        /// Context menu order index.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            get
            {
                return ContextMenuOrderIndex.Order;
            }
        }
    }
}
