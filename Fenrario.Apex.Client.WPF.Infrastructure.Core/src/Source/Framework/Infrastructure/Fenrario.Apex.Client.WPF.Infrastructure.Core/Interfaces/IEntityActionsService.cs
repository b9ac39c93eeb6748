namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections;
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;

    /// <summary>
    /// Defines the base functionality for the <see cref="IEntityActionsService{T}" />, which
    /// assists in the specific implementations for registering context menu and DragDrop
    /// events within Views.
    /// </summary>
    /// <typeparam name="T">The entity type for the actions service to serve</typeparam>
    public interface IEntityActionsService<T>
        where T : DomainEntity
    {
        /// <summary>
        /// STub that returns a popuplated list of IContextMenuItems to the consumer
        /// </summary>
        /// <param name="targetEntities">The list of target entities the caller needs an Menu of Context Menu actions for.</param>
        /// <param name="focusedEntity">The focused entity, if applicable.</param>
        /// <returns>A list of context menu items.</returns>
        List<IContextMenuItem> GetContextMenuItems(List<T> targetEntities, T focusedEntity = null);

        /// <summary>
        /// Gets the drag drop actions.
        /// </summary>
        /// <param name="targetEntities">The list of target entities the caller wants to handle drop events for.</param>
        /// <param name="sourceEntities">The source entities.</param>
        /// <param name="position">The before or after container the drop event is being targetted. Empty if not.</param>
        /// <returns>A DragDrop actions object.</returns>
        DragDropActions GetDragDropActions(List<T> targetEntities, IList sourceEntities, DropPosition position = DropPosition.None);
    }
}
