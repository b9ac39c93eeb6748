using System.Collections;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Provides drag and drop functionality for ServiceLocations Dragging to a Stop Template
    /// </summary>
    public class ServiceLocationToStopTemplateDragDropActions : IEntityDragDropActions<StopTemplate>
    {
        private IRouteTemplateManipulationService _routeTemplateManipulationService;
        private ICustomLogger _customLogger;


        public ServiceLocationToStopTemplateDragDropActions(IRouteTemplateManipulationService routeTemplateManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger )
        {
            _routeTemplateManipulationService = routeTemplateManipulationService;
            _customLogger = customLogger;
        }


        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            var items = new List<IContextMenuItem>
                {

                      new ContextMenuItem("Insert",
                                          ProjectResources.InsertCaption,
                                          ProjectResources.InsertTooltip,
                                          InsertExecute,
                                          ServiceLocationCommandCanExecute,
                                          commandParameter, _customLogger, true)            };

            items[0].StartsNewGroup = true;

            return items;
        }

        #region Command Handlers
        /// <summary>
        /// Placement depends on the target type. An arrival depot appends to the end of the
        /// target's route template and a departure depot inserts at its start. Any other stop gets
        /// the insert before it for Before or Start, and after it for every other position,
        /// including Unknown.
        /// </summary>
        private void InsertExecute(object commandParameter)
        {
            // Only the first target is used; the can-execute check requires at least one.
            var param = commandParameter as DropCommandParameter<StopTemplate>;
            if (param == null)
                return;

            // The ServiceLocations to insert
            var serviceLocations = param.SourceEntities as List<ServiceLocation>;

            // The target stop
            var target = param.TargetEntities[0];

            // check if target is of type arrival depot and if  so then just add it all to the end
            if (target is ArrivalDepotStopTemplate)
            {
                _routeTemplateManipulationService.InsertStopTemplatesAtEndOfRouteTemplate(serviceLocations, target.RouteTemplate);
            }
            else if (target is DepartureDepotStopTemplate)
            {
                _routeTemplateManipulationService.InsertStopTemplatesAtStartOfRouteTemplate(serviceLocations, target.RouteTemplate);
            }
            else
            // Insert before the drop target
            if (param.Position == DropPosition.Before || param.Position == DropPosition.Start)
                _routeTemplateManipulationService.InsertStopTemplatesBeforeStopTemplate(serviceLocations, target);

            else // Insert after the drop target
                _routeTemplateManipulationService.InsertStopTemplatesAfterStopTemplate(serviceLocations, target);
        }

        /// <summary>
        /// Both sides must be non-empty and the source must be a List&lt;ServiceLocation&gt;. A
        /// drop above a departure depot or below an arrival depot is refused.
        /// </summary>
        private bool ServiceLocationCommandCanExecute(object commandParameter)
        {
            var param = commandParameter as DropCommandParameter<StopTemplate>;
            if (param == null)
                return false;

            // The ServiceLocations to insert
            var serviceLocations = param.SourceEntities as List<ServiceLocation>;

            // The target stop
            var targets = param.TargetEntities;

            var sourceIsSpecified = (serviceLocations != null && serviceLocations.Count > 0);
            var targetIsSpecified = (targets != null && targets.Count > 0);

            // Rule: Both source and target stops must specified
            if (!sourceIsSpecified || !targetIsSpecified)
                return false;

            // Rule: Cannot insert into Above target position if inserting into the switch point after the depot
            if (targets[0] is DepartureDepotStopTemplate)
            {
                if (param.Position == DropPosition.Start || param.Position == DropPosition.Before)
                    return false;
            }

            // Rule: Cannot insert into below target position if inserting after the switch point before the depot
            if (targets[0] is ArrivalDepotStopTemplate)
            {
                if (param.Position == DropPosition.End || param.Position == DropPosition.After)
                    return false;
            }

            return true;
        }


        #endregion Command Handlers

        /// <summary>
        /// Determines whether the specified drop / drag combination is valid
        /// </summary>
        /// <param name="targetEntities">The drop entities.</param>
        /// <param name="sourceEntities">The drag entities.</param>
        /// <param name="position"></param>
        /// <returns>the drag drop actions for the drop and drag combination. If valid then will either
        /// be a valid command or context menu items. If null then not a valid combination</returns>
        public DragDropActions GetDragDropActions(List<StopTemplate> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Unknown)
        {
            // Only a List<ServiceLocation> source is handled; any other source returns null,
            // meaning the combination is not valid.
            if (!(sourceEntities is List<ServiceLocation>))
                return null;

            var parameter = new DropCommandParameter<StopTemplate> { TargetEntities = targetEntities, SourceEntities = sourceEntities, Position = position };

            var contextMenuItems = CreateContextMenuItems(parameter);

            // Placement is always reported as allowed; whether Insert can run is left to its
            // can-execute check. Insert is also the default item.
            return new DragDropActions { PlacementAllowed = true, ContextMenuItems = contextMenuItems, DefaultMenuItem = contextMenuItems[0] };
        }

        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.RouteTemplate;
    }
}
