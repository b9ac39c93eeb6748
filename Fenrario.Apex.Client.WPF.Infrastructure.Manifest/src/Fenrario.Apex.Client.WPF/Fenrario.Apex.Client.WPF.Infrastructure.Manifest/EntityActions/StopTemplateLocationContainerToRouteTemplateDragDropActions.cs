namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides context menu for dragging and dropping locations and stop templates to route templates.
    /// </summary>
    public class StopTemplateLocationContainerToRouteTemplateDragDropActions : RouteTemplateDragDropActions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StopTemplateLocationContainerToRouteTemplateDragDropActions"/> class.
        /// </summary>
        /// <param name="routeManipulationService">The <see cref="IRouteTemplateManipulationService"/>.</param>
        /// <param name="coreSettings">Settings for the <see cref="OrderManifestPlugin"/> plugin.</param>
        /// <param name="customLogger">Logger.</param>
        public StopTemplateLocationContainerToRouteTemplateDragDropActions(
                IRouteTemplateManipulationService routeManipulationService,
                CorePersistableSettings coreSettings,
                ICustomLogger customLogger)
            : base(routeManipulationService, coreSettings, customLogger)
        {
        }

        /// <summary>
        /// Check if you can perform drag and drop.
        /// </summary>
        /// <param name="commandParameter">To know what we perform drag and drop with.</param>
        /// <returns>True if you can perform drag and drop, false otherwise.</returns>
        protected override bool CommandCanExecute(object commandParameter)
        {
            var dropCommandParameter = commandParameter as DropCommandParameter<RouteTemplate>;

            if (dropCommandParameter == null)
            {
                return false;
            }

            // The "as" cast needs the list's runtime type to be exactly
            // List<IStopTemplateLocationContainer>. A List<Location> or List<object> gives null
            // here, so the command is disabled.
            List<IStopTemplateLocationContainer> sourceEntities = dropCommandParameter.SourceEntities as List<IStopTemplateLocationContainer>;
            List<RouteTemplate> targetEntities = dropCommandParameter.TargetEntities;

            // Every target route template must allow modification. TrueForAll on an empty list
            // returns true, so empty targets are only rejected by the count check below.
            var areRouteTemplatesValid = targetEntities.TrueForAll(t => t.CanModifyRouteTemplate());

            if (!areRouteTemplatesValid)
            {
                return false;
            }

            // A null list makes "?.Count > 0" compare null with 0, which is false, so null counts
            // as empty.
            bool sourceNotEmpty = sourceEntities?.Count > 0;
            bool targetNotEmpty = targetEntities?.Count > 0;

            return sourceNotEmpty && targetNotEmpty;
        }

        /// <summary>
        /// Get the stop Templates.
        /// </summary>
        /// <param name="dropParameter">The commandParameter.</param>
        /// <returns>A List of StopTemplates.</returns>
        protected override List<StopTemplate> GetSourceStopTemplates(DropCommandParameter<RouteTemplate> dropParameter)
        {
            // OfType drops the Locations in a mixed selection, and only ServiceableStopTemplate
            // instances are kept. For example, [Location, ServiceableStopTemplate, plain
            // StopTemplate] yields a single item.
            return dropParameter.SourceEntities.OfType<StopTemplate>().Where(s => s is ServiceableStopTemplate).ToList();
        }

        /// <summary>
        /// Executes "Insert first" ation.
        /// </summary>
        /// <param name="commandParameter">The commandParameter.</param>
        protected override void InsertFirstExecute(object commandParameter)
        {
            DropCommandParameter<RouteTemplate> dropParameter = commandParameter as DropCommandParameter<RouteTemplate>;

            if (dropParameter == null)
            {
                return;
            }

            // The covariant cast to IEnumerable accepts lists typed to any implementing type. The
            // full mixed list of locations and stop templates is passed to the service.
            List<IStopTemplateLocationContainer> sourceIStopTemplateLocationContainers = (dropParameter.SourceEntities as IEnumerable<IStopTemplateLocationContainer>).ToList();
            // Only the first target receives the drop. CommandCanExecute requires at least one
            // target.
            RouteTemplate targetRouteTemplate = dropParameter.TargetEntities[0];

            RouteTemplateManipulationService.MoveStopTemplateLocationContainerToStartOfRouteTemplate(
                    sourceIStopTemplateLocationContainers,
                    targetRouteTemplate);
        }

        /// <summary>
        /// Executes "Insert last" ation.
        /// </summary>
        /// <param name="commandParameter">The commandParameter.</param>
        protected override void InsertLastExecute(object commandParameter)
        {
            DropCommandParameter<RouteTemplate> dropParameter = commandParameter as DropCommandParameter<RouteTemplate>;

            if (dropParameter == null)
            {
                return;
            }

            List<IStopTemplateLocationContainer> sourceIStopTemplateLocationContainers = (dropParameter.SourceEntities as IEnumerable<IStopTemplateLocationContainer>).ToList();
            RouteTemplate targetRouteTemplate = dropParameter.TargetEntities[0];

            RouteTemplateManipulationService.MoveStopTemplateLocationContainerToEndOfRouteTemplate(
                    sourceIStopTemplateLocationContainers,
                    targetRouteTemplate);
        }

        /// <summary>
        /// Executes "Insert to best position" ation.
        /// </summary>
        /// <param name="commandParameter">The commandParameter.</param>
        protected override void InsertToBestPositionExecute(object commandParameter)
        {
            DropCommandParameter<RouteTemplate> dropParameter = commandParameter as DropCommandParameter<RouteTemplate>;

            if (dropParameter == null)
            {
                return;
            }

            List<IStopTemplateLocationContainer> sourceIStopTemplateLocationContainers = (dropParameter.SourceEntities as IEnumerable<IStopTemplateLocationContainer>).ToList();
            RouteTemplate targetRouteTemplate = dropParameter.TargetEntities[0];

            RouteTemplateManipulationService.MoveStopTemplateLocationContainerToRouteTemplate(
                    sourceIStopTemplateLocationContainers,
                    targetRouteTemplate);
        }

        /// <summary>
        /// Returns true only when the list holds at least one Location and at least one
        /// StopTemplate. The direct cast requires the list to be
        /// IEnumerable&lt;IStopTemplateLocationContainer&gt;, which the caller checks first.
        /// </summary>
        private bool ContainsBothLocationsAndStopTemplates(IList sourceEntities)
        {
            int locationsCount = ((IEnumerable<IStopTemplateLocationContainer>)sourceEntities)
                .Where(s => s is Location)
                .Count();

            int stopTemplatesCount = ((IEnumerable<IStopTemplateLocationContainer>)sourceEntities)
                .Where(s => s is StopTemplate)
                .Count();

            return locationsCount > 0 && stopTemplatesCount > 0;
        }

        /// <summary>
        /// Provides context menu for dragging and dropping locations to route templates.
        /// </summary>
        /// <param name="targetEntities">Route template drag and drop target.</param>
        /// <param name="sourceEntities">Dragged locations or stop templates.</param>
        /// <param name="position">Drop position.</param>
        /// <returns>Drag and drop actions for locations and stop templates.</returns>
        public override DragDropActions GetDragDropActions(List<RouteTemplate> targetEntities, IList sourceEntities, DropPosition position = DropPosition.None)
        {
            IEnumerable<IStopTemplateLocationContainer> sourceIStopTemplateLocationContainers =
                sourceEntities as IEnumerable<IStopTemplateLocationContainer>;

            // This class offers actions only for mixed selections. A list of only locations or
            // only stop templates gets null, meaning no actions from here.
            if (sourceIStopTemplateLocationContainers == null
                || !ContainsBothLocationsAndStopTemplates(sourceEntities))
            {
                return null;
            }

            var parameter = new DropCommandParameter<RouteTemplate>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position,
            };

            var contextMenuItems = CreateContextMenuItems(parameter, false);
            // Direct placement is disabled, so the drop always goes through the context menu. The
            // default item is the one registered under the location-to-route-template action id.
            var dragDrop = new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems,
                DefaultMenuItem = contextMenuItems.FindMenuItem(DragDropSettings.LocationToRouteTemplateDefaultActionId)
            };

            return dragDrop;
        }
    }
}
