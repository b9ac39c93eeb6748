/*
 * Offers Insert and Force Insert submenus when recurring orders are dropped onto a route, and
 * hands the chosen placement to the territory manipulation service through
 * ThreadHelper.RunInBackground. GetDragDropActions wraps the drop in a
 * DropCommandParameter<Route>, which every menu item passes to the shared can-execute check and to
 * its own execute method. Each execute method is a one-line call to one of two
 * MoveRecurringOrdersToEntity overloads. One overload takes an automatic placement goal (cost,
 * time window or pass) and asks for the best position, and the other takes a fixed First or Last
 * position. Every Force item passes true for ignoreAllContraints, and the default item is chosen
 * from the drag and drop settings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using static Fenrario.Apex.Client.Common.Core.Models.OnRoutePlacement;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Base class for drag and drop actions for dropping a recurring order onto a route.
    /// </summary>
    public class RecurringOrderToRouteDragDropActions : IEntityDragDropActions<Route>
    {
        /// <summary>
        /// Territory manipulation service.
        /// </summary>
        protected ITerritoryManipulationService _territoryManipulationService;

        /// <summary>
        /// Drag and drop settings.
        /// </summary>
        protected DragDropSettings _dragDropSettings;

        /// <summary>
        /// Logger.
        /// </summary>
        protected ICustomLogger _customLogger;

        /// <summary>
        /// Initializes a new instance of the <see cref="RecurringOrderToRouteDragDropActions"/> class.
        /// </summary>
        /// <param name="territoryManipulationService">Territory manipulation service.</param>
        /// <param name="coreSettings">Application settings.</param>
        /// <param name="customLogger">Logger class.</param>
        public RecurringOrderToRouteDragDropActions(ITerritoryManipulationService territoryManipulationService,
            CorePersistableSettings coreSettings, ICustomLogger customLogger)
        {
            _territoryManipulationService = territoryManipulationService;
            _customLogger = customLogger;
            // Only the DragDropSettings part of the core settings is kept. GetDragDropActions
            // reads the default insert action id from it each time it builds a menu.
            _dragDropSettings = coreSettings.DragDropSettings;
        }

        /// <summary>
        /// Moves recurring orders to target entity.
        /// </summary>
        /// <param name="dropParameter">Drop command parameter.</param>
        /// <param name="goal">Automatic placement mode.</param>
        /// <param name="ignoreAllContraints">Determines if constraints will be honored.</param>
        protected void MoveRecurringOrdersToEntity(DropCommandParameter<Route> dropParameter, AutomaticPlacementGoal goal, bool ignoreAllContraints = false)
        {
            if (dropParameter == null)
                return;

            // Copies the dropped items into a new list, so the background work holds its own list.
            // If SourceEntities is not an IEnumerable<RecurringOrder>, the as cast yields null and
            // the List constructor throws.
            var recurringOrders = new List<RecurringOrder>(dropParameter.SourceEntities as IEnumerable<RecurringOrder>);
            var targets = dropParameter.TargetEntities;
            // Only the first target route receives the orders. Dropping onto routes A, B and C
            // sends everything to A, even though the can-execute check required all three to be
            // modifiable.
            var target = targets[0];

            // Passes the goal and the ignoreAllContraints flag straight to
            // MoveRecurringOrdersToBestPositionRoute inside the lambda given to
            // ThreadHelper.RunInBackground.
            ThreadHelper.RunInBackground(() => _territoryManipulationService.MoveRecurringOrdersToBestPositionRoute(recurringOrders, target, goal, ignoreAllContraints), true);
        }

        /// <summary>
        /// Moves recurring orders to target entity.
        /// </summary>
        /// <param name="dropParameter">Drop command parameter.</param>
        /// <param name="position">Route placement position.</param>
        /// <param name="ignoreAllContraints">Determines if constraints will be honored.</param>
        protected void MoveRecurringOrdersToEntity(DropCommandParameter<Route> dropParameter, Position position, bool ignoreAllContraints = false)
        {
            if (dropParameter == null)
                return;

            // Uses the same copy step and first-target rule as the goal overload.
            var recurringOrders = new List<RecurringOrder>(dropParameter.SourceEntities as IEnumerable<RecurringOrder>);
            var targets = dropParameter.TargetEntities;
            var target = targets[0];

            // Hands MoveRecurringOrdersToRoute the copied orders, the first target route and the
            // fixed position.
            ThreadHelper.RunInBackground(() => _territoryManipulationService.MoveRecurringOrdersToRoute(recurringOrders, target, position), true);
        }

        /// <summary>
        /// Builds two top-level submenus whose items all share one command parameter and one
        /// can-execute check. Items in the Insert group leave constraints honored, while every
        /// Force Insert item, including First and Last, passes true for ignoreAllContraints.
        /// </summary>
        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            var contextMenuItems = new List<IContextMenuItem>();

            var subItems = new List<IContextMenuItem>();
            // The by-cost and by-time-window items in both submenus carry the Routing and
            // TernarySearch purchasable feature flags. The pass, First and Last items carry none.
            subItems.Add(
                new ContextMenuItem("InsertByCost",
                ProjectResources.ByCostCaption,
                ProjectResources.InsertByCostTooltip,
                InsertByCostExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true,
                PurchasableFeaturesEx.Routing | PurchasableFeaturesEx.TernarySearch));

            subItems.Add(
                new ContextMenuItem("InsertByTimeWindow",
                ProjectResources.ByTimeWindowCaption,
                ProjectResources.InsertByTimeWindowTooltip,
                InsertByTimeWindowExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.Routing | PurchasableFeaturesEx.TernarySearch));

            subItems.Add(
                new ContextMenuItem("InsertUsingPass",
                ProjectResources.UsingPassCaption,
                ProjectResources.InsertUsingPassTooltip,
                InsertUsingPassExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true));

            contextMenuItems.Add(new ContextMenuItem("InsertSubMenu",
                ProjectResources.InsertCaption, subItems));

            var forceSubItems = new List<IContextMenuItem>();

            forceSubItems.Add(
                new ContextMenuItem("ForceInsertFirst",
                ProjectResources.FirstCaption,
                ProjectResources.ForceInsertFirstTooltip,
                AddFirstExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true));

            forceSubItems.Add(
                new ContextMenuItem("ForceInsertLast",
                ProjectResources.LastCaption,
                ProjectResources.ForceInsertLastTooltip,
                AddLastExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true));

            forceSubItems.Add(
                new ContextMenuItem("ForceInsertByCost",
                ProjectResources.ByCostCaption,
                ProjectResources.ForceInsertByCostTooltip,
                ForceInsertByCostExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true,
                PurchasableFeaturesEx.Routing | PurchasableFeaturesEx.TernarySearch));

            forceSubItems.Add(
                new ContextMenuItem("ForceInsertByTimeWindow",
                ProjectResources.ByTimeWindowCaption,
                ProjectResources.ForceInsertByTimeWindowTooltip,
                ForceInsertByTimeWindowExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.Routing | PurchasableFeaturesEx.TernarySearch));

            forceSubItems.Add(
                new ContextMenuItem("ForceInsertUsingPass",
                ProjectResources.UsingPassCaption,
                ProjectResources.ForceInsertUsingPassTooltip,
                ForceInsertUsingPassExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true));

            contextMenuItems.Add(new ContextMenuItem("ForceInsertSubMenu",
                ProjectResources.ForceInsertCaption, forceSubItems));

            // Only the first top-level entry, the Insert submenu, is marked as starting a new
            // group.
            contextMenuItems[0].StartsNewGroup = true;

            return contextMenuItems;
        }

        private bool RecurringOrderCommandCanExecute(object commandParameter)
        {
            // Uses as, so a parameter of another type yields false instead of throwing.
            var dropParameter = commandParameter as DropCommandParameter<Route>;

            if (dropParameter == null)
                return false;

            // If SourceEntities is not an IEnumerable<RecurringOrder>, the as cast gives null and
            // the List constructor throws here.
            var recurringOrders = new List<RecurringOrder>(dropParameter.SourceEntities as IEnumerable<RecurringOrder>);
            var targetRoutes = dropParameter.TargetEntities;

            // All returns true on an empty list, so an empty target list gets past this line and
            // is rejected by haveTargets below.
            if (!targetRoutes.All(r => r.CanModifyRoute()))
                return false;

            // Sources and targets must each be non-empty and free of null entries. A single null
            // route in a multi-route drop disables every insert command, because they all share
            // this check.
            var haveSources = recurringOrders != null && recurringOrders.Count > 0 && !recurringOrders.Contains(null);
            var haveTargets = targetRoutes != null && targetRoutes.Count > 0 && !targetRoutes.Contains(null);

            return haveSources & haveTargets;
        }

        private void AddFirstExecute(object commandParameter)
        {
            // First and Last are reached only through the Force Insert submenu, and they use the
            // position overload instead of a placement goal.
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<Route>, Position.First, true);
        }

        private void AddLastExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<Route>, Position.Last, true);
        }

        private void InsertByCostExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<Route>, AutomaticPlacementGoal.Cost, false);
        }

        private void ForceInsertByCostExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<Route>, AutomaticPlacementGoal.Cost, true);
        }

        private void InsertByTimeWindowExecute(object commandParameter)
        {
            // There is no third argument here, so ignoreAllContraints takes its default of false.
            // This matches InsertByCost, which passes false explicitly.
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<Route>, AutomaticPlacementGoal.TimeWindow);
        }

        private void ForceInsertByTimeWindowExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<Route>, AutomaticPlacementGoal.TimeWindow, true);
        }

        private void InsertUsingPassExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<Route>, AutomaticPlacementGoal.Pass);
        }

        private void ForceInsertUsingPassExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<Route>, AutomaticPlacementGoal.Pass, true);
        }

        /// <summary>
        /// Gets <see cref="DragDropActions"/>.
        /// </summary>
        /// <param name="targetEntities">Target entities.</param>
        /// <param name="sourceEntities">Source entities.</param>
        /// <param name="position">Drop position.</param>
        /// <returns>Drag and drop actions.</returns>
        public DragDropActions GetDragDropActions(List<Route> targetEntities, IList sourceEntities,
            DropPosition position = DropPosition.OnTarget)
        {
            // Returns null, offering no menu, unless the dropped list is typed as a sequence of
            // RecurringOrder.
            if (!(sourceEntities is IEnumerable<RecurringOrder>))
                return null;

            var dropParameter = new DropCommandParameter<Route>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position,
            };

            var contextMenuItems = CreateContextMenuItems(dropParameter);
            // The default is whichever built item FindMenuItem matches against the
            // StopRecurringOrderDefaultRouteInsertActionId setting. Changing that setting changes
            // which item becomes DefaultMenuItem without changing the menu itself.
            var defaultMenuItem = contextMenuItems.FindMenuItem(_dragDropSettings.StopRecurringOrderDefaultRouteInsertActionId);

            return new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = defaultMenuItem,
            };
        }

        /// <summary>
        /// Context menu order index.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            get
            {
                // Uses the same order index, ContextMenuOrderIndex.Order, as the daily order
                // container actions.
                return ContextMenuOrderIndex.Order;
            }
        }
    }
}
