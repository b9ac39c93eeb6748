using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Drag-drop actions for dropping orders or stop orders onto routes. Offers insert and
    /// force-insert submenus, each by cost, by time window or using a pass.
    /// </summary>
    public class OrderToRouteDragDropActions : OrderToEntityDragDropActionsBase, IEntityDragDropActions<Route>
    {
        private IRouteManipulationService _routeManipulationService;
        private DragDropSettings _dragDropSettings;
        private ICustomLogger _customLogger;

        public OrderToRouteDragDropActions(IRouteManipulationService routeManipulationService,
            CorePersistableSettings coreSettings, IUnityContainer container, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;
            _customLogger = customLogger;
            // The logger is named after the runtime type, so subclasses log under their own name.
            _customLogger.SetLoggerName(GetType());
            // The settings object is kept, so the default action id is read again on every drop.
            _dragDropSettings = coreSettings.DragDropSettings;
        }

        /// <summary>
        /// Every item shares the same drop parameter and the same CanExecute check. An item id must
        /// equal StopOrderToRouteDefaultActionId for that item to become the default action.
        /// </summary>
        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            List<IContextMenuItem> menuItems = new List<IContextMenuItem>();
            // Add Insert context menu items.
            List<IContextMenuItem> insertSubMenuItems = new List<IContextMenuItem>();
            insertSubMenuItems.Add(new ContextMenuItem("InsertByCost", ProjectResources.ByCostCaption,
                ProjectResources.InsertByCostTooltip, InsertByCostExecute, OrderCommandCanExecute,
                commandParameter, _customLogger, true, PurchasableFeaturesEx.ByCostInsertion));
            // The by-time-window items carry the same purchasable feature as the by-cost items.
            insertSubMenuItems.Add(new ContextMenuItem("InsertByTimeWindow", ProjectResources.ByTimeWindowCaption,
                 ProjectResources.InsertByTimeWindowTooltip, InsertByTimeWindowExecute, OrderCommandCanExecute,
                 commandParameter, _customLogger, true, PurchasableFeaturesEx.ByCostInsertion));
            // The pass-based items pass no purchasable feature.
            insertSubMenuItems.Add(new ContextMenuItem("InsertUsingPass", ProjectResources.UsingPassCaption,
                ProjectResources.InsertUsingPassTooltip, InsertUsingPassExecute, OrderCommandCanExecute, commandParameter, _customLogger, true));
            menuItems.Add(new ContextMenuItem("InsertSubMenu", ProjectResources.InsertCaption, insertSubMenuItems));
            // Add Force Insert context menu items.
            List<IContextMenuItem> forceInsertSubMenuItems = new List<IContextMenuItem>();
            forceInsertSubMenuItems.Add(new ContextMenuItem("ForceInsertFirst", ProjectResources.FirstCaption,
                ProjectResources.ForceInsertFirstTooltip, AddFirstExecute, OrderCommandCanExecute,
                commandParameter, _customLogger, true));
            forceInsertSubMenuItems.Add(new ContextMenuItem("ForceInsertLast", ProjectResources.LastCaption,
                ProjectResources.ForceInsertLastTooltip, AddLastExecute, OrderCommandCanExecute, commandParameter, _customLogger, true));
            forceInsertSubMenuItems.Add(new ContextMenuItem("ForceInsertByCost", ProjectResources.ByCostCaption,
                ProjectResources.ForceInsertByCostTooltip, ForceInsertByCostExecute,
                OrderCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.ByCostInsertion));
            forceInsertSubMenuItems.Add(new ContextMenuItem("ForceInsertByTimeWindow", ProjectResources.ByTimeWindowCaption,
                ProjectResources.ForceInsertByTimeWindowTooltip, ForceInsertByTimeWindowExecute, OrderCommandCanExecute,
                commandParameter, _customLogger, true, PurchasableFeaturesEx.ByCostInsertion));
            forceInsertSubMenuItems.Add(new ContextMenuItem("ForceInsertUsingPass", ProjectResources.UsingPassCaption,
                ProjectResources.ForceInsertUsingPassTooltip, ForceInsertUsingPassExecute, OrderCommandCanExecute,
                commandParameter, _customLogger, true));
            menuItems.Add(new ContextMenuItem("ForceInsertSubMenu", ProjectResources.ForceInsertCaption, forceInsertSubMenuItems));
            // Start a new group with the insert menu item.
            menuItems[0].StartsNewGroup = true;
            return menuItems;
        }

        /// <summary>
        /// Verifies that the target routes are valid for dropping orders.
        /// </summary>
        /// <param name="targetRoutes">The target routes to be verified.</param>
        /// <returns><c>True</c> if the target routes are valid, <c>false</c> otherwise.</returns>
        private bool ValidTargetRoutes(List<Route> targetRoutes)
        {
            // A null or empty target list is never valid.
            if (targetRoutes != null && targetRoutes.Count > 0)
            {
                // Every target must qualify. A planning route must be InPlan. A dispatching route
                // must be neither InProgress nor Aborted, and must not have been generated by
                // device data. Any other phase is rejected.
                return targetRoutes.All(r => (r.Phase == RoutePhase.Planning && r.Status == RouteStatus.InPlan) ||
                                                (r.Phase == RoutePhase.Dispatching && r.State != RouteState.InProgress &&
                                                r.State != RouteState.Aborted && !r.WasGeneratedByDeviceData));
            }

            return false;
        }

        protected override bool OrderCommandCanExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;

            // Ensure we have a route drop parameter.
            if (parameter == null)
            {
                return false;
            }

            // Ensure the route is valid for policy
            if (!parameter.TargetEntities.All(r => r.CanModifyRoute()))
            {
                // The per-route policy check runs before the base class check and the phase and
                // state check. All three must pass.
                return false;
            }

            return base.OrderCommandCanExecute(commandParameter) && ValidTargetRoutes(parameter.TargetEntities);
        }

        /// <summary>
        /// Adds the order to the first position in a route.
        /// </summary>
        private void AddFirstExecute(object commandParameter)
        {
            // Only TargetEntities[0] receives the orders, even when several routes were validated.
            // The same holds for every execute method below.
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;

            // Ensure we have a route drop parameter.
            if (parameter == null)
            {
                return;
            }

            // Get the source orders.
            List<Order> draggedOrders = GetOrdersFromCommandParameter(commandParameter);
            // Get the target route from the drop parameter.
            Route targetRoute = parameter.TargetEntities[0];
            // Move the orders to the start of the route.
            _routeManipulationService.MoveOrdersToStartOfRoute(draggedOrders, targetRoute);
        }

        /// <summary>
        /// Adds the order to the last position in a route.
        /// </summary>
        private void AddLastExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;

            // Ensure we have a route drop parameter.
            if (parameter == null)
            {
                return;
            }

            // Get the source orders.
            List<Order> draggedOrders = GetOrdersFromCommandParameter(commandParameter);
            // Get the target route from the drop parameter.
            Route targetRoute = parameter.TargetEntities[0];
            // Move the orders to the end of the route.
            _routeManipulationService.MoveOrdersToEndOfRoute(draggedOrders, targetRoute);
        }

        /// <summary>
        /// Inserts the order at the optimum position in a route by cost.
        /// </summary>
        private void InsertByCostExecute(object commandParameter)
        {
            // Non-forced variant; shares the cost placement with ForceInsertByCostExecute.
            InsertByCostExecute(commandParameter, false);
        }

        /// <summary>
        /// Inserts the order at the optimum position in a route by cost.
        /// </summary>
        private void ForceInsertByCostExecute(object commandParameter)
        {
            InsertByCostExecute(commandParameter, true);
        }

        /// <summary>
        /// Inserts the order at the optimum position in a route by cost.
        /// </summary>
        /// <param name="commandParameter">The drop command parameter.</param>
        /// <param name="forceInsertion"><c>True</c> if the order will be force inserted, <c>false</c> otherwise.</param>
        private void InsertByCostExecute(object commandParameter, bool forceInsertion)
        {
            // Passes the Cost goal to the service. forceInsertion decides between the Insert and
            // Force Insert menu entries.
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;

            // Ensure we have a route drop parameter.
            if (parameter == null)
            {
                return;
            }

            // Get the source orders.
            List<Order> draggedOrders = GetOrdersFromCommandParameter(commandParameter);
            // Get the target route from the drop parameter.
            Route targetRoute = parameter.TargetEntities[0];
            // Move the orders to the route's optimal position, by cost.
            _routeManipulationService.MoveOrdersToRoute(draggedOrders, targetRoute, AutomaticPlacementGoal.Cost, forceInsertion);
        }

        /// <summary>
        /// Inserts the order at the optimum position in a route by time window.
        /// </summary>
        private void InsertByTimeWindowExecute(object commandParameter)
        {
            InsertByTimeWindowExecute(commandParameter, false);
        }

        /// <summary>
        /// Inserts the order at the optimum position in a route by time window.
        /// </summary>
        private void ForceInsertByTimeWindowExecute(object commandParameter)
        {
            InsertByTimeWindowExecute(commandParameter, true);
        }

        /// <summary>
        /// Inserts the order at the optimum position in a route by time window.
        /// </summary>
        /// <param name="commandParameter">The drop command parameter.</param>
        /// <param name="forceInsertion"><c>True</c> if the order will be force inserted, <c>false</c> otherwise.</param>
        private void InsertByTimeWindowExecute(object commandParameter, bool forceInsertion)
        {
            // Same as insertion by cost, with the TimeWindow goal.
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;

            // Ensure we have a route drop parameter.
            if (parameter == null)
            {
                return;
            }

            // Get the source orders.
            List<Order> draggedOrders = GetOrdersFromCommandParameter(commandParameter);
            // Get the target route from the drop parameter.
            Route targetRoute = parameter.TargetEntities[0];
            // Move the orders to the route's optimal position, by time window.
            _routeManipulationService.MoveOrdersToRoute(draggedOrders, targetRoute, AutomaticPlacementGoal.TimeWindow, forceInsertion);
        }

        /// <summary>
        /// Free inserts the order using a pass.
        /// </summary>
        private void InsertUsingPassExecute(object commandParameter)
        {
            InsertUsingPassExecute(commandParameter, false);
        }

        /// <summary>
        /// Free inserts the order using a pass.
        /// </summary>
        private void ForceInsertUsingPassExecute(object commandParameter)
        {
            InsertUsingPassExecute(commandParameter, true);
        }

        /// <summary>
        /// Free inserts the order using a pass.
        /// </summary>
        /// <param name="commandParameter">The drop command parameter.</param>
        /// <param name="forceInsertion"><c>True</c> if the order will be force inserted, <c>false</c> otherwise.</param>
        private void InsertUsingPassExecute(object commandParameter, bool forceInsertion)
        {
            // Same as insertion by cost, with the Pass goal.
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;

            // Ensure we have a route drop parameter.
            if (parameter == null)
            {
                return;
            }

            // Get the source orders.
            List<Order> draggedOrders = GetOrdersFromCommandParameter(commandParameter);
            // Get the target route from the drop parameter.
            Route targetRoute = parameter.TargetEntities[0];
            // Move the orders to the route using passes.
            _routeManipulationService.MoveOrdersToRoute(draggedOrders, targetRoute, AutomaticPlacementGoal.Pass, forceInsertion);
        }

        /// <summary>
        /// Gets a collection of drag drop actions for dropping <paramref name="sourceEntities"/> onto  
        /// the specified <see cref="Route"/>s.
        /// </summary>
        /// <param name="targetEntities">The target <see cref="Route"/> instances for which the drag drop actions will be created.</param>
        /// <param name="sourceEntities">The source entities of the drag drop operation.</param>
        /// <returns>A collection of drag drop actions for the specified target entities and source entities.</returns>
        public DragDropActions GetDragDropActions(List<Route> targetEntities, IList sourceEntities,
            DropPosition position = DropPosition.NotSpecified)
        {
            // Only a List<StopOrder> or List<Order> (or a subclass of one) gets actions. Any other
            // list, including arrays, returns null.
            if (sourceEntities as List<StopOrder> == null && sourceEntities as List<Order> == null)
            {
                return null;
            }

            DropCommandParameter<Route> commandParameter = new DropCommandParameter<Route>()
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };

            List<IContextMenuItem> menuItems = CreateContextMenuItems(commandParameter);
            // No direct placement is offered, only the context menu. The default item is looked up
            // by the id stored in the drag-drop settings.
            return new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = menuItems,
                DefaultMenuItem = menuItems.FindMenuItem(_dragDropSettings.StopOrderToRouteDefaultActionId),
            };
        }

        /// <summary>
        /// The preferred position for context menu items in relation to other entity action types.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex { get { return ContextMenuOrderIndex.Second; } }
    }
}
