/*
 * Builds the context menu shown when unassigned order groups are dropped onto routes, and carries
 * out the chosen move through the route manipulation service. GetDragDropActions first checks that
 * the dropped list holds unassigned order groups. It then wraps targets, sources and drop position
 * in one DropCommandParameter and gives that same object to every menu item. Each leaf item's
 * can-execute check validates the parameter and the state of the target routes. Each execute
 * handler casts the parameter back and asks the service to move the groups onto the first target
 * route, and the default item is looked up by an id held in the drag-drop settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class UnassignedOrderGroupToRouteDragDropActions : IEntityDragDropActions<Route>
    {
        /// <summary>
        /// Taken from the core settings once at construction; its default action id is read again
        /// on every call to GetDragDropActions.
        /// </summary>
        private DragDropSettings _dragDropSettings;
        private IRouteManipulationService _routeManipulationService;
        private readonly ICustomLogger _customLogger;

        public UnassignedOrderGroupToRouteDragDropActions(IRouteManipulationService routeManipulationService, CorePersistableSettings coreSettings, IUnityContainer container, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;
            _customLogger = customLogger;
            // Names the logger after the runtime type of this instance.
            _customLogger.SetLoggerName(GetType());

            _dragDropSettings = coreSettings.DragDropSettings;
        }

        /// <summary>
        /// Builds two submenus, Insert and Force Insert, whose leaves all share the given command
        /// parameter and the same can-execute check. Force Insert adds First and Last entries that
        /// Insert lacks. The cost and time-window entries in both submenus also pass true and
        /// PurchasableFeaturesEx.WeightedRoutingRules, which the pass, first and last entries do
        /// not.
        /// </summary>
        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            var items = new List<IContextMenuItem>();

            //Insert
            var insertSubItems = new List<IContextMenuItem>
            {
                new ContextMenuItem("InsertByCost", ProjectResources.ByCostCaption, ProjectResources.InsertByCostTooltip, InsertByCostExecute, UnassignedOrderGroupCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.WeightedRoutingRules),
                new ContextMenuItem("InsertByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.InsertByTimeWindowTooltip, InsertByTimeWindowExecute, UnassignedOrderGroupCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.WeightedRoutingRules),
                new ContextMenuItem("InsertUsingPass", ProjectResources.UsingPassCaption, ProjectResources.InsertUsingPassTooltip, InsertUsingPassExecute, UnassignedOrderGroupCommandCanExecute, commandParameter, _customLogger)
            };
            items.Add(new ContextMenuItem("InsertSubMenu", ProjectResources.InsertCaption, insertSubItems));

            //Force Insert
            var forceInsertSubItems = new List<IContextMenuItem>
            {
                new ContextMenuItem("ForceInsertFirst", ProjectResources.FirstCaption, ProjectResources.ForceInsertFirstTooltip, AddFirstExecute, UnassignedOrderGroupCommandCanExecute, commandParameter, _customLogger),
                new ContextMenuItem("ForceInsertLast", ProjectResources.LastCaption, ProjectResources.ForceInsertLastTooltip, AddLastExecute, UnassignedOrderGroupCommandCanExecute, commandParameter, _customLogger),
                new ContextMenuItem("ForceInsertByCost", ProjectResources.ByCostCaption, ProjectResources.ForceInsertByCostTooltip, ForceInsertByCostExecute, UnassignedOrderGroupCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.WeightedRoutingRules),
                new ContextMenuItem("ForceInsertByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.ForceInsertByTimeWindowTooltip, ForceInsertByTimeWindowExecute, UnassignedOrderGroupCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.WeightedRoutingRules),
                new ContextMenuItem("ForceInsertUsingPass", ProjectResources.UsingPassCaption, ProjectResources.ForceInsertUsingPassTooltip, ForceInsertUsingPassExecute, UnassignedOrderGroupCommandCanExecute, commandParameter, _customLogger)
            };
            items.Add(new ContextMenuItem("ForceInsertSubMenu", ProjectResources.ForceInsertCaption, forceInsertSubItems));

            // items[0] is the Insert submenu, so the group flag sits on the first top-level entry
            // this class contributes.
            items[0].StartsNewGroup = true;

            return items;
        }

        /// <summary>
        /// Accepts a non-empty list only if every route is either unconfirmed with status OK, or
        /// confirmed, not Completed or CompletedCompliant, and not generated from device data. For
        /// example, one confirmed route in state Completed makes the whole list invalid. The count
        /// check matters because All on an empty list would return true.
        /// </summary>
        private bool ValidTargetRoutes(List<Route> targetRoutes)
        {
            if (targetRoutes != null && targetRoutes.Count > 0)
            {
                return targetRoutes.All(r =>
                    (r.Phase == RoutePhase.Unconfirmed && r.Status == RouteStatus.OK)
                    || ((r.Phase == RoutePhase.Confirmed)
                        && (r.State != RouteState.Completed)
                        && (r.State != RouteState.CompletedCompliant)
                        && (!r.WasGeneratedByDeviceData))); // not allowed to modify generated completed device routes
            }

            return false;
        }

        /// <summary>
        /// Gates every leaf item: false for a missing parameter, any route that fails
        /// CanModifyRoute, invalid sources or targets, or routes rejected by ValidTargetRoutes.
        /// </summary>
        private bool UnassignedOrderGroupCommandCanExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return false;

            // The as cast yields null unless SourceEntities is exactly a
            // List<UnassignedOrderGroup>, and a null here makes the source invalid below.
            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoutes = parameter.TargetEntities;

            // Check each target route is accessible and we can make changes
            if (targetRoutes != null && !targetRoutes.All(r => r.CanModifyRoute()))
                return false;

            // Rejects a null list, an empty list or a list with a null entry; targets are held to
            // the same rule on the next line.
            bool isSourceValid = null != sourceGroups && sourceGroups.Any() && !sourceGroups.Contains((UnassignedOrderGroup)null);
            bool isTargetValid = null != targetRoutes && targetRoutes.Any() && !targetRoutes.Contains((Route)null);

            // Short-circuit order means ValidTargetRoutes only runs once targetRoutes is known to
            // be non-null and non-empty.
            return isSourceValid && isTargetValid && ValidTargetRoutes(targetRoutes);
        }

        /// <summary>
        /// Like the other execute handlers, this one relies on the can-execute check having passed
        /// and uses only the first target route, even when several were dropped on.
        /// </summary>
        private void AddFirstExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoute = parameter.TargetEntities[0];

            // Places the groups at the start of the route rather than letting a placement goal
            // choose the position.
            _routeManipulationService.MoveUnassignedOrderGroupsToStartOfRoute(sourceGroups, targetRoute);
        }

        private void AddLastExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoute = parameter.TargetEntities[0];

            // Places the groups at the end of the route.
            _routeManipulationService.MoveUnassignedOrderGroupsToEndOfRoute(sourceGroups, targetRoute);
        }

        private void InsertByCostExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoute = parameter.TargetEntities[0];

            // Lets the service choose positions with the Cost goal, without the extra true flag
            // that the force variants pass.
            _routeManipulationService.MoveUnassignedOrderGroupsToRoute(sourceGroups, targetRoute, AutomaticPlacementGoal.Cost);
        }

        private void ForceInsertByCostExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoute = parameter.TargetEntities[0];

            // Same call as InsertByCostExecute with true added, the only difference between each
            // Insert and Force Insert pair.
            _routeManipulationService.MoveUnassignedOrderGroupsToRoute(sourceGroups, targetRoute, AutomaticPlacementGoal.Cost, true);
        }

        private void InsertByTimeWindowExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoute = parameter.TargetEntities[0];

            // Time-window goal, non-forced.
            _routeManipulationService.MoveUnassignedOrderGroupsToRoute(sourceGroups, targetRoute, AutomaticPlacementGoal.TimeWindow);
        }

        private void ForceInsertByTimeWindowExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoute = parameter.TargetEntities[0];

            // Time-window goal with the force flag set.
            _routeManipulationService.MoveUnassignedOrderGroupsToRoute(sourceGroups, targetRoute, AutomaticPlacementGoal.TimeWindow, true);
        }

        private void InsertUsingPassExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoute = parameter.TargetEntities[0];

            // Pass goal, non-forced.
            _routeManipulationService.MoveUnassignedOrderGroupsToRoute(sourceGroups, targetRoute, AutomaticPlacementGoal.Pass);
        }

        private void ForceInsertUsingPassExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceGroups = parameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetRoute = parameter.TargetEntities[0];

            // Pass goal with the force flag set.
            _routeManipulationService.MoveUnassignedOrderGroupsToRoute(sourceGroups, targetRoute, AutomaticPlacementGoal.Pass, true);
        }

        /// <summary>
        /// Returns null when the dropped items are not unassigned order groups; otherwise returns
        /// the menu with drop placement turned off.
        /// </summary>
        public DragDropActions GetDragDropActions(List<Route> targetEntities, IList sourceEntities, DropPosition position = DropPosition.None)
        {
            var isSourceValid = sourceEntities is IEnumerable<UnassignedOrderGroup>;

            if (!isSourceValid)
            {
                return null;
            }

            // This single object becomes the command parameter of every menu item, so all items
            // see the same targets, sources and position.
            var commandParameter = new DropCommandParameter<Route>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };

            var contextMenuItems = CreateContextMenuItems(commandParameter);

            return new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = contextMenuItems.FindMenuItem(_dragDropSettings.StopOrderToRouteDefaultActionId),
            };
        }

        /// <summary>
        /// Places these menu entries in the EntityStops slot of the overall context menu ordering.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.EntityStops;
    }
}
