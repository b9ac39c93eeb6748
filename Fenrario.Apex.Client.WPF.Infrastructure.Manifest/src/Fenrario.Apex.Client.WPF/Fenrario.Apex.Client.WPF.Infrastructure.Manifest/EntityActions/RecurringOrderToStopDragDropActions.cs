/*
 * Offers one "Insert" context-menu action when recurring orders are dragged onto a stop, and moves
 * those orders onto the stop's route when it runs. GetDragDropActions puts the targets, sources
 * and drop position into one DropCommandParameter. The menu item passes that parameter to both its
 * execute and can-execute callbacks. Can-execute requires every target stop's route to be
 * modifiable and in the future phase. Execution runs on a background thread and picks the
 * placement from the kind of stop and the drop position.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides context menu for dragging and dropping recurring orders to stops or depots.
    /// </summary>
    public class RecurringOrderToStopDragDropActions : OrderToEntityDragDropActionsBase, IEntityDragDropActions<Stop>
    {
        /// <summary>
        /// Manipulates territory.
        /// </summary>
        protected TerritoryManipulationService _territoryManipulationService;

        /// <summary>
        /// Settings for drag and drop.
        /// </summary>
        protected DragDropSettings _dragDropSettings;

        /// <summary>
        /// Logs messages.
        /// </summary>
        protected ICustomLogger _customLogger;

        /// <summary>
        /// Initializes a new instance of the <see cref="RecurringOrderToStopDragDropActions"/> class.
        /// </summary>
        /// <param name="territoryManipulationService"><see cref="TerritoryManipulationService"/> that manipulates territory.</param>
        /// <param name="coreSettings">Settings for the <see cref="OrderManifestPlugin"/> plugin.</param>
        /// <param name="logger"><see cref="ICustomLogger"/> that logs messages.</param>
        public RecurringOrderToStopDragDropActions(
            TerritoryManipulationService territoryManipulationService,
            CorePersistableSettings coreSettings,
            ICustomLogger logger)
        {
            _territoryManipulationService = territoryManipulationService;
            _customLogger = logger;
        }

        /// <summary>
        /// Gets the OrderIndex.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            get
            {
                return ContextMenuOrderIndex.RecurringOrderToStop;
            }
        }

        /// <summary>
        /// Retrieves available <see cref="DragDropActions"/>.
        /// </summary>
        /// <param name="targetEntities">Context menu target.</param>
        /// <param name="sourceEntities">Dragged objects.</param>
        /// <param name="position">Drop position.</param>
        /// <returns>Available drag/drop actions.</returns>
        public DragDropActions GetDragDropActions(List<Stop> targetEntities, IList sourceEntities, DropPosition position = DropPosition.None)
        {
            // The check applies to the list object itself, so it must implement the generic
            // interface (for example List<RecurringOrder>). A non-generic list holding recurring
            // orders still returns null here, so this provider offers no actions for it.
            if (!(sourceEntities is IEnumerable<RecurringOrder>))
            {
                return null;
            }

            // This one parameter instance is shared by the menu item's execute and can-execute
            // callbacks, so both see the same targets, sources and position.
            var parameter = new DropCommandParameter<Stop>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };

            var contextMenuItems = CreateContextMenuItems(parameter);
            // Placement is allowed, and the default item is index 0 because CreateContextMenuItems
            // always builds a one-item list holding Insert.
            var dragDropMenu = new DragDropActions
            {
                PlacementAllowed = true,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = contextMenuItems[0]
            };

            return dragDropMenu;
        }

        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            List<IContextMenuItem> list = new List<IContextMenuItem>();

            list.Add(
                new ContextMenuItem(
                    identifier: CommandId.Insert.ToString(),
                    title: ProjectResources.InsertCaption,
                    toolTip: ProjectResources.InsertTooltip,
                    executeMethod: InsertExecute,
                    canExecuteMethod: OrderCommandCanExecute,
                    commandParameter: commandParameter,
                    customLogger: _customLogger));
            // The single Insert item opens its own group in the menu.
            list[0].StartsNewGroup = true;
            return list;
        }

        private void InsertExecute(object commandParameter)
        {
            DropCommandParameter<Stop> dropParameter = commandParameter as DropCommandParameter<Stop>;

            if (dropParameter == null)
            {
                return;
            }

            // The sources are copied on the calling thread before the background work starts. Cast
            // would throw InvalidCastException for a non-RecurringOrder item, but the type check
            // in GetDragDropActions rules that out.
            List<RecurringOrder> recurringOrders = new List<RecurringOrder>(dropParameter.SourceEntities.Cast<RecurringOrder>());
            // Only the first target stop decides the placement; any further targets are ignored
            // here.
            Stop stop = dropParameter.TargetEntities[0];

            ThreadHelper.RunInBackground(() =>
                {
                    // Depot stops are tested before the drop position, so for them the position
                    // has no effect. Dropping on the arrival depot appends the orders at the end
                    // of the route.
                    if (stop is ArrivalDepotStop)
                    {
                        _territoryManipulationService.MoveRecurringOrdersToRoute(recurringOrders, stop.Route, OnRoutePlacement.Position.Last);
                        return;
                    }

                    // Dropping on the departure depot puts the orders at the start of the route.
                    if (stop is DepartureDepotStop)
                    {
                        _territoryManipulationService.MoveRecurringOrdersToRoute(recurringOrders, stop.Route, OnRoutePlacement.Position.First);
                        return;
                    }

                    OnStopPlacement onStopPlacement;
                    // Only Before and OutsideTop place the orders ahead of the stop. Every other
                    // value, including None, falls through to the After case below. For example,
                    // Position = None on an ordinary stop yields OnStopPlacement.Position.After.
                    if (dropParameter.Position == DropPosition.Before ||
                        dropParameter.Position == DropPosition.OutsideTop)
                    {
                        // The placement names the stop by its entity key and carries the route's
                        // domain instance, so the service can find where to insert.
                        onStopPlacement = new OnStopPlacement
                        {
                            StopEntityKey = stop.EntityKey,
                            Place = OnStopPlacement.Position.Before,
                            RouteInstance = stop.Route.DomainInstance
                        };
                        _territoryManipulationService.MoveRecurringOrdersToRoute(recurringOrders, stop.Route, onStopPlacement);
                        return;
                    }

                    onStopPlacement = new OnStopPlacement
                    {
                        StopEntityKey = stop.EntityKey,
                        Place = OnStopPlacement.Position.After,
                        RouteInstance = stop.Route.DomainInstance
                    };
                    _territoryManipulationService.MoveRecurringOrdersToRoute(recurringOrders, stop.Route, onStopPlacement);
                }, true);
        }

        /// <summary>
        /// Check if you can perform drag and drop.
        /// </summary>
        /// <param name="commandParameter">To know what we perform drag and drop with.</param>
        /// <returns>True if you can perform drag and drop, false otherwise.</returns>
        protected override bool OrderCommandCanExecute(object commandParameter)
        {
            var dropCommandParameter = commandParameter as DropCommandParameter<Stop>;

            if (dropCommandParameter == null)
            {
                return false;
            }

            // All returns true for an empty list, so an empty target list passes this check and is
            // then rejected by the count test below.
            if (!dropCommandParameter.TargetEntities.All(s => s.Route.CanModifyRoute()))
            {
                return false;
            }

            // Both conditions must hold: at least one target, and every target's route in the
            // future phase.
            return dropCommandParameter.TargetEntities.Count > 0 && ValidTargetStops(dropCommandParameter.TargetEntities, dropCommandParameter.Position);
        }

        private bool ValidTargetStops(List<Stop> targetStops, DropPosition dropPosition)
        {
            if (targetStops != null && targetStops.Count > 0)
            {
                // All target routes must be in RoutePhase.Future; a single stop on a route in any
                // other phase disables the action for the whole drop.
                return targetStops.All(s => s.Route.Phase == RoutePhase.Future);
            }

            return false;
        }
    }
}
