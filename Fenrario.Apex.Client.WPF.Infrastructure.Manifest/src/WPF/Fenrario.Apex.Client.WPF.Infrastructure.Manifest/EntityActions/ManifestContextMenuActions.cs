/*
 * Builds the context menu entries for a set of domain entities of one type. GetAllMenuItems
 * records the parent entity, creates New, Edit, Clone and Delete items bound to the four command
 * properties, and then appends the entries chosen by GetContextMenuItems. That method stores the
 * targets and the focused entity. It then picks the list for one entity or for several, which
 * subclasses supply through the two list properties.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public abstract class ManifestContextMenuActions<T> : IManifestContextMenuActions<T> where T : DomainEntity
    {
        #region Properties

        protected List<T> TargetEntities { get; set; }
        protected T FocusedEntity { get; set; }
        protected DomainEntity ParentEntity { get; set; }

        protected List<IContextMenuItem> MenuItemsForSingleEntity { get; set; }
        protected List<IContextMenuItem> MenuItemsForMultipleEntities { get; set; }

        #endregion

        #region Helpers

        private List<IContextMenuItem> GetBaseMenuItems()
        {
            // Each item takes the command property's value at this moment, so the commands must be
            // assigned before menu items are requested. Assigning a command later does not reach
            // items already built.
            return new List<IContextMenuItem>
            {
                new ContextMenuItem { Identifier = "New", Command = NewEntitiesCommand },
                new ContextMenuItem { Identifier = "Edit", Command = EditEntitiesCommand },
                new ContextMenuItem { Identifier = "Clone", Command = CloneEntitiesCommand },
                new ContextMenuItem { Identifier = "Delete", Command = DeleteEntitiesCommand },
            };
        }

        #endregion

        #region IEntityContextMenuActions

        public virtual void InitializeCommands(List<T> targetEntities, T focusedEntity = null)
        {
            TargetEntities = targetEntities;
            FocusedEntity = focusedEntity;
        }

        #endregion
        #region IManifestContextMenuActions

        public List<IContextMenuItem> GetAllMenuItems(List<T> targetEntities, DomainEntity parentEntity, T focusedEntity = null)
        {
            ParentEntity = parentEntity;

            var baseMenuItems = GetBaseMenuItems();
            // AddRange copies the chosen entries into the new list, so the subclass lists are left
            // unchanged. It throws on a null list, so subclasses need to set both list properties
            // before this runs.
            baseMenuItems.AddRange(GetContextMenuItems(targetEntities, focusedEntity));
            return baseMenuItems;
        }

        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.MiddleMenuItem;

        public virtual List<IContextMenuItem> GetContextMenuItems(List<T> targetEntities, T focusedEntity = null)
        {
            TargetEntities = targetEntities;
            FocusedEntity = focusedEntity;

            List<IContextMenuItem> items;
            // Example: one target gives the single-entity list, three targets give the
            // multiple-entity list, and zero targets fall through to a fresh empty list. The
            // single and multiple lists are returned as the stored instances, not copies.
            if (targetEntities.Count == 1)
            {
                items = MenuItemsForSingleEntity;
            }
            else if (targetEntities.Count > 1)
            {
                items = MenuItemsForMultipleEntities;
            }
            else
            {
                items = new List<IContextMenuItem>();
            }

            return items;
        }

        public ICommand NewEntitiesCommand { get; set; }
        public ICommand EditEntitiesCommand { get; set; }
        public ICommand DeleteEntitiesCommand { get; set; }
        public ICommand CloneEntitiesCommand { get; set; }

        #endregion
    }
}
