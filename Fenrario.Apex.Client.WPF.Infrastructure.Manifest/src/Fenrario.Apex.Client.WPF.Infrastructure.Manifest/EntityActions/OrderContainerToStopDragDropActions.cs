/*
 * Offers a single insert action when a mixed selection of order containers, with at least one stop
 * and at least one unassigned order group, is dragged onto a stop. GetDragDropActions wraps the
 * drop in a DropCommandParameter<Stop> and hands it to one context menu item. That item's
 * can-execute check is OrderContainerCommandCanExecute and its action is InsertExecute. Both read
 * the dragged items through GetSourceOrderContainers, which removes depot stops and anything that
 * is neither a serviceable stop nor an unassigned group. Only the first target stop and the drop
 * position decide where the items go, and the route manipulation service performs the move.
 */
using System.Collections.Generic;
using System.Linq;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.OnStopPlacement;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// ValidSourceStops is not defined here, so it comes from StopToEntityDragDropActionsBase; this
    /// class adds source extraction and insert handling for order containers.
    /// </summary>
    public class OrderContainerToStopDragDropActions : StopToEntityDragDropActionsBase, IEntityDragDropActions<Stop>
    {
        #region Membmers

        private IRouteManipulationService _routeManipulationService;
        private ICustomLogger _customLogger;

        #endregion Membmers

        #region Constructors

        public OrderContainerToStopDragDropActions(IRouteManipulationService routeManipulationService, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;
            _customLogger = customLogger;

            // GetType returns the runtime type, so a derived class would log under its own name
            // rather than this one.
            _customLogger.SetLoggerName(GetType());
        }

        #endregion Constructors

        #region IDragDropActions

        /// <summary>
        /// Narrows the dragged containers to serviceable stops so the inherited stop validation
        /// sees only stops, and unassigned groups in the same drag are left out of that check. For
        /// example, dragging [stop A, group G] yields [stop A].
        /// </summary>
        protected override List<Stop> GetSourceStops(object commandParameter)
        {
            return
                GetSourceOrderContainers(commandParameter)
                    .Where(s => s is ServiceableStop)
                    .Select(s => s as ServiceableStop).Cast<Stop>().ToList();
        }

        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            List<IContextMenuItem> list = new List<IContextMenuItem>();
            list.Add(
                new ContextMenuItem(
                    "MoveOrderContainersToStop", ProjectResources.InsertCaption, ProjectResources.InsertTooltip,
                    InsertExecute, OrderContainerCommandCanExecute, commandParameter, _customLogger));

            // Marks the insert item as the start of a new group in the context menu.
            list[0].StartsNewGroup = true;

            return list;
        }

        /// <summary>
        /// Gates the insert item. It returns true only for a DropCommandParameter&lt;Stop&gt; whose
        /// target routes all allow changes, whose source and target lists are non-empty, whose
        /// source stops pass ValidSourceStops and whose position fits any depot target.
        /// </summary>
        private bool OrderContainerCommandCanExecute(object commandParameter)
        {
            DropCommandParameter<Stop> dropCommandParameter = commandParameter as DropCommandParameter<Stop>;
            if (dropCommandParameter == null)
            {
                return false;
            }

            List<Stop> sourceStops = GetSourceStops(dropCommandParameter);
            List<Stop> targetStops = dropCommandParameter.TargetEntities;

            // Every target's route must allow changes, so one route that cannot be modified
            // disables the whole drop.
            if (!targetStops.All(s => s.Route.CanModifyRoute()))
            {
                return false;
            }

            bool sourceIsValid = sourceStops != null && sourceStops.Count > 0;
            bool targetIsValid = targetStops != null && targetStops.Count > 0;

            if (!sourceIsValid || !targetIsValid)
            {
                return false;
            }

            if (!ValidSourceStops(sourceStops))
            {
                return false;
            }

            // A departure depot opens the route, so nothing may be placed ahead of it: Start and
            // Before are refused, while After and End pass.
            if (targetStops[0] is DepartureDepotStop)
            {
                if (dropCommandParameter.Position == DropPosition.Start ||
                    dropCommandParameter.Position == DropPosition.Before)
                {
                    return false;
                }
            }

            // The arrival depot closes the route, so the rule is reversed: nothing may follow it,
            // and End and After are refused.
            if (targetStops[0] is ArrivalDepotStop)
            {
                if (dropCommandParameter.Position == DropPosition.End ||
                    dropCommandParameter.Position == DropPosition.After)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses only the first target stop. A depot target ignores the position and sends the
        /// containers to the start or end of that stop's route, while any other stop uses the
        /// position to insert before or after it.
        /// </summary>
        private void InsertExecute(object commandParameter)
        {
            DropCommandParameter<Stop> dropCommandParameter = commandParameter as DropCommandParameter<Stop>;
            if (dropCommandParameter == null)
            {
                return;
            }

            List<IOrderContainer> sourceOrderContainers =
                GetSourceOrderContainers(dropCommandParameter);

            List<Stop> targetStops = dropCommandParameter.TargetEntities;

            if (targetStops[0] is DepartureDepotStop)
            {
                _routeManipulationService.MoveOrderContainersToStartOfRoute(sourceOrderContainers, targetStops[0].Route);
            }
            else if (targetStops[0] is ArrivalDepotStop)
            {
                _routeManipulationService.MoveOrderContainersToEndOfRoute(sourceOrderContainers, targetStops[0].Route);
            }
            else if (dropCommandParameter.Position == DropPosition.Start ||
                     dropCommandParameter.Position == DropPosition.Before)
            {
                // Start is treated like Before, and every other position, including End, After and
                // None, falls to the After branch below.
                _routeManipulationService.MoveOrderContainersToStop(sourceOrderContainers, targetStops[0], Position.Before);
            }
            else
            {
                _routeManipulationService.MoveOrderContainersToStop(sourceOrderContainers, targetStops[0], Position.After);
            }
        }

        /// <summary>
        /// Reads the source list for the three supported parameter types and returns null for any
        /// other type; the cast succeeds only when the list's runtime type is
        /// List&lt;IOrderContainer&gt;. The filter keeps serviceable stops and unassigned order
        /// groups and drops depot stops, so [departure depot, stop A, group G] becomes [stop A,
        /// group G].
        /// </summary>
        private List<IOrderContainer> GetSourceOrderContainers(object commandParameter)
        {
            List<IOrderContainer> orderContainers = new List<IOrderContainer>();

            if (commandParameter is DropCommandParameter<Route>)
            {
                orderContainers = (commandParameter as DropCommandParameter<Route>).SourceEntities as List<IOrderContainer>;
            }
            else if (commandParameter is DropCommandParameter<Stop>)
            {
                orderContainers = (commandParameter as DropCommandParameter<Stop>).SourceEntities as List<IOrderContainer>;
            }
            else if (commandParameter is DropCommandParameter<UnassignedOrderGroup>)
            {
                orderContainers = (commandParameter as DropCommandParameter<UnassignedOrderGroup>).SourceEntities as List<IOrderContainer>;
            }
            else
            {
                return null;
            }

            return orderContainers.Where(s => (s is ServiceableStop || s is UnassignedOrderGroup) && !(s is ArrivalDepotStop) && !(s is DepartureDepotStop)).ToList();
        }

        /// <summary>
        /// Counts stops and unassigned order groups separately and is true only when both counts
        /// are above zero. [stop A, group G] gives 1 and 1, so true; [stop A, stop B] gives 2 and
        /// 0, so false.
        /// </summary>
        private bool ContainsBothStopsAndUnassigneds(System.Collections.IList sourceEntities)
        {
            int stopCount = sourceEntities.Cast<IOrderContainer>().Where(s => s is Stop).Count();
            int unassignedCount = sourceEntities.Cast<IOrderContainer>().Where(s => s is UnassignedOrderGroup).Count();

            if (stopCount > 0 && unassignedCount > 0)
            {
                return true;
            }

            return false;
        }

        #endregion IDragDropActions

        #region IEntityDragDropActions

        /// <summary>
        /// Returns null, offering no action, unless the source implements
        /// IEnumerable&lt;IOrderContainer&gt; and mixes stops with unassigned groups. The type test
        /// runs first, so ContainsBothStopsAndUnassigneds only casts lists already known to hold
        /// order containers.
        /// </summary>
        public DragDropActions GetDragDropActions(List<Stop> targetEntities, System.Collections.IList sourceEntities, DropPosition position = DropPosition.None)
        {
            if (!(sourceEntities is IEnumerable<IOrderContainer> && ContainsBothStopsAndUnassigneds(sourceEntities)))
            {
                return null;
            }

            DropCommandParameter<Stop> dropCommandParameter = new DropCommandParameter<Stop>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };

            List<IContextMenuItem> contextMenuItems = CreateContextMenuItems(dropCommandParameter);

            // The insert item is also the default action, and whether it can run is decided later
            // by OrderContainerCommandCanExecute.
            return new DragDropActions
            {
                PlacementAllowed = true,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = contextMenuItems[0]
            };
        }

        /// <summary>
        /// Returns false for every input.
        /// </summary>
        public bool PlacementAllowed(List<Stop> targetEntities, System.Collections.IList sourceEntities, DropPosition position)
        {
            return false;
        }

        /// <summary>
        /// Reports the OrderContainer index for ordering this handler's context menu items.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            get { return ContextMenuOrderIndex.OrderContainer; }
        }

        #endregion IEntityDragDropActions
    }
}
