using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Action responsible for providing context menu items and drag and drop behavior when
    /// the source entity(s) are of type RecurringOrder and are dropped onto the target entity type.
    /// </summary>
    /// <typeparam name="T">The specific target entity type on which the actions will be available.</typeparam>
    /// <seealso cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IEntityDragDropActions{T}" />
    public abstract class RecurringOrderToEntityDragDropActions<T> : IEntityDragDropActions<T>
         where T : DomainEntity
    {
        #region Instance Member Variables

        /// <summary>
        /// These fields are protected so that subclasses implementing MoveRecurringOrdersToEntity
        /// can use the same service, settings and logger.
        /// </summary>
        protected ITerritoryManipulationService _territoryManipulationService;
        protected DragDropSettings _dragDropSettings;
        protected ICustomLogger _customLogger;

        /// <summary>
        /// One view model instance is shared by every GetDragDropActions call. The placement method
        /// chosen on one drop therefore carries over to later drops, and each execute handler reads
        /// it only when the command runs.
        /// </summary>
        private RecurringOrderContextMenuItemsViewModel _viewModel;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecurringOrderToEntityDragDropActions{T}"/> class.
        /// </summary>
        /// <param name="territoryManipulationService">The territory manipulation service.</param>
        /// <param name="coreSettings">The core persistable settings object instance.</param>
        /// <param name="customLogger">The custom logger instance.</param>
        protected RecurringOrderToEntityDragDropActions(ITerritoryManipulationService territoryManipulationService,
            CorePersistableSettings coreSettings, ICustomLogger customLogger)
        {
            _territoryManipulationService = territoryManipulationService;
            _customLogger = customLogger;
            // GetType returns the concrete subclass, so log entries carry the derived action's
            // name instead of this base class.
            _customLogger.SetLoggerName(GetType());
            _dragDropSettings = coreSettings.DragDropSettings;
            // The backing field starts at the enum's default value, so this makes assign-best the
            // initial placement method. A change notification is raised only if the default was a
            // different method.
            _viewModel = new RecurringOrderContextMenuItemsViewModel
            {
                AssignBest = true
            };
        }

        #endregion

        #region Internal Support Methods

        /// <summary>
        /// Creates the list of context menu items when move recurring orders onto the target type.
        /// </summary>
        /// <param name="commandParameter">The command parameter.</param>
        /// <returns>A list of context menu items to include for move recurring order actions
        /// onto the specific target.</returns>
        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            // Each force-insert handler passes ignoreAllContraints true. The matching items in the
            // insert submenu keep the default of false.
            var addOnTerritoryItemsSubMenuItems = new List<IContextMenuItem>();
            addOnTerritoryItemsSubMenuItems.Add(new ContextMenuItem("ForceInsertFirst",
                ProjectResources.FirstCaption, ProjectResources.ForceInsertFirstTooltip,
                AddFirstExecute, RecurringOrderCommandCanExecute, commandParameter, _customLogger, true, null));
            addOnTerritoryItemsSubMenuItems.Add(new ContextMenuItem("ForceInsertLast", ProjectResources.LastCaption,
                ProjectResources.ForceInsertLastTooltip, AddLastExecute, RecurringOrderCommandCanExecute,
                commandParameter, _customLogger, true, null));
            // The by-cost and by-time-window items pass the CanInsertStopLocationByCost and
            // CanInsertStopTimeByCost flags. The First, Last and Pass items pass null instead.
            addOnTerritoryItemsSubMenuItems.Add(new ContextMenuItem("ForceInsertByCost", ProjectResources.ByCostCaption,
                ProjectResources.ForceInsertByCostTooltip, ForceInsertByCostExecute, RecurringOrderCommandCanExecute,
                commandParameter, _customLogger, true,
                    PurchasableFeaturesEx.CanInsertStopLocationByCost | PurchasableFeaturesEx.CanInsertStopTimeByCost));
            addOnTerritoryItemsSubMenuItems.Add(new ContextMenuItem("ForceInsertByTimeWindow",
                ProjectResources.ByTimeWindowCaption, ProjectResources.ForceInsertByTimeWindowTooltip,
                ForceInsertByTimeWindowExecute, RecurringOrderCommandCanExecute, commandParameter, _customLogger,
                    true, PurchasableFeaturesEx.CanInsertStopLocationByCost | PurchasableFeaturesEx.CanInsertStopTimeByCost));
            addOnTerritoryItemsSubMenuItems.Add(new ContextMenuItem("ForceInsertUsingPass",
                ProjectResources.UsingPassCaption, ProjectResources.ForceInsertUsingPassTooltip,
                ForceInsertUsingPassExecute, RecurringOrderCommandCanExecute, commandParameter, _customLogger, true,
                    null));

            // The insert submenu mirrors the force-insert submenu without First and Last, so
            // positional placement is only offered with constraints ignored.
            var insertSubmenu = new List<IContextMenuItem>();
            insertSubmenu.Add(new ContextMenuItem("InsertByCost", ProjectResources.ByCostCaption,
                ProjectResources.InsertByCostTooltip, InsertByCostExecute, RecurringOrderCommandCanExecute,
                    commandParameter, _customLogger, true,
                    PurchasableFeaturesEx.CanInsertStopLocationByCost | PurchasableFeaturesEx.CanInsertStopTimeByCost));
            insertSubmenu.Add(new ContextMenuItem("InsertByTimeWindow",
                ProjectResources.ByTimeWindowCaption, ProjectResources.InsertByTimeWindowTooltip,
                InsertByTimeWindowExecute, RecurringOrderCommandCanExecute, commandParameter,
                _customLogger,true,
                    PurchasableFeaturesEx.CanInsertStopLocationByCost | PurchasableFeaturesEx.CanInsertStopTimeByCost));
            insertSubmenu.Add(new ContextMenuItem("InsertUsingPass",
                ProjectResources.UsingPassCaption, ProjectResources.InsertUsingPassTooltip, InsertUsingPassExecute,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true, null));

            var contextMenuItems = new List<IContextMenuItem>();
            // These three checkable items have the same ids as the view model's AssignBest,
            // Maintain and MaintainCurrentAssignIfUnrouted properties. That is the same name the
            // placement default setting uses through reflection.
            contextMenuItems.Add(new ContextMenuItem("AssignBest", ProjectResources.AssignBestDaysCaption,
                ProjectResources.AssignBestDaysToolTip, AssignBestDays, RecurringOrderCommandCanExecute,
                commandParameter, _customLogger, true, null) { IsCheckable = true });
            contextMenuItems.Add(new ContextMenuItem("Maintain", ProjectResources.MaintainCurrentAssignmentCaption,
                ProjectResources.MaintainCurrentAssignmentToolTip, AssignBestDays, RecurringOrderCommandCanExecute,
                commandParameter, _customLogger, true, null) { IsCheckable = true });
            contextMenuItems.Add(new ContextMenuItem("MaintainCurrentAssignIfUnrouted",
                ProjectResources.MaintainCurrentAndAssignUnroutedToBestCaption,
                ProjectResources.MaintainCurrentAndAssignUnroutedToBestToolTip, AssignBestDays,
                RecurringOrderCommandCanExecute, commandParameter, _customLogger, true, null) { IsCheckable = true });
            contextMenuItems.Add(new ContextMenuItem("InsertSubMenu", ProjectResources.InsertCaption, insertSubmenu));
            contextMenuItems.Add(new ContextMenuItem("ForceInsertSubMenu", ProjectResources.ForceInsertCaption,
                addOnTerritoryItemsSubMenuItems));
            // This item's id is Territory.AddUnroutedMenuItemIdentifier, which GetDragDropActions
            // compares against the placement default setting.
            contextMenuItems.Add(new ContextMenuItem(Territory.AddUnroutedMenuItemIdentifier, ProjectResources.UnroutedCaption,
                ProjectResources.UnroutedToolTip, AddUnroutedExecute, RecurringOrderCommandCanExecute,
                    commandParameter, _customLogger, true, null) { StartsNewGroup = true });
            // The first item is marked once the list is built, so the menu opens with a group
            // boundary as well as the one before the unrouted item.
            contextMenuItems[0].StartsNewGroup = true;

            return contextMenuItems;
        }

        /// <summary>
        /// Determines whether the [Action is executable] [the specified command parameter].
        /// </summary>
        /// <param name="commandParameter">The command parameter.</param>
        /// <returns>True when the action is executable, false when it is not.</returns>
        private bool RecurringOrderCommandCanExecute(object commandParameter)
        {
            var dragDropData = commandParameter as DropCommandParameter<T>;
            if (dragDropData == null)
                return false;

            // The cast depends on GetDragDropActions having already rejected sources that are not
            // IEnumerable<RecurringOrder>. The list is a copy, so the checks below do not
            // enumerate the caller's list more than once.
            var sourceEntities = new List<RecurringOrder>(dragDropData.SourceEntities as IEnumerable<RecurringOrder>);
            var targetEntities = dragDropData.TargetEntities;

            // If the first target that is itself a recurring order has no territories, any source
            // without territories disables every command.
            var targetEntity = targetEntities.OfType<RecurringOrder>().FirstOrDefault();
            if (targetEntity != null)
                if (targetEntity.Territories == null || targetEntity.Territories.Any() == false)
                    if (sourceEntities.Any(r => r.Territories == null || r.Territories.Any() == false))
                        return false;

            // An empty source or target selection, or one that contains a null entry, disables all
            // commands.
            var sourcesNotNull = sourceEntities != null && sourceEntities.Count > 0 && !sourceEntities.Contains(null);
            var targetsNotNull = targetEntities != null && targetEntities.Count > 0 && !targetEntities.Contains(null);

            return sourcesNotNull && targetsNotNull;
        }

        #endregion

        #region MenuItemCommand Executions

        private void AddFirstExecute(object commandParameter)
        {
            // First and Last appear only under force insert, so both always ignore constraints.
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>,
                _viewModel.MoveRecurringPlacementMethodType, OnTerritoryPlacement.Position.First, ignoreAllContraints: true);
        }

        private void AddLastExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>,
                _viewModel.MoveRecurringPlacementMethodType, OnTerritoryPlacement.Position.Last, ignoreAllContraints: true);
        }

        private void AddUnroutedExecute(object commandParameter)
        {
            // A null placement and a null goal form the unrouted case. Null cannot convert to
            // OnTerritoryPlacement.Position, so this call binds to the goal overload.
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>, null, null);
        }

        private void AssignBestDays(object param)
        {
        }

        private void InsertByCostExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>,
                _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.Cost);
        }

        private void ForceInsertByCostExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>,
                _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.Cost, ignoreAllContraints: true);
        }

        private void InsertByTimeWindowExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>,
                _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.TimeWindow);
        }

        private void ForceInsertByTimeWindowExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>,
                _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.TimeWindow,
                ignoreAllContraints: true);
        }

        private void InsertUsingPassExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>,
                _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.Pass);
        }

        private void ForceInsertUsingPassExecute(object commandParameter)
        {
            MoveRecurringOrdersToEntity(commandParameter as DropCommandParameter<T>,
                _viewModel.MoveRecurringPlacementMethodType, AutomaticPlacement.AutomaticPlacementGoal.Pass, ignoreAllContraints: true);
        }

        #endregion 

        #region IEntityDragDropActions Members

        /// <summary>
        /// Gets the drag drop actions that are supported when the source entity is a RecurringOrder
        /// and the target is of the entity type T.
        /// </summary>
        /// <param name="targetEntities">The target entities.</param>
        /// <param name="sourceEntities">The source entities.</param>
        /// <param name="position">The position.</param>
        /// <returns>The drag drop actions for the source entities to drop on the targets.</returns>
        public DragDropActions GetDragDropActions(List<T> targetEntities, IList sourceEntities,
            DropPosition position = DropPosition.Before)
        {
            // A source list that is not typed as IEnumerable<RecurringOrder> gets null instead of
            // an action set. This includes an untyped list, even one holding only recurring
            // orders.
            if (!(sourceEntities is IEnumerable<RecurringOrder>))
                return null;
            // This one parameter object is shared by every menu item built below, so each command
            // sees the same targets, sources and drop position.
            var commandParameter = new DropCommandParameter<T>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };

            var contextMenuItems = CreateContextMenuItems(commandParameter);

            IContextMenuItem defaultMenuItem;

            // When the default is the unrouted item, the view model is left untouched, so the
            // placement method from the previous drop remains selected.
            if (_dragDropSettings.RecurringOrderPlacementDefaultId == Territory.AddUnroutedMenuItemIdentifier)
            {
                defaultMenuItem = contextMenuItems.FindMenuItem(Territory.AddUnroutedMenuItemIdentifier);
            }
            else
            {
                // RecurringOrderPlacementDefaultId is treated as the name of a property on the
                // view model, such as AssignBest, Maintain or MaintainCurrentAssignIfUnrouted.
                // Setting that property selects the matching placement method before any command
                // runs. If no property has that name, GetProperty returns null and the current
                // method stays as it is.
                PropertyInfo placementDefaultPropertyInfo = _viewModel.GetType()
                    .GetProperty(_dragDropSettings.RecurringOrderPlacementDefaultId);
                if (placementDefaultPropertyInfo != null)
                    placementDefaultPropertyInfo.SetValue(_viewModel, true, null);

                // The default item is found with a second setting,
                // StopRecurringOrderDefaultRouteInsertActionId, which is matched against item ids
                // such as InsertByCost or ForceInsertFirst.
                defaultMenuItem =
                    contextMenuItems.FindMenuItem(_dragDropSettings.StopRecurringOrderDefaultRouteInsertActionId);
            }
            
            DragDropActions dragDropActions = new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = defaultMenuItem,
                ContextMenuItemsViewModel = _viewModel
            };

            return dragDropActions;
        }

        /// <summary>
        /// Moves the specified recurring orders to the target entity.
        /// </summary>
        /// <param name="dropParameter">The drop parameter.</param>
        /// <param name="placement">The placement.</param>
        /// <param name="goal">The automatic placement.</param>
        /// <param name="ignoreAllContraints">True when all constraints should be ignored, false when they should not.</param>
        protected abstract void MoveRecurringOrdersToEntity(DropCommandParameter<T> dropParameter,
            MoveRecurringOrderOptions.PlacementMethodType? placement, AutomaticPlacement.AutomaticPlacementGoal? goal,
            bool ignoreAllContraints = false);

        /// <summary>
        /// Moves the specified recurring orders to the target entity.
        /// </summary>
        /// <param name="dropParameter">The drop parameter.</param>
        /// <param name="placement">The placement.</param>
        /// <param name="position">The position.</param>
        /// <param name="ignoreAllContraints">True when all constraints should be ignored, false when they should not.</param>
        protected abstract void MoveRecurringOrdersToEntity(DropCommandParameter<T> dropParameter,
            MoveRecurringOrderOptions.PlacementMethodType? placement, OnTerritoryPlacement.Position position,
            bool ignoreAllContraints = false);


        /// <summary>
        /// Gets the context menu order index.
        /// </summary>
        /// <value>
        /// The order index.
        /// </value>
        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.Manifest;
        
        /// <summary>
        /// Provide simple view model for context menu to maintain menu item state and selection.
        /// </summary>
        /// <seealso cref="Fenrario.Apex.Client.WPF.Foundation.ViewModels.BaseViewModel" />
        /// <seealso cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.IContextMenuItemsViewModel" />
        private class RecurringOrderContextMenuItemsViewModel : BaseViewModel, IContextMenuItemsViewModel
        {
            private MoveRecurringOrderOptions.PlacementMethodType _moveRecurringPlacementMethodType;

            /// <summary>
            /// Gets or sets a value indicating whether this [assign best].
            /// </summary>
            /// <value>
            ///   <c>true</c> if [assign best]; otherwise, <c>false</c>.
            /// </value>
            public bool AssignBest
            {
                get
                {
                    // All three flags read the same field, so exactly one of them is true at a
                    // time and the checkable items behave as a single choice.
                    return _moveRecurringPlacementMethodType ==
                           MoveRecurringOrderOptions.PlacementMethodType.AssignToBestPosition;
                }

                set
                {
                    // Notifications are raised only when the method actually changes, so
                    // reselecting the current method is silent.
                    if (_moveRecurringPlacementMethodType !=
                        MoveRecurringOrderOptions.PlacementMethodType.AssignToBestPosition)
                    {
                        _moveRecurringPlacementMethodType = MoveRecurringOrderOptions.PlacementMethodType.AssignToBestPosition;
                        OnPlacementTypePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="RecurringOrderContextMenuItemsViewModel"/> is maintain.
            /// </summary>
            /// <value>
            ///   <c>true</c> if maintain; otherwise, <c>false</c>.
            /// </value>
            public bool Maintain
            {
                get
                {
                    return _moveRecurringPlacementMethodType == MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAssignment;
                }

                set
                {
                    if (_moveRecurringPlacementMethodType != MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAssignment)
                    {
                        _moveRecurringPlacementMethodType = MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAssignment;
                        OnPlacementTypePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether [maintain current assignment and assign best if unrouted].
            /// </summary>
            /// <value>
            ///   <c>true</c> if [maintain current assignment and assign best if unrouted]; otherwise, <c>false</c>.
            /// </value>
            public bool MaintainCurrentAssignIfUnrouted
            {
                get
                {
                    return _moveRecurringPlacementMethodType ==
                           MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAndAssignUnroutedToBest;
                }

                set
                {
                    if (_moveRecurringPlacementMethodType !=
                        MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAndAssignUnroutedToBest)
                    {
                        _moveRecurringPlacementMethodType =
                            MoveRecurringOrderOptions.PlacementMethodType.MaintainCurrentAndAssignUnroutedToBest;
                        OnPlacementTypePropertyChanged();
                    }
                }
            }

            /// <summary>
            /// Gets or sets the type of the move recurring placement method.
            /// </summary>
            /// <value>
            /// The type of the move recurring placement method.
            /// </value>
            public MoveRecurringOrderOptions.PlacementMethodType MoveRecurringPlacementMethodType
            {
                get => _moveRecurringPlacementMethodType;
                set => _moveRecurringPlacementMethodType = value;
            }

            /// <summary>
            /// All three names are raised because changing the field flips one flag on and another
            /// off.
            /// </summary>
            private void OnPlacementTypePropertyChanged()
            {
                OnPropertyChanged(nameof(Maintain));
                OnPropertyChanged(nameof(AssignBest));
                OnPropertyChanged(nameof(MaintainCurrentAssignIfUnrouted));
            }
        }
        #endregion
    }
}
