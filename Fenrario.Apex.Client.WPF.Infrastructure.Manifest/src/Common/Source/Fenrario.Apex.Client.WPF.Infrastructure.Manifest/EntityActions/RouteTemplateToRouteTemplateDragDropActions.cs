using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Implementation of <see cref="IEntityDragDropActions{TEntity}">IEntityDragDropActions</see>
    /// that allows <see cref="RouteTemplate">RouteTemplate</see>s to be affected by drag-and-drop
    /// operations involving other route templates.
    /// </summary>
    public class RouteTemplateToRouteTemplateDragDropActions : IEntityDragDropActions<RouteTemplate>
    {
        /// ----------------------------------------------------------------------------------------
        #region Class data

        readonly IRouteTemplateManipulationService _routeTemplateManipulationService;
        private readonly ICustomLogger _customLogger;
        private readonly IUserMessageService _userMessageService;

        #endregion

        /// ----------------------------------------------------------------------------------------
        #region Constructor

        public RouteTemplateToRouteTemplateDragDropActions(
            IRouteTemplateManipulationService routeTemplateManipulationService, ICustomLogger customLogger, IUserMessageService userMessageService)
        {
            _routeTemplateManipulationService = routeTemplateManipulationService;
            _userMessageService = userMessageService;
            _customLogger = customLogger;
            // The logger is named after the runtime type, so a subclass logs under its own name.
            _customLogger.SetLoggerName(GetType());
        }

        #endregion


        /// ----------------------------------------------------------------------------------------
        #region Methods

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the menu items for context menus of route templates involved in drag-and-drop operations.
        /// </summary>
        /// <param name="commandParameter">DropCommandParameter object.</param>
        /// <returns>The context menu items for the specified route templates.</returns>
        /// ------------------------------------------------------------------------------------
        private List<IContextMenuItem> CreateContextMenuItems(Object commandParameter)
        {
            var menuItems = new List<IContextMenuItem>();

            menuItems.Add(new ContextMenuItem("CombineRouteTemplates",
                ProjectResources.CombineRouteTemplatesCaption,
                ProjectResources.CombineRouteTemplatesTooltip,
                CombineRouteTemplatesExecute,
                CombineRouteTemplatesCanExecute,
                commandParameter,
                _customLogger));

            // Marks this item as the start of a new group in the context menu.
            menuItems[0].StartsNewGroup = true;

            return menuItems;
        }

        private bool CombineRouteTemplatesCanExecute(object commandParameter)
        {
            DropCommandParameter<RouteTemplate> parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
            {
                return false;
            }
            // Null or empty lists on either side disable the command.
            if (parameter.SourceEntities == null || parameter.SourceEntities.Count == 0 ||
                parameter.TargetEntities == null || parameter.TargetEntities.Count == 0)
            {
                return false;
            }
            // Dropping a single template onto itself is refused, since there would be nothing to
            // combine. Several sources that include the target are still allowed.
            if (parameter.TargetEntities.Count == 1 && parameter.SourceEntities.Count == 1 &&
                parameter.TargetEntities[0].Equals(parameter.SourceEntities[0]))
            {
                return false;
            }
            // Every target must allow modification, not just the first one that actually receives
            // the sources.
            if (!parameter.TargetEntities.All(t => t.CanModifyRouteTemplate()))
            {
                return false;
            }

            return true;
        }

        private void CombineRouteTemplatesExecute(object commandParameter)
        {
            DropCommandParameter<RouteTemplate> parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
            {
                return;
            }

            // Only the first target receives the sources; any further targets are left unchanged.
            // Indexing here depends on CanExecute having ensured at least one target.
            RouteTemplate targetEntity = parameter.TargetEntities[0];
            // The cast cannot yield null for parameters built by GetDragDropActions, because that
            // method already requires SourceEntities to be a List of RouteTemplate.
            _routeTemplateManipulationService.CombineRouteTemplates(targetEntity,
                parameter.SourceEntities as List<RouteTemplate>);

        }

        /// <summary>
        /// If the user answers anything other than Yes, nothing is combined and no error is
        /// reported.
        /// </summary>
        private void CombineRouteTemplatesWithWarningExecute(object commandParameter)
        {
            if (_userMessageService.AskQuestion(ProjectResources.CombineRouteTemplatesWarningMessage,
                    ProjectResources.CombineRouteTemplatesCaption) == MessageBoxResult.Yes)
            {
                DropCommandParameter<RouteTemplate> parameter = commandParameter as DropCommandParameter<RouteTemplate>;
                if (parameter == null)
                {
                    return;
                }

                RouteTemplate targetEntity = parameter.TargetEntities[0];
                _routeTemplateManipulationService.CombineRouteTemplates(targetEntity,
                    parameter.SourceEntities as List<RouteTemplate>);
            }
        }
        #endregion

        #region Public Methods

        /// ------------------------------------------------------------------------------------
        /// <summary>
        /// This is the method that returns the actions to be performed by drag and drop 
        /// operations on <see cref="RouteTemplate">route templates</see> in the manifest.
        /// </summary>
        /// <param name="targetEntities">A collection of entities to be affected by the 
        /// drag and drop operation.</param>
        /// <param name="sourceEntities">A collection of objects dragged into the manifest.</param>
        /// <param name="position">The desired position in the grid where the entities are
        /// to be dropped.</param>
        /// <returns>The set of actions to be taken when a drag-and-drop
        /// operation affects route templates.  Null if there are no persistent actions possible.
        /// </returns>
        /// ------------------------------------------------------------------------------------
        public DragDropActions GetDragDropActions(List<RouteTemplate> targetEntities,
            IList sourceEntities, DropPosition position = DropPosition.Unknown)
        {
            DragDropActions actions = null;

            // This object can be involved only if the source entities are RouteTemplates
            List<RouteTemplate> routeTemplateSources = sourceEntities as List<RouteTemplate>;
            // Returning null means this handler offers nothing unless the dragged items are a List
            // of RouteTemplate; any other list type, even one holding route templates, yields no
            // actions.
            if (routeTemplateSources == null)
            {
                return null;
            }

            // One parameter object is shared by the context menu item and the default item, so
            // both check and act on the same target and source lists.
            DropCommandParameter<RouteTemplate> commandParameter =
                new DropCommandParameter<RouteTemplate>
                {
                    TargetEntities = targetEntities,
                    SourceEntities = sourceEntities,
                    Position = position
                };

            List<IContextMenuItem> menuItems = CreateContextMenuItems(commandParameter);

            // The drop never places the templates in the grid; combining them is the only outcome
            // offered.
            actions = new DragDropActions()
            {
                PlacementAllowed = false,
                ContextMenuItems = menuItems,
                DefaultMenuItem = new ContextMenuItem("CombineRouteTemplatesWithWarning",
                                                      ProjectResources.CombineRouteTemplatesCaption,
                                                      ProjectResources.CombineRouteTemplatesTooltip,
                                                      CombineRouteTemplatesWithWarningExecute,
                                                      CombineRouteTemplatesCanExecute,
                                                      commandParameter,
                                                      _customLogger)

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
