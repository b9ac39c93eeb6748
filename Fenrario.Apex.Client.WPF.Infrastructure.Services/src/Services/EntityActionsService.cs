/*
 * Gathers context-menu and drag-and-drop actions for an entity type from the providers registered
 * in the Unity container for that type. Providers are sorted by ContextMenuOrderIndex and queried
 * in turn. Their menu items are concatenated and de-duplicated, and for drag and drop their other
 * results are merged into one DragDropActions. Drag-and-drop providers are resolved once and
 * cached for the life of the service, while context-menu providers are resolved again on each
 * call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// The entity actions service for T.
    /// </summary>
    /// <typeparam name="T">The entity. Must extend <see cref="DomainEntity"/></typeparam>
    public class EntityActionsService<T> : IEntityActionsService<T>
        where T : DomainEntity
    {
        private IUnityContainer _container;
        /// <summary>
        /// The cache is filled on first access to DragDropActionsList, so providers registered
        /// after that point are not seen by this instance.
        /// </summary>
        private List<IEntityDragDropActions<T>> _dragDropActionsListCache;

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityActionsService{T}"/> class.
        /// </summary>
        /// <param name="container">The application container</param>
        public EntityActionsService(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Gets the registered drag and drop action providers for this entity type, sorted by <see cref="IEntityDragDropActions{T}.ContextMenuOrderIndex"/>.
        /// </summary>
        private List<IEntityDragDropActions<T>> DragDropActionsList
        {
            get
            {
                if (_dragDropActionsListCache == null)
                {
                    _dragDropActionsListCache = new List<IEntityDragDropActions<T>>(_container.ResolveAll<IEntityDragDropActions<T>>());
                    // List.Sort is not stable, so providers with equal order indexes may be
                    // queried in any order.
                    _dragDropActionsListCache.Sort((a, b) => a.ContextMenuOrderIndex - b.ContextMenuOrderIndex);
                }

                return _dragDropActionsListCache;
            }
        }

        /// <summary>
        ///  <see cref="IEntityActionsService{T}.GetContextMenuItems(System.Collections.Generic.List{T},T)"/>
        /// </summary>
        public virtual List<IContextMenuItem> GetContextMenuItems(List<T> targetEntities, T focusedEntity = null)
        {
            var actions = new List<IEntityContextMenuActions<T>>(_container.ResolveAll<IEntityContextMenuActions<T>>());

            // With no providers the method returns an empty list, never null.
            if (actions.Count == 0)
            {
                return new List<IContextMenuItem>();
            }

            actions.Sort((a, b) => a.ContextMenuOrderIndex - b.ContextMenuOrderIndex);

            var combinedItems = new List<IContextMenuItem>();
            foreach (var actionProvider in actions)
            {
                combinedItems.AddRange(actionProvider.GetContextMenuItems(targetEntities, focusedEntity));
            }

            // Distinct uses the items' own equality, so an item returned by two providers appears
            // once, at the position where it first occurred.
            combinedItems = combinedItems.Distinct().ToList();
            return combinedItems;
        }

        /// <summary>
        /// <see cref="IEntityActionsService{T}.GetDragDropActions(System.Collections.Generic.List{T},System.Collections.IList,DropPosition)"/>
        /// </summary>
        public virtual DragDropActions GetDragDropActions(List<T> targetEntities, IList sourceEntities, DropPosition position = DropPosition.OnTarget)
        {
            if (DragDropActionsList.Count == 0)
            {
                return null;
            }

            // Dragging any deleted in-use entity disables the drop entirely. Sources that do not
            // implement IDeletableInUseEntity are skipped by this check.
            if (sourceEntities.OfType<IDeletableInUseEntity>().Any(e => e.IsDeleted))
            {
                return null;
            }

            var dragDropActions = new DragDropActions();
            dragDropActions.ContextMenuItems = new List<IContextMenuItem>();

            foreach (var actionProvider in DragDropActionsList)
            {
                var actionProviderActions = actionProvider.GetDragDropActions(targetEntities, sourceEntities, position);
                if (actionProviderActions == null)
                {
                    continue;
                }

                dragDropActions.ContextMenuItems.AddRange(actionProviderActions.ContextMenuItems);
                // Placement is allowed if any provider allows it.
                dragDropActions.PlacementAllowed = actionProviderActions.PlacementAllowed || dragDropActions.PlacementAllowed;

                if (actionProviderActions.DefaultMenuItem != null)
                {
                    // A later provider's default item replaces an earlier one. With providers at
                    // indexes 1 and 2 that both set a default, the index 2 default wins.
                    dragDropActions.DefaultMenuItem = actionProviderActions.DefaultMenuItem;
                }

                // This value is taken from every non-null provider result, even when it is null,
                // so only the last provider's view model survives.
                dragDropActions.ContextMenuItemsViewModel = actionProviderActions.ContextMenuItemsViewModel;
            }

            dragDropActions.ContextMenuItems = dragDropActions.ContextMenuItems.Distinct().ToList();

            // A result with no menu items is discarded even if PlacementAllowed was set, so
            // callers get either null or at least one item.
            if (dragDropActions.ContextMenuItems.Count > 0)
            {
                return dragDropActions;
            }

            return null;
        }
    }
}
