/*
 * Builds the context menu for a set of recurring orders from two action providers resolved from
 * the Unity container, one of them through the named registration "Manifest". The providers are
 * sorted by ContextMenuOrderIndex. Each provider then adds its items for the same targets and
 * focused entity. The combined list has its duplicates removed before it is returned.
 */
using MPL = Microsoft.Practices.Prism.Logging;
using M = Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using MManifestEntityActions=Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.EntityActions
{
    public class RecurringOrderActionsService : EntityActionsService<M.RecurringOrder>
    {
        private readonly IUnityContainer _container;
        public RecurringOrderActionsService(IUnityContainer container)
            : base(container)
        {
            _container = container;
        }

        public override List<IContextMenuItem> GetContextMenuItems(List<M.RecurringOrder> targetEntities, M.RecurringOrder focusedEntity=null)
        {
            var orderActionsList = new List<IEntityContextMenuActions<M.RecurringOrder>>();
            var recurringOrderActions = _container.Resolve<RecurringOrderActions>();                        
            // Resolved under the name "Manifest" rather than through the default, unnamed
            // registration.
            var manifestActions = _container.Resolve<MManifestEntityActions.RecurringOrderContextMenuActions>("Manifest");
            orderActionsList.Add(recurringOrderActions);
            orderActionsList.Add(manifestActions);

            if (orderActionsList.Count == 0)
                return new List<IContextMenuItem>();

            orderActionsList.Sort(
                delegate(IEntityContextMenuActions<M.RecurringOrder> a, IEntityContextMenuActions<M.RecurringOrder> b)
            {
                // Sorts in ascending order, so a provider with index 1 adds its items before one
                // with index 2; List.Sort is not stable, so providers with equal indexes keep no
                // fixed order.
                return a.ContextMenuOrderIndex - b.ContextMenuOrderIndex;
            });

            var menuItems = new List<IContextMenuItem>();

            orderActionsList.ForEach(delegate(IEntityContextMenuActions<M.RecurringOrder> serviceOrderActions)
            {
                menuItems.AddRange(serviceOrderActions.GetContextMenuItems(targetEntities, focusedEntity));
            });

            // Distinct uses default equality and keeps the first occurrence, so an item returned
            // by both providers appears once, at the earlier provider's position.
            menuItems = menuItems.Distinct().ToList();            
            return menuItems;
        }
    }
}
