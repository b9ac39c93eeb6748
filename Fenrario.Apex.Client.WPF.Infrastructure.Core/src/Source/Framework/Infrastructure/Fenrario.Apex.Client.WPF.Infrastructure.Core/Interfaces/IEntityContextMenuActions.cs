namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;

    /// <summary>
    /// Defines the EntityContextMenuActions base interface. This class mocks the <see cref="IContextMenuItem" /> stub
    /// so as not to have a heavy reliance on the DevExpress libraries in our common libraries. Inheriting classes can implement
    /// this interface in objects they pass into the <see cref="EntityActionsService" /> class.
    /// </summary>
    /// <typeparam name="T">The type of the entity class</typeparam>
    public interface IEntityContextMenuActions<T>
        where T : DomainEntity
    {
        /// <summary>
        /// Gets the context menu items.
        /// </summary>
        /// <param name="targetEntities">The list of entities being selected from/clicked on.</param>
        /// <param name="focusedEntity">The focused entity in the view.</param>
        /// <returns>A list of context menu items</returns>
        List<IContextMenuItem> GetContextMenuItems(List<T> targetEntities, T focusedEntity = null);

        /// <summary>
        /// Gets the context menu order index that is used to sort the context menus into an ordered list.
        /// </summary>
        ContextMenuOrderIndex ContextMenuOrderIndex { get; }
    }
}
