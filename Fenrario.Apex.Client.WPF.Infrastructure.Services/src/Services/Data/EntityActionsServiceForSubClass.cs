/*
 * Adapts the base-type entity actions service to a subtype T. Each method upcasts the list of T
 * entities into a new List<TBase> and delegates to the EntityActionsService<TBase> implementation,
 * so context menus and drag-drop rules defined for TBase apply unchanged to T.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class EntityActionsServiceForSubClass<T, TBase> : EntityActionsService<TBase>, IEntityActionsService<T>
        where T : TBase
        where TBase : DomainEntity
    {
        public EntityActionsServiceForSubClass(IUnityContainer container) 
            : base(container)
        {
        }

        public virtual List<IContextMenuItem> GetContextMenuItems(List<T> targetEntities, T focusedEntity = default(T))
        {
            // A new list is needed because List<T> does not convert to List<TBase>. The cast
            // always succeeds under the T : TBase constraint, and focusedEntity, null by default,
            // converts implicitly.
            List<TBase> baseEntities = targetEntities
                .Select(e => (TBase)e)
                .ToList();

            return base.GetContextMenuItems(baseEntities, focusedEntity);
        }

        public virtual DragDropActions GetDragDropActions(List<T> targetEntities, IList sourceEntities, DropPosition position = DropPosition.None)
        {
            List<TBase> baseEntities = targetEntities
                .Select(e => (TBase)e)
                .ToList();

            // Only the targets are converted; sourceEntities and position are forwarded untouched.
            return base.GetDragDropActions(baseEntities, sourceEntities, position);
        }
    }
}
