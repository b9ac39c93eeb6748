/*
 * Builds the drop actions offered when service locations are dragged onto route templates:
 * inserting them as stop templates at the start, at the end, or at a position the template service
 * picks. GetDragDropActions accepts only a List<ServiceLocation> source and shares one
 * DropCommandParameter across three menu items. It chooses the default item by the action id
 * stored in the drag-drop settings. All three items use StopTemplateCommandCanExecute. Each
 * execute method passes the location list and the first target template to a different method of
 * the route template manipulation service, on the calling thread.
 */
using System.Collections;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System.Linq;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class ServiceLocationToRouteTemplateDragDropActions : IEntityDragDropActions<RouteTemplate>
    {
        #region Fields

        private IRouteTemplateManipulationService _routeTemplateManipulationService;
        /// <summary>
        /// Settings object captured at construction; its default action id is read again on each
        /// GetDragDropActions call.
        /// </summary>
        private DragDropSettings _dragDropSettings;
        private ICustomLogger _customLogger;

        #endregion

        #region Constructors

        public ServiceLocationToRouteTemplateDragDropActions(IRouteTemplateManipulationService routeManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger)
        {
            _routeTemplateManipulationService = routeManipulationService;
            _customLogger = customLogger;
            _dragDropSettings = coreSettings.DragDropSettings;
        }

        #endregion

        #region Private Methods

        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            var contextMenuItems = new List<IContextMenuItem>();

            // All three items share the parameter and can-execute check and differ only in the
            // execute delegate; FindMenuItem in GetDragDropActions picks the default among these
            // items by the configured id.
            contextMenuItems.Add(new ContextMenuItem("InsertFirst",
                                   ProjectResources.InsertFirstCaption,
                                   ProjectResources.InsertFirstTooltip,
                                   InsertFirstExecute,
                                   StopTemplateCommandCanExecute,
                                   commandParameter,
                                   _customLogger,
                                               true));

            contextMenuItems.Add(new ContextMenuItem("InsertLast",
                                   ProjectResources.InsertLastCaption,
                                   ProjectResources.InsertLastTooltip,
                                   InsertLastExecute,
                                   StopTemplateCommandCanExecute,
                                   commandParameter,
                                   _customLogger,
                                               true));

            contextMenuItems.Add(new ContextMenuItem("InsertToBestPosition",
                                   ProjectResources.InsertStopTemplatesToBestPositionCaption,
                                   ProjectResources.InsertStopTemplatesToBestPositionTooltip,
                                   InsertToBestPositionExecute,
                                   StopTemplateCommandCanExecute,
                                   commandParameter,
                                   _customLogger,
                                               true));

            contextMenuItems[0].StartsNewGroup = true;

            return contextMenuItems;
        }


        /// <summary>
        /// Enabled only when every target route template can be modified and both the source
        /// locations and the target templates are non-empty; a source list of another type becomes
        /// null and disables the commands.
        /// </summary>
        private bool StopTemplateCommandCanExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
                return false;

            var sourceServiceLocations = parameter.SourceEntities as List<ServiceLocation>;
            var targetRouteTemplates = parameter.TargetEntities;

            if (!targetRouteTemplates.All(t => t.CanModifyRouteTemplate()))
                return false;

            var sourceHasValues = sourceServiceLocations != null && sourceServiceLocations.Count > 0;
            var targetHasValues = targetRouteTemplates != null && targetRouteTemplates.Count > 0;

            return sourceHasValues && targetHasValues;
        }

        private void InsertFirstExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
                return;

            var sourceServiceLocations = parameter.SourceEntities as List<ServiceLocation>;
            // Only the first target template receives the stops, even if several were dropped on.
            var destinationRouteTemplate = parameter.TargetEntities[0];

            _routeTemplateManipulationService.InsertStopTemplatesAtStartOfRouteTemplate(sourceServiceLocations, destinationRouteTemplate);
        }


        private void InsertLastExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
                return;

            var sourceServiceLocations = parameter.SourceEntities as List<ServiceLocation>;
            var destinationRouteTemplate = parameter.TargetEntities[0];

            // Same flow as InsertFirstExecute, but calls the service's end-of-template insertion.
            _routeTemplateManipulationService.InsertStopTemplatesAtEndOfRouteTemplate(sourceServiceLocations, destinationRouteTemplate);
        }


        private void InsertToBestPositionExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
                return;

            var sourceServiceLocations = parameter.SourceEntities as List<ServiceLocation>;
            var destinationRouteTemplate = parameter.TargetEntities[0];

            // No position is passed here, so the service method, not this class, decides where the
            // stop templates go.
            _routeTemplateManipulationService.InsertStopTemplatesToRouteTemplate(sourceServiceLocations, destinationRouteTemplate);
        }

        #endregion

        #region Public Methods

        public DragDropActions GetDragDropActions(List<RouteTemplate> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Spot)
        {
            // Sources of any other type yield null, so no actions are offered for them.
            if (!(sourceEntities is List<ServiceLocation>))
                return null;

            var commandParameter = new DropCommandParameter<RouteTemplate>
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
                DefaultMenuItem = contextMenuItems.FindMenuItem(_dragDropSettings.LocationToRouteTemplateDefaultActionId)
            };
            
            return dragDropActions;
        }

        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.MiddleMenuItem;

        #endregion
    }
}
