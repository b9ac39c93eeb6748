/*
 * Builds the drop actions offered when routes are dragged onto route template sets: creating route
 * templates from the routes, either by replacing or by merging, in the first target set.
 * GetDragDropActions accepts only a List<Route> source, shares one DropCommandParameter across
 * both menu items and makes the replace item the default. Both items use RouteCommandCanExecute.
 * Each execute method calls the template manipulation service directly on the calling thread,
 * passing the route list and the first target set's EntityKey.
 */
using System.Collections;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class RouteToRouteTemplateSetDragDropActions : IEntityDragDropActions<RouteTemplateSet>
    {
        #region Fields

        private IRouteTemplateManipulationService _routeTemplateManipulationService;
        private ICustomLogger _customLogger;

        #endregion

        #region Constructors

        public RouteToRouteTemplateSetDragDropActions(IRouteTemplateManipulationService routeTemplateManipulationService,
            IUnityContainer container, ICustomLogger customLogger)
        {
            _routeTemplateManipulationService = routeTemplateManipulationService;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());
        }

        #endregion

        #region Private Methods

        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            var contextMenuItems = new List<IContextMenuItem>();

            // Item order matters: index 0 is flagged as starting a group here and is also used as
            // the default in GetDragDropActions.
            contextMenuItems.Add(new ContextMenuItem("CreateRouteTemplateByReplace",
                                   ProjectResources.CreateRouteTemplatesByReplaceCaption,
                                   ProjectResources.CreateRouteTemplatesByReplaceTooltip,
                                   CreateRouteTemplatesFromRoutesByReplaceExecute,
                                   RouteCommandCanExecute,
                                   commandParameter,
                                   _customLogger,
                                               true));

            contextMenuItems.Add(new ContextMenuItem("CreateRouteTemplateByMerge",
                                   ProjectResources.CreateRouteTemplatesByMergeCaption,
                                   ProjectResources.CreateRouteTemplatesByMergeTooltip,
                                   CreateRouteTemplatesFromRoutesByMergeExecute,
                                   RouteCommandCanExecute,
                                   commandParameter,
                                   _customLogger,
                                               true));

            contextMenuItems[0].StartsNewGroup = true;

            return contextMenuItems;
        }

        /// <summary>
        /// Enables both commands only when every source route can be modified and there is at least
        /// one target set and at least one source route.
        /// </summary>
        private bool RouteCommandCanExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplateSet>;
            if (parameter == null)
                return false;

            var sourceRoutes = parameter.SourceEntities as List<Route>;

            if (!sourceRoutes.TrueForAll(r => r.CanModifyRoute()))
                return false;

            // More than one target set passes this check, but the execute methods use only the
            // first.
            return parameter.TargetEntities != null && parameter.TargetEntities.Count > 0 
                && sourceRoutes != null && sourceRoutes.Count > 0;
        }

        private void CreateRouteTemplatesFromRoutesByReplaceExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplateSet>;
            if (parameter == null)
                return;

            var sourceRoutes = parameter.SourceEntities as List<Route>;
            // Only the EntityKey of the first target set reaches the service; the set object
            // itself is not passed.
            _routeTemplateManipulationService.CreateRouteTemplatesFromRoutesByReplace(sourceRoutes, parameter.TargetEntities[0].EntityKey);
        }

        private void CreateRouteTemplatesFromRoutesByMergeExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplateSet>;
            if (parameter == null)
                return;

            var sourceRoutes = parameter.SourceEntities as List<Route>;
            // Differs from the replace path only in the service method called.
            _routeTemplateManipulationService.CreateRouteTemplatesFromRoutesByMerge(sourceRoutes, parameter.TargetEntities[0].EntityKey);
        }

        #endregion


        #region Public Methods

        public DragDropActions GetDragDropActions(List<RouteTemplateSet> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Spot)
        {
            // Non-route sources yield null, so this class offers nothing for them.
            if (!(sourceEntities is List<Route>))
                return null;

            var commandParameter = new DropCommandParameter<RouteTemplateSet>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };
            var contextMenuItems = CreateContextMenuItems(commandParameter);
            var dragDropActions = new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = contextMenuItems[0]
            };

            return dragDropActions;
        }

        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.MiddleMenuItem;

        #endregion
    }

}
