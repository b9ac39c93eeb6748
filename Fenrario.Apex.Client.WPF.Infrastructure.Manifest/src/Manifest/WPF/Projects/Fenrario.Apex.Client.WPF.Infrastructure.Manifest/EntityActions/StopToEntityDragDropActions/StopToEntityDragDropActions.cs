/*
 * Builds the context menu shown when stops are dragged onto target entities, and turns each menu
 * choice into a call to an abstract MoveStopsToEntity overload that a subclass implements.
 * GetDragDropActions wraps the targets, the dragged items and the drop position in one
 * DropCommandParameter, which every leaf menu item carries as its command parameter and which
 * StopCommandCanExecute checks. A single nested view model, created once per instance and reused
 * across drags, holds the recurring-order placement choice that the checkable items reflect and
 * that each execute handler reads when it runs. Persisted drag-drop settings decide which
 * placement option is preselected and which menu item becomes the default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{

    /// <summary>
    /// Provides drag and drop actions for stops onto a route.
    /// </summary>

    public abstract class StopToEntityDragDropActions<T> : StopToEntityDragDropActionsBase, IEntityDragDropActions<T> where T : DomainEntity
    {
        /// <summary>
        /// Provides the high level API to manipulation territories.
        /// </summary>

        protected ITerritoryManipulationService _territoryManipulationService;
        /// <summary>
        /// Read on every call to GetDragDropActions to preselect a placement option and pick the
        /// default menu item.
        /// </summary>
        protected DragDropSettings _dragDropSettings;
        protected ICustomLogger _customLogger;
        /// <summary>
        /// Lives as long as this actions object, so a placement choice made during one drag is
        /// still in effect for the next one.
        /// </summary>
        private StopContextMenuItemsViewModel _viewModel;
        protected StopToEntityDragDropActions(ITerritoryManipulationService territoryManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger)
        {
            _territoryManipulationService = territoryManipulationService;
            _customLogger = customLogger;
            // GetType() returns the concrete subclass type, so log entries are named after the
            // subclass rather than this base.
            _customLogger.SetLoggerName(GetType());
            _dragDropSettings = coreSettings.DragDropSettings;
            // The setter writes only when the stored value differs, so this initializer makes
            // AssignToBestPosition the starting placement.
            _viewModel = new StopContextMenuItemsViewModel()
            {
                AssignBest = true,
            };
        }

        /// <summary>
        /// Builds the menu tree: three checkable placement options, an Insert submenu, a Force
        /// Insert submenu and an Unrouted item. Every leaf item receives the same commandParameter
        /// object.
        /// </summary>
        private List<IContextMenuItem> CreateContextMenuItems(Object commandParameter)
        {
            List<IContextMenuItem> menuItems = new List<IContextMenuItem>();
            // These identifiers match the Boolean property names of StopContextMenuItemsViewModel.
            // The command they run, AssignBestDays, has an empty body.
            menuItems.Add(new ContextMenuItem("AssignBest", ProjectResources.AssignBestDaysCaption, ProjectResources.AssignBestDaysToolTip, AssignBestDays, StopCommandCanExecute, commandParameter, _customLogger) { IsCheckable = true });
            menuItems.Add(new ContextMenuItem("Maintain", ProjectResources.MaintainCurrentAssignmentCaption, ProjectResources.MaintainCurrentAssignmentToolTip, AssignBestDays, StopCommandCanExecute, commandParameter, _customLogger) { IsCheckable = true });
            menuItems.Add(new ContextMenuItem("MaintainCurrentAssignIfUnrouted", ProjectResources.MaintainCurrentAndAssignUnroutedToBestCaption, ProjectResources.MaintainCurrentAndAssignUnroutedToBestToolTip, AssignBestDays, StopCommandCanExecute, commandParameter, _customLogger) { IsCheckable = true });

            List<IContextMenuItem> menuItems2 = new List<IContextMenuItem>();

            // By cost and by time window are tied to a purchasable feature; the pass option passes
            // null for it.
            menuItems2.Add(new ContextMenuItem("InsertByCost", ProjectResources.ByCostCaption, ProjectResources.InsertByCostTooltip, InsertByCostExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: PurchasableFeaturesEx.OptimalOnTerritoryStopPlacement));
            menuItems2.Add(new ContextMenuItem("InsertByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.InsertByTimeWindowTooltip, InsertByTimeWindowExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: PurchasableFeaturesEx.OptimalOnTerritoryStopPlacement));
            menuItems2.Add(new ContextMenuItem("InsertUsingPass", ProjectResources.UsingPassCaption, ProjectResources.InsertUsingPassTooltip, InsertUsingPassExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: null));

            menuItems.Add(new ContextMenuItem("InsertSubMenu", ProjectResources.InsertCaption, menuItems2, purchaseFeature: null));

            //force insert
            List<IContextMenuItem> menuItems3 = new List<IContextMenuItem>();
            // Force Insert items mirror the Insert items but pass ignoreAllContraints as true.
            // First and Last add the position-based choices that Insert lacks.
            menuItems3.Add(new ContextMenuItem("ForceInsertFirst", ProjectResources.FirstCaption, ProjectResources.ForceInsertFirstTooltip, AddFirstExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: null));
            menuItems3.Add(new ContextMenuItem("ForceInsertLast", ProjectResources.LastCaption, ProjectResources.ForceInsertLastTooltip, AddLastExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: null));
            menuItems3.Add(new ContextMenuItem("ForceInsertByCost", ProjectResources.ByCostCaption, ProjectResources.ForceInsertByCostTooltip, ForceInsertByCostExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: PurchasableFeaturesEx.OptimalOnTerritoryStopPlacement));
            menuItems3.Add(new ContextMenuItem("ForceInsertByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.ForceInsertByTimeWindowTooltip, ForceInsertByTimeWindowExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: PurchasableFeaturesEx.OptimalOnTerritoryStopPlacement));
            menuItems3.Add(new ContextMenuItem("ForceInsertUsingPass", ProjectResources.UsingPassCaption, ProjectResources.ForceInsertUsingPassTooltip, ForceInsertUsingPassExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: null));

            menuItems.Add(new ContextMenuItem("ForceInsertSubMenu", ProjectResources.ForceInsertCaption, menuItems3, purchaseFeature: null));
            // Uses Territory's identifier so GetDragDropActions can find this item when the
            // settings name it as the default.
            menuItems.Add(new ContextMenuItem(Territory.AddUnroutedMenuItemIdentifier, ProjectResources.UnroutedCaption, ProjectResources.UnroutedToolTip, AddUnroutedExecute, StopCommandCanExecute, commandParameter, _customLogger, purchaseFeature: null) { StartsNewGroup = true });
            // Set after the list is built so the first placement option also opens a group,
            // separate from anything earlier in the menu.
            menuItems[0].StartsNewGroup = true;

            return menuItems;
        }

        /// <summary>
        /// Enables a leaf item only when every dragged stop's route allows changes, both lists are
        /// non-empty and free of null entries, and the base class accepts the stops.
        /// </summary>
        private Boolean StopCommandCanExecute(object commandParameter)
        {
            // An `as` cast yields null for any other parameter type, which disables the item.
            DropCommandParameter<T> dropParameter = commandParameter as DropCommandParameter<T>;
            if (dropParameter == null) return false;

            // GetDragDropActions builds a parameter only when SourceEntities is an
            // IEnumerable<Stop>, so this cast matches for parameters built there.
            List<Stop> sourceStops = new List<Stop>(dropParameter.SourceEntities as IEnumerable<Stop>);
            List<T> targetEntities = dropParameter.TargetEntities;

            //all source routes must be able to be modified
            if (!sourceStops.All(s => s.Route.CanModifyRoute())) return false;

            // Example: a drop onto an empty target list makes targetEntitiesAreValid false, so the
            // item is disabled even if the stops are valid.
            Boolean sourceEntitiesAreValid = (sourceStops != null && sourceStops.Count > 0 && !sourceStops.Contains(null));
            Boolean targetEntitiesAreValid = (targetEntities != null && targetEntities.Count > 0 && !targetEntities.Contains(null));

            // ValidSourceStops comes from the base class and runs only after both list checks
            // pass, because && stops at the first false.
            return sourceEntitiesAreValid && targetEntitiesAreValid && ValidSourceStops(sourceStops);
        }

        /// <summary>
        /// First and Last call the position overload, pass the placement currently held by the view
        /// model, and ignore all constraints.
        /// </summary>
        private void AddFirstExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, _viewModel.MoveRecurringPlacementMethodType, OnTerritoryPlacement.Position.First, ignoreAllContraints: true); 
        }

        private void AddLastExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, _viewModel.MoveRecurringPlacementMethodType, OnTerritoryPlacement.Position.Last, ignoreAllContraints: true);
        }

        private void AddUnroutedExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, null, null, ignoreAllContraints: false); // null, null for both options is the only available option for UNROUTED
        }
       
        /// <summary>
        /// Command bound to the three checkable placement items; running it does nothing here.
        /// </summary>
        private void AssignBestDays(object param)
        {
        }

        /// <summary>
        /// Each Insert handler has a Force twin that differs only in ignoreAllContraints. The
        /// placement is read from _viewModel when the command runs, so it reflects the latest check
        /// state.
        /// </summary>
        private void InsertByCostExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.Cost, ignoreAllContraints: false);
        }
        private void ForceInsertByCostExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.Cost, ignoreAllContraints: true);
        }

        private void InsertByTimeWindowExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.TimeWindow, ignoreAllContraints: false);
        }
        private void ForceInsertByTimeWindowExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.TimeWindow, ignoreAllContraints: true);
        }

        private void InsertUsingPassExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.Pass, ignoreAllContraints: false);
        }
        private void ForceInsertUsingPassExecute(object commandParameter)
        {
            MoveStopsToEntity(commandParameter as DropCommandParameter<T>, _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.Pass, ignoreAllContraints: true);
        }
        /// <summary>
        /// Subclasses perform the move. Goal-based overload: placement and goal may both be null,
        /// as the Unrouted item passes.
        /// </summary>
        protected abstract void MoveStopsToEntity(DropCommandParameter<T> dropParameter, MoveRecurringOrderOptions.PlacementMethodType? placement, AutomaticPlacement.AutomaticPlacementGoal? goal, Boolean ignoreAllContraints = false);

        /// <summary>
        /// Position-based overload used by the Force Insert First and Last items.
        /// </summary>
        protected abstract void MoveStopsToEntity(DropCommandParameter<T> dropParameter, MoveRecurringOrderOptions.PlacementMethodType? placement, OnTerritoryPlacement.Position position, Boolean ignoreAllContraints = false);

        /// <summary>
        /// Gets the drag and drop information. This method is called when a selected item drag is started.
        /// </summary>
        /// <param name="targetEntities">The targetEntities requested for the drag and drop operation.</param>
        /// <param name="sourceEntities">The sourceEntities requested for the drag and drop operation.</param>
        /// <param name="position">The position where stops are to insert before or after (in user terms).</param>
        /// <returns>The drag and drop information.</returns>
        public DragDropActions GetDragDropActions(List<T> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Before)
        {
            // Returning null offers no actions. A List<Stop> or Stop[] passes this test, but a
            // non-generic list holding stops does not.
            if (!(sourceEntities is IEnumerable<Stop>))
            {
                return null;
            }

            // Built once per drag and captured by every leaf item, so the can-execute checks and
            // the executes all see the same targets, sources and position.
            DropCommandParameter<T> dropParameter = new DropCommandParameter<T>()
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };

            var menuItems = CreateContextMenuItems(dropParameter);
            
            IContextMenuItem defaultItem;
            // When the setting names the Unrouted item, it becomes the default and the placement
            // option in the view model is left unchanged.
            if (_dragDropSettings.RecurringOrderPlacementDefaultId == Territory.AddUnroutedMenuItemIdentifier)
            {
                defaultItem = menuItems.FindMenuItem(Territory.AddUnroutedMenuItemIdentifier);
            }
            else
            {
                // The setting value is looked up as a property name on the view model. Example:
                // "Maintain" switches the placement to MaintainCurrentAssignment. A name that
                // matches no property leaves the placement as it was.
                PropertyInfo placementTypePropertyInfo = _viewModel.GetType().GetProperty(_dragDropSettings.RecurringOrderPlacementDefaultId);
                if (placementTypePropertyInfo != null)
                {
                    placementTypePropertyInfo.SetValue(_viewModel, true, null);
                }
                // The default insert item is looked up with a second setting, separate from the
                // placement setting above.
                defaultItem = menuItems.FindMenuItem(_dragDropSettings.StopRecurringOrderDefaultRouteInsertActionId);
            }

            // The same _viewModel instance is handed to the menu, so its check states and the
            // execute handlers share one placement value.
            DragDropActions actions = new DragDropActions()
            {
                PlacementAllowed = false,
                ContextMenuItems = menuItems,
                DefaultMenuItem = defaultItem,
                ContextMenuItemsViewModel = _viewModel
            };

            return actions;
        }

        /// <summary>
        /// Gets the order in which the various commands should be added to the context menu.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            // Always AfterTransfer, so these items come after the transfer commands in the context
            // menu.
            get { return ContextMenuOrderIndex.AfterTransfer; }
        }

        /// <summary>
        /// Exposes one enum field as three Boolean properties; exactly one of them reads true at
        /// any time.
        /// </summary>
        private class StopContextMenuItemsViewModel : BaseViewModel, IContextMenuItemsViewModel
        {
            private MoveRecurringOrderOptions.PlacementMethodType _moveRecurringPlacementMethodType;

            public Boolean AssignBest
            {
                get { return this._moveRecurringPlacementMethodType == MoveRecurringOrderOptions.PlacementMethodType.AssignToBestPosition; }
                // The assigned value is ignored: assigning false also selects this placement.
                // Notifications are raised only when the stored value actually changes.
                set
                {
                    if (this._moveRecurringPlacementMethodType != MoveRecurringOrderOptions.PlacementMethodType.AssignToBestPosition)
                    {
                        this._moveRecurringPlacementMethodType = MoveRecurringOrderOptions.PlacementMethodType.AssignToBestPosition;
                        OnPlacementTypePropertyChanged();
                    }
                }
            }

            public Boolean Maintain
            {
                get { return this._moveRecurringPlacementMethodType == MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAssignment; }
                set
                {
                    if (this._moveRecurringPlacementMethodType != MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAssignment)
                    {
                        this._moveRecurringPlacementMethodType = MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAssignment;
                        OnPlacementTypePropertyChanged();
                    }
                }
            }

            public Boolean MaintainCurrentAssignIfUnrouted
            {
                get { return this._moveRecurringPlacementMethodType == MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAndAssignUnroutedToBest; }
                set
                {
                    if (this._moveRecurringPlacementMethodType != MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAndAssignUnroutedToBest)
                    {
                        this._moveRecurringPlacementMethodType = MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAndAssignUnroutedToBest;
                        OnPlacementTypePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Assigning through this property raises no change notifications, so bindings on the
            /// three flags are not updated.
            /// </summary>
            public MoveRecurringOrderOptions.PlacementMethodType MoveRecurringPlacementMethodType
            {
                get { return this._moveRecurringPlacementMethodType; }
                set { this._moveRecurringPlacementMethodType = value; }
            }

            /// <summary>
            /// All three names are raised because one change flips two flags. Example: moving from
            /// AssignBest to Maintain turns AssignBest false and Maintain true.
            /// </summary>
            private void OnPlacementTypePropertyChanged()
            {
                OnPropertyChanged("Maintain");
                OnPropertyChanged("AssignBest");
                OnPropertyChanged("MaintainCurrentAssignIfUnrouted");
            }
        }
    }
}
