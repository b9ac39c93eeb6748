/*
 * Offers the drop actions for a mixed selection of serviceable stops and unassigned order groups
 * dragged onto a route. GetDragDropActions accepts the drop only when both kinds are present. It
 * wraps the targets, sources and position in one DropCommandParameter<Route> and builds an Insert
 * submenu and a Force Insert submenu, and every item shares that parameter. Each item pairs an
 * execute method with StopCommandCanExecute, which checks the serviceable stops and the target
 * routes. The execute methods extract the order containers from the parameter again and hand them,
 * with the first target route, to the route manipulation service.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// GetSourceStops overrides the base hook and, within this class, feeds both can-execute
    /// checks; ValidSourceStops comes from the base class.
    /// </summary>
    public class OrderContainerToRouteDragDropActions : StopToEntityDragDropActionsBase, IEntityDragDropActions<Route>
    {
        /// <summary>
        /// Carries out every move; each execute method makes exactly one call on it.
        /// </summary>
        private IRouteManipulationService _routeManipulationService;
        /// <summary>
        /// Read once at construction; only its StopOrderToRouteDefaultActionId is used, to pick the
        /// default menu item.
        /// </summary>
        private DragDropSettings _dragDropSettings;
        private readonly ICustomLogger _customLogger;


        public OrderContainerToRouteDragDropActions(IRouteManipulationService routeManipulationService,
            CorePersistableSettings coreSettings,
            IUnityContainer container,
            ICustomLogger customLogger)

        {
            _routeManipulationService = routeManipulationService;
            _customLogger = customLogger;
            // Names the logger after the runtime type, so a subclass logs under its own name.
            _customLogger.SetLoggerName(GetType());
            _dragDropSettings = coreSettings.DragDropSettings;
        }

        protected override List<Stop> GetSourceStops(object commandParameter)
        {
            // Keeps only the serviceable stops from the filtered containers and upcasts them to
            // Stop; unassigned order groups are dropped here, so a selection of 2 stops and 3
            // groups yields a list of 2.
            return GetSourceOrderContainers(commandParameter).Where(s => s is ServiceableStop).Select(s => s as ServiceableStop).ToList().Cast<Stop>().ToList();
        }

        /// <summary>
        /// Builds two top-level entries: Insert (by cost, by time window, using pass) and Force
        /// Insert (first, last, by cost, by time window, using pass). Every leaf item receives the
        /// same commandParameter and uses StopCommandCanExecute as its enable check.
        /// </summary>
        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            List<IContextMenuItem> menuItems = new List<IContextMenuItem>();

            List<IContextMenuItem> insertMenuItems = new List<IContextMenuItem>();

            // In both submenus, the by-cost and by-time-window items are built with an extra true
            // and the OptimizableRouting | AdvancedOptimization feature mask; the pass, first and
            // last items are built without them.
            insertMenuItems.Add(new ContextMenuItem("InsertByCost",
                    ProjectResources.ByCostCaption,
                    ProjectResources.InsertByCostTooltip,
                    InsertByCostExecute,
                    StopCommandCanExecute,
                    commandParameter,
                    _customLogger,
                    true,
                    PurchasableFeaturesEx.OptimizableRouting | PurchasableFeaturesEx.AdvancedOptimization));

            insertMenuItems.Add(new ContextMenuItem("InsertByTimeWindow",
                ProjectResources.ByTimeWindowCaption,
                ProjectResources.InsertByTimeWindowTooltip,
                InsertByTimeWindowExecute,
                StopCommandCanExecute,
                commandParameter,
                _customLogger,
                true,
                PurchasableFeaturesEx.OptimizableRouting | PurchasableFeaturesEx.AdvancedOptimization));


            insertMenuItems.Add(new ContextMenuItem("InsertUsingPass",
                ProjectResources.UsingPassCaption,
                ProjectResources.InsertUsingPassTooltip,
                InsertUsingPassExecute,
                StopCommandCanExecute,
                commandParameter,
                _customLogger));

            menuItems.Add(new ContextMenuItem("InsertSubMenu",
                ProjectResources.InsertCaption,
                insertMenuItems));

            List<IContextMenuItem> forceInsertMenuItems = new List<IContextMenuItem>();

            forceInsertMenuItems.Add(new ContextMenuItem("ForceInsertFirst",
                ProjectResources.FirstCaption,
                ProjectResources.ForceInsertFirstTooltip,
                AddFirstExecute,
                StopCommandCanExecute,
                commandParameter,
                _customLogger));

            forceInsertMenuItems.Add(new ContextMenuItem("ForceInsertLast",
                ProjectResources.LastCaption,
                ProjectResources.ForceInsertLastTooltip,
                AddLastExecute,
                StopCommandCanExecute,
                commandParameter,
                _customLogger));

            forceInsertMenuItems.Add(new ContextMenuItem("ForceInsertByCost",
            ProjectResources.ByCostCaption,
            ProjectResources.ForceInsertByCostTooltip,
            ForceInsertByCostExecute,
            StopCommandCanExecute,
            commandParameter,
            _customLogger,
            true,
            PurchasableFeaturesEx.OptimizableRouting | PurchasableFeaturesEx.AdvancedOptimization));

            forceInsertMenuItems.Add(new ContextMenuItem("ForceInsertByTimeWindow",
            ProjectResources.ByTimeWindowCaption,
            ProjectResources.ForceInsertByTimeWindowTooltip,
            ForceInsertByTimeWindowExecute,
            StopCommandCanExecute,
            commandParameter,
            _customLogger,
            true,
            PurchasableFeaturesEx.OptimizableRouting | PurchasableFeaturesEx.AdvancedOptimization));

            forceInsertMenuItems.Add(new ContextMenuItem("ForceInsertUsingPass",
                ProjectResources.UsingPassCaption,
                ProjectResources.ForceInsertUsingPassTooltip,
                ForceInsertUsingPassExecute,
                StopCommandCanExecute,
                commandParameter,
                _customLogger));

            menuItems.Add(new ContextMenuItem("ForceInsertSubMenu",
                ProjectResources.ForceInsertCaption,
                forceInsertMenuItems));

            // Only the Insert submenu at index 0 is marked to start a new group; Force Insert
            // follows it within the same group.
            menuItems[0].StartsNewGroup = true;

            return menuItems; 
        }

        /// <summary>
        /// Accepts drop parameters aimed at a route, a stop or an unassigned order group, reading
        /// SourceEntities as List&lt;IOrderContainer&gt;. The result keeps serviceable stops and
        /// unassigned order groups and excludes arrival and depot departure stops.
        /// </summary>
        private List<IOrderContainer> GetSourceOrderContainers(object commandParameter)
        {        
            //obtain list of order containers being dropped
            List<IOrderContainer> draggedItems = new List<IOrderContainer>();
            if (commandParameter is DropCommandParameter<Route>)
            {
                draggedItems = (commandParameter as DropCommandParameter<Route>).SourceEntities as List<IOrderContainer>;
            }
            else if (commandParameter is DropCommandParameter<Stop>)
            {
                draggedItems = (commandParameter as DropCommandParameter<Stop>).SourceEntities as List<IOrderContainer>;
            }
            else if (commandParameter is DropCommandParameter<UnassignedOrderGroup>)
            {
                draggedItems = (commandParameter as DropCommandParameter<UnassignedOrderGroup>).SourceEntities as List<IOrderContainer>;
            }
            else
            {
                // Any other parameter type yields null, not an empty list.
                return null;
            }

            //filter out non serviceable stops
            return draggedItems.Where(s => s is ServiceableStop || s is UnassignedOrderGroup).Where(s => !(s is ArrivalDepotStop) && !(s is DepartureDepotStop)).ToList();
        }

        /// <summary>
        /// True only when the selection holds at least one ServiceableStop and at least one
        /// UnassignedOrderGroup; for example, 3 stops and 0 groups give counts 3 and 0, so the
        /// result is false. Other IOrderContainer kinds are ignored by both counts.
        /// </summary>
        private bool ContainsBothServiceableStopsAndUnassigneds(IList sourceEntities)
        {
            var servicableStopCount = (sourceEntities as IEnumerable<IOrderContainer>).Where(s => s is ServiceableStop).Count();
            var unassignedOrderGroupCount = (sourceEntities as IEnumerable<IOrderContainer>).Where(s => s is UnassignedOrderGroup).Count();
            return (servicableStopCount > 0 && unassignedOrderGroupCount > 0);
        }

        /// <summary>
        /// A null or empty list is invalid. Otherwise every route must pass. A plan-phase route
        /// passes only with status RoutingError. An execution-phase route passes only when its
        /// state is neither StartOfRouteVisited nor StartOfRouteListPosted and it was not generated
        /// from device data. Routes in any other phase fail, and one failing route rejects the
        /// whole list.
        /// </summary>
        private bool ValidTargetRoutes(List<Route> targetRoutes)
        {
            if (targetRoutes != null && targetRoutes.Count > 0)
            {
                return targetRoutes.All(r =>
                        (r.Phase == RoutePhase.Plan && r.Status == RouteStatus.RoutingError) ||
                        (r.Phase == RoutePhase.Execution
                            && r.State != RouteState.StartOfRouteVisited
                            && r.State != RouteState.StartOfRouteListPosted
                            && !r.WasGeneratedByDeviceData));
            }
            return false;
        }

        /// <summary>
        /// Enables an item only for a route-targeted parameter whose targets all report
        /// CanModifyRoute. At least one serviceable stop must be among the sources, the targets
        /// must pass ValidTargetRoutes and the stops must pass ValidSourceStops. Unassigned order
        /// groups do not count as sources here, though the execute methods move them too.
        /// </summary>
        private bool StopCommandCanExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return false;

            var sourceStops = GetSourceStops(dropCommandParameter);
            var targetRoutes = dropCommandParameter.TargetEntities;

            if (!targetRoutes.All(r => r.CanModifyRoute()))
            {
                return false;
            }

            bool hasSourceEntities = sourceStops != null && sourceStops.Count > 0;
            bool hasTargetReceivers = targetRoutes != null && targetRoutes.Count > 0;

            return hasSourceEntities && hasTargetReceivers && ValidTargetRoutes(targetRoutes) && ValidSourceStops(sourceStops);
        }
        /// <summary>
        /// Applies the same checks as StopCommandCanExecute except the per-route CanModifyRoute
        /// test.
        /// </summary>
        private bool OrderContainerCommandCanExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return false;

            var sourceStops = GetSourceStops(dropCommandParameter);
            var targetRoutes = dropCommandParameter.TargetEntities;

            bool hasSourceEntities = sourceStops != null && sourceStops.Count > 0;
            bool hasTargetReceivers = targetRoutes != null && targetRoutes.Count > 0;

            return hasSourceEntities && hasTargetReceivers && ValidTargetRoutes(targetRoutes) && ValidSourceStops(sourceStops);
        }

        /// <summary>
        /// Moves all filtered containers, serviceable stops and unassigned groups alike, to the
        /// start of the first target route; any further target routes are not used.
        /// </summary>
        private void AddFirstExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return;

            var sourceContainers = GetSourceOrderContainers(dropCommandParameter);
            // StopCommandCanExecute requires at least one target, so index 0 exists whenever the
            // item is enabled.
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToStartOfRoute(sourceContainers, targetRoute);
        }

        /// <summary>
        /// Mirrors AddFirstExecute, placing the containers at the end of the first target route.
        /// </summary>
        private void AddLastExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return;

            var sourceContainers = GetSourceOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToEndOfRoute(sourceContainers, targetRoute);
        }

        /// <summary>
        /// Lets the service place the containers on the first target route with the Cost placement
        /// goal.
        /// </summary>
        private void InsertByCostExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return;

            var sourceContainers = GetSourceOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToRoute(sourceContainers, targetRoute, AutomaticPlacementGoal.Cost);
        }

        /// <summary>
        /// Same as InsertByCostExecute but passes true as the extra final argument; each Force
        /// Insert item differs from its Insert counterpart only by this flag.
        /// </summary>
        private void ForceInsertByCostExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return;

            var sourceContainers = GetSourceOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToRoute(sourceContainers, targetRoute, AutomaticPlacementGoal.Cost, true);
        }

        /// <summary>
        /// Uses the TimeWindow placement goal and otherwise works as InsertByCostExecute.
        /// </summary>
        private void InsertByTimeWindowExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return;

            var sourceContainers = GetSourceOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToRoute(sourceContainers, targetRoute, AutomaticPlacementGoal.TimeWindow);
        }
        /// <summary>
        /// Forced variant of InsertByTimeWindowExecute, adding the true final argument.
        /// </summary>
        private void ForceInsertByTimeWindowExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return;

            var sourceContainers = GetSourceOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToRoute(sourceContainers, targetRoute, AutomaticPlacementGoal.TimeWindow, true);
        }
        /// <summary>
        /// Uses the Pass placement goal and otherwise works as InsertByCostExecute.
        /// </summary>
        private void InsertUsingPassExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return;

            var sourceContainers = GetSourceOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToRoute(sourceContainers, targetRoute, AutomaticPlacementGoal.Pass);
        }
        /// <summary>
        /// Forced variant of InsertUsingPassExecute, adding the true final argument.
        /// </summary>
        private void ForceInsertUsingPassExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return;

            var sourceContainers = GetSourceOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToRoute(sourceContainers, targetRoute, AutomaticPlacementGoal.Pass, true);
        }
        /// <summary>
        /// Returns null, offering no actions, unless sourceEntities is an
        /// IEnumerable&lt;IOrderContainer&gt; holding both serviceable stops and unassigned order
        /// groups. The one parameter object built here is captured by every menu item, so the
        /// targets, sources and position are fixed when the drop happens.
        /// </summary>
        public DragDropActions GetDragDropActions(List<Route> targetEntities, IList sourceEntities, DropPosition position = default(DropPosition))
        {
            if (!(sourceEntities is IEnumerable<IOrderContainer>) || !ContainsBothServiceableStopsAndUnassigneds(sourceEntities))
                return null;

            DropCommandParameter<Route> actionParameter = new DropCommandParameter<Route>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };

            var contextMenuItems = CreateContextMenuItems(actionParameter);

            // PlacementAllowed is false, so the drop offers only the menu; the default item is
            // looked up from the menu by the configured StopOrderToRouteDefaultActionId.
            var dragDropActions = new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = contextMenuItems.FindMenuItem(_dragDropSettings.StopOrderToRouteDefaultActionId)
            };

            return dragDropActions;
        }

        /// <summary>
        /// Places these actions in the StopsToRoute slot of the context menu ordering.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex 
        {
            get
            {
                return ContextMenuOrderIndex.StopsToRoute;
            }
        }
    }
}
