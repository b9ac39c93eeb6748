using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions
{
    /// <summary>
    /// Entity actions helper.
    /// </summary>
    public static partial class EntityActionsHelper
    {
        public static bool DropAllowedByEntityType(Type entityType, DropObject dropObject)
        {
            var result = GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "DropAllowed", null, entityType, new object[] { dropObject });
            return (result as bool?) ?? false;
        }

        public static bool PlacementAllowedByEntityType(Type entityType, DropObject dropObject)
        {
            var result = GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "PlacementAllowed", null, entityType, new object[] { dropObject });
            return (result as bool?) ?? false;
        }

        public static void ExecuteDropByEntityType(Type entityType, DropObject dropObject)
        {
            GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "ExecuteDropUsingEntityActions", null, entityType, new object[] { dropObject });
        }

        public static List<T> PutEntityInList<T>(T entity) where T : DomainEntity
        {
            return new List<T> { entity };
        }

        public static System.Collections.IList PutEntityInListByEntityType(Type entityType, DomainEntity entity)
        {
            return GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "PutEntityInList", null, entityType, new object[] { entity }) as System.Collections.IList;
        }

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
            IEntityActionsService<T> actionsService = GetActions<T>();
            if (actionsService == null)
            {
                return null;
            }
 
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
            return GenericsHelper.InvokeGenericMethod(typeof(EntityActionsHelper), "GetContextMenuItems", null, entityType, new object[] { entities, focusedEntity }) as List<IContextMenuItem>;
        }

        /// <summary>
        ///     Finds out entity action of entity related
        /// </summary>
        /// <typeparam name="T">The element type.</typeparam>
        /// <returns><see cref="IEntityActionsService{T}" /> of the entity</returns>
        private static IEntityActionsService<T> GetActions<T>() where T : DomainEntity
        {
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
