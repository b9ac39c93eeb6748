using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions
{
    /// <summary>
    /// Entity actions helper.
    /// </summary>
    public static partial class EntityActionsHelper
    {
        /// <summary>
        /// Calls DropAllowed&lt;T&gt; by reflection with entityType as T. The method name is passed
        /// as a string, so renaming the generic method breaks this without a compile error. A
        /// non-bool result counts as false.
        /// </summary>
        public static bool DropAllowedByEntityType(Type entityType, DropObject dropObject)
        {
            var result = GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "DropAllowed", null, entityType, new object[] { dropObject });
            return (result as bool?) ?? false;
        }

        /// <summary>
        /// Same reflective dispatch to PlacementAllowed&lt;T&gt;. A non-bool result counts as
        /// false.
        /// </summary>
        public static bool PlacementAllowedByEntityType(Type entityType, DropObject dropObject)
        {
            var result = GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "PlacementAllowed", null, entityType, new object[] { dropObject });
            return (result as bool?) ?? false;
        }

        /// <summary>
        /// Reflective dispatch to ExecuteDropUsingEntityActions&lt;T&gt;. The string must match the
        /// method name.
        /// </summary>
        public static void ExecuteDropByEntityType(Type entityType, DropObject dropObject)
        {
            GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "ExecuteDropUsingEntityActions", null, entityType, new object[] { dropObject });
        }

        public static List<T> PutEntityInList<T>(T entity) where T : DomainEntity
        {
            return new List<T> { entity };
        }

        /// <summary>
        /// Reflective dispatch to PutEntityInList&lt;T&gt;. The result is null if the call does not
        /// return an IList.
        /// </summary>
        public static System.Collections.IList PutEntityInListByEntityType(Type entityType, DomainEntity entity)
        {
            return GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "PutEntityInList", null, entityType, new object[] { entity }) as System.Collections.IList;
        }

        /// <summary>
        /// Reflective dispatch to PutEntitiesInList&lt;T&gt;, which keeps only the items of
        /// entityType.
        /// </summary>
        public static System.Collections.IList PutEntitiesInListByEntityType(Type entityType, System.Collections.IList entities)
        {
            return GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "PutEntitiesInList", null, entityType, new object[] { entities }) as System.Collections.IList;
        }

        /// <summary>
        /// Gets context menu items specific to entity action.
        /// </summary>
        /// <typeparam name="T">
        /// The element type.
        /// </typeparam>
        /// <param name="entities">
        /// The entities.
        /// </param>
        /// <param name="focusedEntity">
        /// The focused entity.
        /// </param>
        /// <returns>
        /// List of ContextMenuItems.
        /// </returns>
        public static List<IContextMenuItem> GetContextMenuItems<T>(System.Collections.IList entities, T focusedEntity) where T : DomainEntity
        {
            // Returns null, not an empty list, when no actions service is registered for T.
            // Callers must check for null.
            IEntityActionsService<T> actionsService = GetActions<T>();
            if (actionsService == null)
            {
                return null;
            }
 
            // Items that are not T are dropped silently.
            List<T> list = EntityActionsHelper.PutEntitiesInList<T>(entities);
            return actionsService.GetContextMenuItems(list, focusedEntity);
        }

        /// <summary>
        /// Gets context menu items specific to entity action.
        /// </summary>
        /// <param name="entityType">
        /// The entity type.
        /// </param>
        /// <param name="entities">
        /// The entities.
        /// </param>
        /// <param name="focusedEntity">
        /// The focused entity.
        /// </param>
        /// <returns>
        /// List of ContextMenuItems.
        /// </returns>
        public static List<IContextMenuItem> GetContextMenuItemsByEntityType(Type entityType, System.Collections.IList entities, DomainEntity focusedEntity)
        {
            // The result is null when no actions service exists for entityType, or when the method
            // name string no longer matches.
            return GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "GetContextMenuItems", null, entityType, new object[] { entities, focusedEntity }) as List<IContextMenuItem>;
        }

        public static List<T> PutEntitiesInList<T>(System.Collections.IList entities) where T : DomainEntity
        {
            // OfType skips nulls and items of other types. A null list throws
            // ArgumentNullException.
            return entities.OfType<T>().ToList();
        }

        /// <summary>
        /// Determines whether the entity actions of the target type offer an action for the drop: its default action
        /// for a left-click drag, any action for a right-click drag.
        /// </summary>
        public static bool DropAllowed<T>(DropObject dropObject) where T : DomainEntity
        {
            var actions = GetDragDropActions<T>(dropObject);
            if (actions == null)
            {
                return false;
            }

            // For a right-click drag, one visible menu item is enough, because the user picks the
            // action from a menu.
            if (dropObject.DragDropType == DragDropType.RightClick)
            {
                return actions.ContextMenuItems != null && actions.ContextMenuItems.Any(item => !item.IsHidden);
            }

            var defaultItem = actions.DefaultMenuItem;
            // For a left-click drag, the drop is allowed only if the default command can run with
            // its own parameter.
            return defaultItem != null && defaultItem.Command != null && defaultItem.Command.CanExecute(defaultItem.CommandParameter);
        }

        /// <summary>
        /// Determines whether the entity actions of the target type allow the dragged entities to be placed on the target.
        /// </summary>
        public static bool PlacementAllowed<T>(DropObject dropObject) where T : DomainEntity
        {
            var actions = GetDragDropActions<T>(dropObject);
            return actions != null && actions.PlacementAllowed;
        }

        /// <summary>
        /// Carries out the drop: a left-click drag runs the default action, a right-click drag offers the actions in a
        /// context menu.
        /// </summary>
        public static void ExecuteDropUsingEntityActions<T>(DropObject dropObject) where T : DomainEntity
        {
            var actions = GetDragDropActions<T>(dropObject);
            if (actions == null)
            {
                return;
            }

            if (dropObject.DragDropType == DragDropType.RightClick)
            {
                // An empty item list shows no menu.
                if (actions.ContextMenuItems == null || actions.ContextMenuItems.Count == 0)
                {
                    return;
                }

                // The view model is filled before Show, so the menu opens with this drop's actions
                // and default item.
                var contextMenu = ServiceLocator.Current.GetInstance<IContextMenuView>();
                contextMenu.ViewModel.ContextMenuItems = actions.ContextMenuItems;
                contextMenu.ViewModel.DefaultMenuItem = actions.DefaultMenuItem;
                contextMenu.ViewModel.ContextMenuItemsViewModel = actions.ContextMenuItemsViewModel;
                contextMenu.AddCancel = true;
                contextMenu.Show();
                return;
            }

            var defaultItem = actions.DefaultMenuItem;
            // The same test as DropAllowed. A default command that cannot run is skipped, not
            // executed.
            if (defaultItem != null && defaultItem.Command != null && defaultItem.Command.CanExecute(defaultItem.CommandParameter))
            {
                defaultItem.Command.Execute(defaultItem.CommandParameter);
            }
        }

        /// <summary>
        /// Gets the actions that the entity actions of the target type offer for dropping the dragged entities
        /// (<see cref="DropObject.DropData"/>) on the target (<see cref="DropObject.ObjectDroppedOn"/>, an entity or a list).
        /// </summary>
        private static DragDropActions GetDragDropActions<T>(DropObject dropObject) where T : DomainEntity
        {
            // A null drop object, or DropData that is not an IList, gives null. GetActions is then
            // not called.
            var sourceEntities = dropObject == null ? null : dropObject.DropData as System.Collections.IList;
            var actionsService = sourceEntities == null ? null : GetActions<T>();
            if (actionsService == null)
            {
                return null;
            }

            List<T> targetEntities;
            // An entity target becomes a one-element list, and a list target keeps only its T
            // items. Any other target gives an empty list, so the service is still asked.
            if (dropObject.ObjectDroppedOn is T)
            {
                targetEntities = PutEntityInList((T)dropObject.ObjectDroppedOn);
            }
            else if (dropObject.ObjectDroppedOn is System.Collections.IList)
            {
                targetEntities = PutEntitiesInList<T>((System.Collections.IList)dropObject.ObjectDroppedOn);
            }
            else
            {
                targetEntities = new List<T>();
            }

            return actionsService.GetDragDropActions(targetEntities, sourceEntities, dropObject.DropPosition);
        }

        /// <summary>
        ///     Finds out entity action of entity related
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <returns><see cref="IEntityActionsService{T}" /> of the entity</returns>
        private static IEntityActionsService<T> GetActions<T>() where T : DomainEntity
        {
            // A missing registration gives null, not an exception, for both Unity and
            // ServiceLocator resolution failures. Other exceptions propagate.
            try
            {
                return ServiceLocator.Current.GetInstance<IEntityActionsService<T>>();
            }
            catch (ResolutionFailedException)
            {
                return null;
            }
            catch (ActivationException)
            {
                return null;
            }
        }
    }
}
