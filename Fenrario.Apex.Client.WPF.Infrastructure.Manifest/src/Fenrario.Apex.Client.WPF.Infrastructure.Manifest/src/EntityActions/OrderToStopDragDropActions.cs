using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class OrderToStopDragDropActions : OrderToEntityDragDropActionsBase, IEntityDragDropActions<Stop>
    {
        private readonly IRouteManipulationService _routeManipulationService;
        private ICustomLogger _customLogger;

        public OrderToStopDragDropActions(IRouteManipulationService routeManipulationService, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());
        }

        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            var menuItems = new List<IContextMenuItem>
            {
                new ContextMenuItem("Insert", ProjectResources.InsertCaption, ProjectResources.InsertTooltip, InsertExecute,
                    OrderCommandCanExecute, commandParameter, _customLogger, true)
            };

            menuItems[0].StartsNewGroup = true;
            return menuItems;
        }

        /// <summary>
        /// Verifies that the target stops are valid for dropping orders.
        /// </summary>
        /// <param name="targetStops">The target stops to be verified.</param>
        /// <returns><c>True</c> if the target stops are valid, <c>false</c> otherwise.</returns>
        /// <param name="dropPosition">The position of the drop relative to the target stops.</param>
        private bool ValidTargetStops(List<Stop> targetStops, DropPosition dropPosition)
        {
            // A stop passes only if every condition holds: it is Pending, or, when dropping Next
            // or After, any state except Departed. It must not be cancelled. Its route must be
            // either InPlan during Planning or in Dispatching, must be neither InProgress nor
            // Aborted, and must not be generated by device data. A null or empty list fails.
            if (targetStops != null && targetStops.Count > 0 &&
                targetStops.All(s => (s.State == StopState.Pending ||
                (s.State != StopState.Departed && (dropPosition == DropPosition.Next || dropPosition == DropPosition.After)))
                && !s.IsCancelled && ((s.Route.Phase == RoutePhase.Planning && s.Route.Status == RouteStatus.InPlan) ||
                s.Route.Phase == RoutePhase.Dispatching) && s.Route.State != RouteState.InProgress &&
                s.Route.State != RouteState.Aborted && !s.Route.WasGeneratedByDeviceData))
            {
                return true;
            }

            return false;
        }

        protected override bool OrderCommandCanExecute(object commandParameter)
        {
            DropCommandParameter<Stop> parameter = commandParameter as DropCommandParameter<Stop>;

            // Ensure we have a populated target stop.
            if (parameter == null)
            {
                return false;
            }

            // Ensure the route is valid for policy
            if (parameter.TargetEntities.All(s => s.Route.CanModifyRoute()) == false)
            {
                return false;
            }

            return base.OrderCommandCanExecute(commandParameter) && ValidTargetStops(parameter.TargetEntities, parameter.Position);
        }

        private void InsertExecute(object commandParameter)
        {
            DropCommandParameter<Stop> parameter = commandParameter as DropCommandParameter<Stop>;

            // Ensure we have a populated target stop.
            if (parameter == null)
            {
                return;
            }

            // Get the source orders.
            List<Order> draggedOrders = GetOrdersFromCommandParameter(commandParameter);
            // Get the target stop.
            Stop targetStop = parameter.TargetEntities[0];

            // Depot stops have unique insertion rules.
            if (targetStop as ArrivalDepotStop != null)
            {
                // Put the order at the end of the route.
                _routeManipulationService.MoveOrdersToEndOfRoute(draggedOrders, targetStop.Route);
                return;
            }
            else if (targetStop as DepartureDepotStop != null)
            {
                // Put the order at the beginning of the route.
                _routeManipulationService.MoveOrdersToStartOfRoute(draggedOrders, targetStop.Route);
                return;
            }

            // Insert the order based on the drop position.
            if (parameter.Position == DropPosition.Before || parameter.Position == DropPosition.Previous)
            {
                // Insert the order before the target. 
                _routeManipulationService.MoveOrdersBeforeStop(draggedOrders, targetStop);
            }
            else
            {
                // Insert the order after the target.
                _routeManipulationService.MoveOrdersAfterStop(draggedOrders, targetStop);
            }
        }

        /// <summary>
        /// Gets a collection of drag drop actions for dropping <paramref name="sourceEntities"/> onto  
        /// the specified <see cref="Stop"/>s.
        /// </summary>
        /// <param name="targetEntities">The target <see cref="Stop"/> instances for which the drag drop actions will be created.</param>
        /// <param name="sourceEntities">The source entities of the drag drop operation.</param>
        /// <param name="position">The drag drop operation position.</param>
        /// <returns>A collection of drag drop actions for the specified target entities and source entities.</returns>
        public DragDropActions GetDragDropActions(List<Stop> targetEntities, IList sourceEntities,
            DropPosition position = DropPosition.NotSpecified)
        {
            // The "as" tests accept only List<StopOrder> or List<Order> (or subclasses). Any other
            // IList, such as an array of orders, gets no drag-drop actions.
            if (sourceEntities as List<StopOrder> == null && sourceEntities as List<Order> == null)
            {
                return null;
            }

            DropCommandParameter<Stop> commandParameter = new DropCommandParameter<Stop>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };

            List<IContextMenuItem> menuItems = CreateContextMenuItems(commandParameter);
            return new DragDropActions
            {
                PlacementAllowed = true,
                ContextMenuItems = menuItems,
                DefaultMenuItem = menuItems[0],
            };
        }

        /// <summary>
        /// The preferred position for context menu items in relation to other entity action types.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex { get { return ContextMenuOrderIndex.Second; } }
    }
}
