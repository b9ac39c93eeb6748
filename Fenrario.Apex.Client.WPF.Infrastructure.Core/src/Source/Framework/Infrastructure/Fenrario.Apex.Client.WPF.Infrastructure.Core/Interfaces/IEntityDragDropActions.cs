namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections;
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;

    /// <summary>
    /// Defines the EntityDragDropActions base interface. Classes that implement this interface can be fed into
    /// an instance of the <see cref="EntityActionsService"/> class which handles the messiness of the DevE
    /// context menu and drag drop mechanisms.
    /// </summary>
    /// <typeparam name="T">The type of the entity class</typeparam>
    public interface IEntityDragDropActions<T>
        where T : DomainEntity
    {
        /// <summary>
        /// Gets the context menu items.
        /// </summary>
        /// <param name="targetEntities">The list of entities being selected from/clicked on.</param>
        /// <param name="sourceEntities">The list of entities being dragged/dropped.</param>
        /// <param name="position">The before and after drop position.</param>
        /// <returns>A drag/drop action object (empty because this is for drag/drop)</returns>
        DragDropActions GetDragDropActions(List<T> targetEntities, IList sourceEntities, DropPosition position = DropPosition.None);

        /// <summary>
        /// Gets the context menu order index that is used to sort the context menus into an ordered list.
        /// </summary>
        ContextMenuOrderIndex ContextMenuOrderIndex { get; }
    }
}
