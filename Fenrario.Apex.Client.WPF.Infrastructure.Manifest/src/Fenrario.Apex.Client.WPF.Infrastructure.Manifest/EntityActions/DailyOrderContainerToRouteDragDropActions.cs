/*
 * Builds the actions offered when daily order containers are dragged onto one or more routes.
 * GetDragDropActions accepts only sources that are DailyOrderContainer sequences and packs the
 * targets, sources and drop position into a DropCommandParameter. Every context menu item carries
 * that parameter. Each item's can-execute check unwraps the parameter, extracts the containers'
 * items and validates both the stops and the target routes. Each execute handler unwraps it again
 * and passes the items to IRouteManipulationService, using only the first target route. The
 * handlers differ only in the placement call, goal and force flag they pass.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Drag-drop handler for a drop of daily order containers onto routes; the stop-list logic
    /// comes from StopToEntityDragDropActionsBase, and this class supplies the Route-specific menu
    /// and commands.
    /// </summary>
    public class DailyOrderContainerToRouteDragDropActions : StopToEntityDragDropActionsBase,
        IEntityDragDropActions<Route>
    {
        private IRouteManipulationService _routeManipulationService;
        private ICustomLogger _customLogger;
        /// <summary>
        /// Captured once at construction, so a later change to the default action id takes effect
        /// only in a newly constructed instance.
        /// </summary>
        private DragDropSettings _dragDropSettings;

        public DailyOrderContainerToRouteDragDropActions(IRouteManipulationService routeManipulationService, CorePersistableSettings coreSettings, IUnityContainer container, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;
            _customLogger = customLogger;
            // The logger is named after the runtime type, so a subclass would log under its own
            // name.
            _customLogger.SetLoggerName(GetType());
            _dragDropSettings = coreSettings.DragDropSettings;
        }

        /// <summary>
        /// Keeps only the extracted items that are ServiceableStop and returns them typed as Stop;
        /// other order containers in the drop are left out of this list.
        /// </summary>
        protected override List<Stop> GetSourceStops(object commandParameter)
        {
            return GetSourceDailyOrderContainers(commandParameter)
                .Where(s => s is ServiceableStop)
                .Select(s => s as ServiceableStop)
                .Cast<Stop>()
                .ToList();
        }

        /// <summary>
        /// Unwraps each dropped DailyOrderContainer to its Item, cast to IOrderContainer. Returns
        /// null, not an empty list, when the parameter is not a DropCommandParameter&lt;Route&gt;,
        /// so callers must check for null.
        /// </summary>
        private List<IOrderContainer> GetSourceDailyOrderContainers(object commandParameter)
        {
            List<DailyOrderContainer> sourceOrders = new List<DailyOrderContainer>();
            if (commandParameter is DropCommandParameter<Route>)
            {
                // Cast<DailyOrderContainer> throws InvalidCastException when enumerated if any
                // source entity is another type; GetDragDropActions checks the source type before
                // building this parameter.
                sourceOrders = (commandParameter as DropCommandParameter<Route>).SourceEntities.Cast<DailyOrderContainer>().ToList();
            }
            else
            {
                return null;
            }

            return sourceOrders.Select(oc => (IOrderContainer)oc.Item).ToList();
        }

        /// <summary>
        /// A null or empty list is rejected. Otherwise every route must pass one of two rules. Rule
        /// one is unplanned and Active. Rule two is planned, not CouldNotUpdate or Completed, and
        /// not generated from device data. For example, dropping onto one active unplanned route
        /// and one completed planned route returns false, because All needs both to pass.
        /// </summary>
        private bool ValidTargetRoutes(List<Route> targetRoutes)
        {
            if (targetRoutes != null && targetRoutes.Count > 0)
            {
                return targetRoutes.All(r => (r.Phase == RoutePhase.Unplanned && r.Status == RouteStatus.Active) ||
                                             (r.Phase == RoutePhase.Planned && r.State != RouteState.CouldNotUpdate &&
                                              r.State != RouteState.Completed && !r.WasGeneratedByDeviceData));
            }

            return false;
        }

        /// <summary>
        /// Builds two submenus sharing the same command parameter and the same can-execute check.
        /// Insert offers cost, time window and pass. Force Insert adds first and last to those
        /// three. The string ids are what FindMenuItem matches against the configured default
        /// action.
        /// </summary>
        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            List<IContextMenuItem> allMenuItems = new List<IContextMenuItem>();
            List<IContextMenuItem> insertMenuItems = new List<IContextMenuItem>
            {
                new ContextMenuItem("InsertByCost",
                    ProjectResources.ByCostCaption,
                    ProjectResources.InsertByCostTooltip,
                    InsertByCostExecute,
                    DailyOrderContainerCommandCanExecute,
                    commandParameter,
                    _customLogger,
                    purchaseFeature:
                    PurchasableFeaturesEx.PlacementRules | PurchasableFeaturesEx.WorkRules),
                new ContextMenuItem("InsertByTimeWindow",
                    ProjectResources.ByTimeWindowCaption,
                    ProjectResources.InsertByTimeWindowTooltip,
                    InsertByTimeWindowExecute,
                    DailyOrderContainerCommandCanExecute,
                    commandParameter,
                    _customLogger,
                    purchaseFeature:
                    PurchasableFeaturesEx.PlacementRules | PurchasableFeaturesEx.WorkRules),
                new ContextMenuItem("InsertUsingPass",
                    ProjectResources.UsingPassCaption,
                    ProjectResources.InsertUsingPassTooltip,
                    InsertUsingPassExecute,
                    DailyOrderContainerCommandCanExecute,
                    commandParameter,
                    _customLogger)
            };

            allMenuItems.Add(new ContextMenuItem("InsertSubMenu", ProjectResources.InsertCaption, insertMenuItems));

            List<IContextMenuItem> forceInsertMenuItems = new List<IContextMenuItem>()
            {
                new ContextMenuItem("ForceInsertFirst",
                    ProjectResources.FirstCaption,
                    ProjectResources.ForceInsertFirstTooltip,
                    AddFirstExecute,
                    DailyOrderContainerCommandCanExecute,
                    commandParameter,
                    _customLogger),
                new ContextMenuItem("ForceInsertLast",
                    ProjectResources.LastCaption,
                    ProjectResources.ForceInsertLastTooltip,
                    AddLastExecute,
                    DailyOrderContainerCommandCanExecute,
                    commandParameter,
                    _customLogger),
                new ContextMenuItem("ForceInsertByCost",
                    ProjectResources.ByCostCaption,
                    ProjectResources.ForceInsertByCostTooltip,
                    ForceInsertByCostExecute,
                    DailyOrderContainerCommandCanExecute,
                    commandParameter,
                    _customLogger,
                    purchaseFeature:
                    PurchasableFeaturesEx.PlacementRules | PurchasableFeaturesEx.WorkRules),
                new ContextMenuItem("ForceInsertByTimeWindow",
                    ProjectResources.ByTimeWindowCaption,
                    ProjectResources.ForceInsertByTimeWindowTooltip,
                    ForceInsertByTimeWindowExecute,
                    DailyOrderContainerCommandCanExecute,
                    commandParameter,
                    _customLogger,
                    purchaseFeature:
                    PurchasableFeaturesEx.PlacementRules | PurchasableFeaturesEx.WorkRules),
                new ContextMenuItem("ForceInsertUsingPass",
                    ProjectResources.UsingPassCaption,
                    ProjectResources.ForceInsertUsingPassTooltip,
                    ForceInsertUsingPassExecute,
                    DailyOrderContainerCommandCanExecute,
                    commandParameter,
                    _customLogger),
            };

            allMenuItems.Add(new ContextMenuItem("ForceInsertSubMenu", ProjectResources.ForceInsertCaption,
                forceInsertMenuItems));


            // Index 0 is the Insert submenu, so the whole drop menu begins a new group.
            allMenuItems[0].StartsNewGroup = true;

            return allMenuItems;
        }

        /// <summary>
        /// Checks run in this order: parameter type, then CanModifyRoute on every target, then
        /// non-empty sources and targets, then stop validation, and finally ValidTargetRoutes.
        /// </summary>
        private bool DailyOrderContainerCommandCanExecute(object commandParameter)
        {

            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null)
                return false;

            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            List<Route> targetRoutes = dropCommandParameter.TargetEntities;
            if (!targetRoutes.All(r => r.CanModifyRoute()))
            {
                return false;
            }

            bool hasSources = sourceOrderContainers != null && sourceOrderContainers.Any();
            bool hasTargets = targetRoutes != null && targetRoutes.Any();

            if (!hasSources || !hasTargets)
                return false;

            // Only extracted items that are Stop instances are validated. If none are Stops,
            // ValidSourceStops is skipped and the result rests on the target routes alone.
            List<Stop> sourceStops = sourceOrderContainers.OfType<Stop>().ToList();
            if (sourceStops.Any())
            {
                if (!ValidSourceStops(sourceStops))
                {
                    return false;
                }
            }
            return ValidTargetRoutes(targetRoutes);

        }

        /// <summary>
        /// Calls MoveOrderContainersToStartOfRoute, with no automatic placement goal.
        /// </summary>
        private void AddFirstExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null) return;
            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            // Only the first target is used even when several routes were dropped on; can-execute
            // validated all of them, but the move goes to this one.
            Route targetRoute = dropCommandParameter.TargetEntities[0];

            _routeManipulationService.MoveOrderContainersToStartOfRoute(sourceOrderContainers, targetRoute);
        }

        /// <summary>
        /// Same as AddFirstExecute but calls MoveOrderContainersToEndOfRoute.
        /// </summary>
        private void AddLastExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null) return;
            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToEndOfRoute(sourceOrderContainers, targetRoute);
        }


        /// <summary>
        /// Places the containers with the Cost goal and the flag false. The ForceInsert variant
        /// below differs only by passing true.
        /// </summary>
        private void InsertByCostExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null) return;
            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToRoute(sourceOrderContainers, targetRoute,
                AutomaticPlacementGoal.Cost, false);
        }

        /// <summary>
        /// Force counterpart of InsertByCostExecute: identical call except the last argument is
        /// true.
        /// </summary>
        private void ForceInsertByCostExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null) return;
            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];
            _routeManipulationService.MoveOrderContainersToRoute(sourceOrderContainers, targetRoute,
                AutomaticPlacementGoal.Cost, true);
        }

        /// <summary>
        /// Same pattern as InsertByCostExecute, using the TimeWindow goal with the flag false.
        /// </summary>
        private void InsertByTimeWindowExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null) return;
            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];

            _routeManipulationService.MoveOrderContainersToRoute(sourceOrderContainers, targetRoute,
                AutomaticPlacementGoal.TimeWindow, false);
        }

        /// <summary>
        /// TimeWindow goal with the flag true, matching the ForceInsertByTimeWindow menu item.
        /// </summary>
        private void ForceInsertByTimeWindowExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null) return;
            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];

            _routeManipulationService.MoveOrderContainersToRoute(sourceOrderContainers, targetRoute,
                AutomaticPlacementGoal.TimeWindow, true);
        }

        /// <summary>
        /// Pass goal with the flag false; its menu item has no purchasable feature requirement,
        /// unlike the cost and time-window items.
        /// </summary>
        private void InsertUsingPassExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null) return;
            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];

            _routeManipulationService.MoveOrderContainersToRoute(sourceOrderContainers, targetRoute,
                AutomaticPlacementGoal.Pass, false);
        }

        /// <summary>
        /// Pass goal with the flag true, the force counterpart of InsertUsingPassExecute.
        /// </summary>
        private void ForceInsertUsingPassExecute(object commandParameter)
        {
            DropCommandParameter<Route> dropCommandParameter = commandParameter as DropCommandParameter<Route>;
            if (dropCommandParameter == null) return;
            List<IOrderContainer> sourceOrderContainers = GetSourceDailyOrderContainers(dropCommandParameter);
            Route targetRoute = dropCommandParameter.TargetEntities[0];

            _routeManipulationService.MoveOrderContainersToRoute(sourceOrderContainers, targetRoute,
                AutomaticPlacementGoal.Pass, true);
        }

        /// <summary>
        /// Entry point for the drop. The position is stored in the parameter and defaults to Last,
        /// but the execute handlers never read it. Start or end placement comes only from the
        /// chosen menu item.
        /// </summary>
        public DragDropActions GetDragDropActions(List<Route> targetEntities, System.Collections.IList sourceEntities,
            DropPosition position = DropPosition.Last)
        {
            // This is a runtime type test on the list object itself. A List<DailyOrderContainer>
            // passes, but a non-generic list holding the same objects returns null, so no actions
            // are offered.
            if (!(sourceEntities is IEnumerable<DailyOrderContainer>))
            {
                return null;
            }

            DropCommandParameter<Route> commandParameter = new DropCommandParameter<Route>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };


            List<IContextMenuItem> contextMenuItems = CreateContextMenuItems(commandParameter);


            // PlacementAllowed is false, so the drop is handled only through the menu. The default
            // item is looked up by the configured id among the menu ids built above.
            DragDropActions actions = new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem =
                    contextMenuItems.FindMenuItem(_dragDropSettings.StopOrderToRouteDefaultActionId)
            };

            return actions;
        }

        /// <summary>
        /// Places this handler's menu entries after the order-related entries in the combined drop
        /// menu.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.AfterOrder;
    }
}
