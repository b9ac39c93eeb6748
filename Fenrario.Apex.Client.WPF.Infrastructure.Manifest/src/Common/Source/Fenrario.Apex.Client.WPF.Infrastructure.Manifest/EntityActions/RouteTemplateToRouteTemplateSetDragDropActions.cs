using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Implementation of <see cref="IEntityDragDropActions{TEntity}">IEntityDragDropActions</see>
    /// that allows <see cref="RouteTemplateSet">RouteTemplateSet</see>s to be affected by drag-and-drop
    /// operations involving <see cref="RouteTemplate">RouteTemplates</see>s.
    /// </summary>
    public class RouteTemplateToRouteTemplateSetDragDropActions : IEntityDragDropActions<RouteTemplateSet>
    {
        /// ----------------------------------------------------------------------------------------
        #region Class data

        IEntityDataService<RouteTemplateSet> _dataService;
        private ICustomLogger _customLogger;

        #endregion

        /// ----------------------------------------------------------------------------------------
        #region Constructor

        public RouteTemplateToRouteTemplateSetDragDropActions(
            IEntityDataService<RouteTemplateSet> dataService, CorePersistableSettings coreSettings, ICustomLogger customLogger)
        {
            _dataService = dataService;
            _customLogger = customLogger;
        }

        #endregion


        /// ----------------------------------------------------------------------------------------
        #region Methods

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the menu items for context menus of route template sets involved in drag-and-drop operations.
        /// </summary>
        /// <param name="commandParameter">The <see cref="DropCommandParameter{TEntity}">DropCommandParameter</see>
        /// for this action.</param>
        /// <returns>The context menu items for the specified route template set.</returns>
        /// ------------------------------------------------------------------------------------
        private List<IContextMenuItem> CreateContextMenuItems(Object commandParameter)
        {
            var menuItems = new List<IContextMenuItem>();

            // The drop parameter is stored on the item, so the execute and can-execute methods
            // receive the same DropCommandParameter that GetDragDropActions built.
            menuItems.Add(new ContextMenuItem("AssignRouteTemplates",
                ProjectResources.AssignCaption,
                ProjectResources.AssignRouteTemplatesTooltip,
                AssignRouteTemplatesExecute,
                AssignRouteTemplatesCanExecute,
                commandParameter,
                _customLogger));

            // This item is also returned as DefaultMenuItem, so the list must always hold at least
            // one item.
            menuItems[0].StartsNewGroup = true;

            return menuItems;
        }

        private bool AssignRouteTemplatesCanExecute(object commandParameter)
        {
            DropCommandParameter<RouteTemplateSet> parameter = commandParameter as DropCommandParameter<RouteTemplateSet>;
            if (parameter == null)
            {
                return false;
            }

            // An empty or missing source or target disables the action.
            if (parameter.SourceEntities == null || parameter.SourceEntities.Count == 0 ||
                parameter.TargetEntities == null || parameter.TargetEntities.Count == 0)
            {
                return false;
            }

            IList<RouteTemplate> sourceRouteTemplates = parameter.SourceEntities as IList<RouteTemplate>;
            // The duplicate and negative-key checks run only when one template is dropped on one
            // set. For example, a set holding keys {5, 7} rejects template 7 dropped alone. It
            // accepts templates 7 and 9 dropped together, and key 7 then appears twice.
            if (parameter.TargetEntities.Count == 1 && sourceRouteTemplates.Count == 1)
            {
                // A target set with a negative EntityKey cannot receive a single dropped template.
                if (parameter.TargetEntities[0].RouteEntityKeys.Contains(sourceRouteTemplates[0].EntityKey) ||
                    parameter.TargetEntities[0].EntityKey < 0)
                {
                    return false;
                }
            }

            return true;
        }
        

        private void AssignRouteTemplatesExecute(object commandParameter)
        {
            DropCommandParameter<RouteTemplateSet> parameter = commandParameter as DropCommandParameter<RouteTemplateSet>;
            if (parameter == null)
            {
                return;
            }

            IList<RouteTemplate> routeTemplates = parameter.SourceEntities as IList<RouteTemplate>;
            if (routeTemplates == null)
            {
                return;
            }

            foreach (RouteTemplateSet routeTemplateSet in parameter.TargetEntities)
            {
                // Each target is marked Update so the data service treats it as a change to an
                // existing set.
                routeTemplateSet.Action = ActionType.Update;
                // Builds a new key list instead of changing the current array. Keys are appended
                // in drop order with no de-duplication, e.g. [3, 4] plus templates 8 and 3 gives
                // [3, 4, 8, 3].
                List<long> routeTemplateKeys = new List<long>(routeTemplateSet.RouteEntityKeys);
                foreach (RouteTemplate routeTemplate in routeTemplates)
                {
                    routeTemplateKeys.Add(routeTemplate.EntityKey);
                }

                routeTemplateSet.RouteEntityKeys = routeTemplateKeys.ToArray();
            }
            // All targets are sent in one Update call after every key list has been rebuilt.
            _dataService.Update(parameter.TargetEntities);
        }
        #endregion

        /// ----------------------------------------------------------------------------------------
        #region IEntityDragDropActions interface implementation

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// This is the method that returns the actions to be performed by drag and drop 
        /// operations on <see cref="RouteTemplateSet">RouteTemplateSets</see> in the manifest.
        /// </summary>
        /// <param name="targetEntities">A collection of entities to be affected by the 
        /// drag and drop operation.</param>
        /// <param name="sourceEntities">A collection of objects dragged into the manifest.</param>
        /// <param name="position">The desired position in the grid where the entities are
        /// to be dropped.</param>
        /// <returns>The set of actions to be taken when a drag-and-drop
        /// operation affects RouteTemplateSets.  Null if there are no persistent actions possible.
        /// </returns>
        /// ------------------------------------------------------------------------------------
        public DragDropActions GetDragDropActions(List<RouteTemplateSet> targetEntities,
            IList sourceEntities, DropPosition position = DropPosition.Unknown)
        {
            DragDropActions actions = null;

            // This object can be involved only if the source entities are RouteTemplates
            IEnumerable<RouteTemplate> routeTemplateSources = sourceEntities as IEnumerable<RouteTemplate>;
            // Per the summary, a null result means this class offers no actions for the drop. Here
            // that happens whenever the dragged objects are not RouteTemplates.
            if (routeTemplateSources == null)
            {
                return null;
            }

            DropCommandParameter<RouteTemplateSet> commandParameter =
                new DropCommandParameter<RouteTemplateSet>
                {
                    TargetEntities = targetEntities,
                    SourceEntities = sourceEntities,
                    Position = position
                };

            List<IContextMenuItem> menuItems = CreateContextMenuItems(commandParameter);

            // Placement is refused, so a drop only offers the Assign menu and never repositions
            // rows. The Assign item runs by default.
            actions = new DragDropActions()
            {
                PlacementAllowed = false,
                ContextMenuItems = menuItems,
                DefaultMenuItem = menuItems[0]
            };

            return actions;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Gets the value that determines where in the context menu collection the 
        /// actions will appear.
        /// </summary>
        /// <remarks>
        /// Each implementation will have its own index values.  What is important is
        /// that within the implementation all values are different.
        /// </remarks>
        /// -----------------------------------------------------------------------------
        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            get { return ContextMenuOrderIndex.TemplateCombination; }
        }

        #endregion
    }
}
