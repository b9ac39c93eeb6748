/*
 * Supplies drag-and-drop actions for dropping onto route templates. Subclasses choose the actions,
 * read the dragged stop templates and carry out the plain insert commands. CreateContextMenuItems
 * builds the insert-first, insert-last and best-position entries and, when asked, three copy
 * entries that run here. The copy entries turn the dragged stop templates into service locations
 * and pass them to the route template manipulation service for the first target. Every entry gets
 * the same command parameter; the copy commands cast it to DropCommandParameter<RouteTemplate> and
 * refuse or do nothing when it is anything else.
 */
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
    public abstract class RouteTemplateDragDropActions : IEntityDragDropActions<RouteTemplate>
    {
        protected IRouteTemplateManipulationService RouteTemplateManipulationService;
        protected DragDropSettings DragDropSettings;

        private readonly ICustomLogger _customLogger;

        protected abstract void InsertFirstExecute(object commandParameter);
        protected abstract void InsertLastExecute(object commandParameter);
        protected abstract void InsertToBestPositionExecute(object commandParameter);
        protected abstract bool CommandCanExecute(object commandParameter);

        /// <summary>
        /// Supplies the dragged stop templates for a drop; the copy commands and their can-execute
        /// check read the source only through this.
        /// </summary>
        protected abstract List<StopTemplate> GetSourceStopTemplates(DropCommandParameter<RouteTemplate> dropParameter);

        public abstract DragDropActions GetDragDropActions(List<RouteTemplate> targetEntities, IList sourceEntities, DropPosition position = DropPosition.NotSpecified);

        protected RouteTemplateDragDropActions(IRouteTemplateManipulationService routeManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger)
        {
            RouteTemplateManipulationService = routeManipulationService;
            _customLogger = customLogger;
            // Only the drag-drop part of the core settings is kept; the logger is handed to every
            // menu item built below.
            DragDropSettings = coreSettings.DragDropSettings;
        }

        protected List<IContextMenuItem> CreateContextMenuItems(object commandParameter, bool addCopyMenuItems)
        {
            var contextMenuItems = new List<IContextMenuItem>();
            contextMenuItems.Add(new ContextMenuItem("InsertFirst", ProjectResources.InsertFirstCaption, ProjectResources.InsertFirstTooltip, InsertFirstExecute, CommandCanExecute, commandParameter, _customLogger));
            contextMenuItems.Add(new ContextMenuItem("InsertLast", ProjectResources.InsertLastCaption, ProjectResources.InsertLastTooltip, InsertLastExecute, CommandCanExecute, commandParameter, _customLogger));
            contextMenuItems.Add(new ContextMenuItem("InsertToBestPosition", ProjectResources.InsertStopTemplatesToBestPositionCaption, ProjectResources.InsertStopTemplatesToBestPositionTooltip, InsertToBestPositionExecute, CommandCanExecute, commandParameter, _customLogger));


            // The copy entries use StopTemplateCommandCanExecute instead of CommandCanExecute, so
            // they are enabled only when stop templates are dragged onto route templates that can
            // all be modified.
            if (addCopyMenuItems)
            {
                contextMenuItems.Add(new ContextMenuItem("InsertCopyFirst", ProjectResources.InsertCopyFirstCaption, ProjectResources.InsertCopyFirstTooltip, InsertCopyFirstExecute, StopTemplateCommandCanExecute, commandParameter, _customLogger));
                contextMenuItems.Add(new ContextMenuItem("InsertCopyLast", ProjectResources.InsertCopyLastCaption, ProjectResources.InsertCopyLastTooltip, InsertCopyLastExecute, StopTemplateCommandCanExecute, commandParameter, _customLogger));
                contextMenuItems.Add(new ContextMenuItem("InsertCopyToBestPosition", ProjectResources.InsertCopyToBestPositionCaption, ProjectResources.InsertCopyToBestPositionTooltip, InsertCopyToBestPositionExecute, StopTemplateCommandCanExecute, commandParameter, _customLogger));
            }

            // At least three entries are always added above, so index 0 exists; marking it makes
            // the insert-first entry open a new group.
            contextMenuItems[0].StartsNewGroup = true;
            return contextMenuItems;
        }

        protected bool StopTemplateCommandCanExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
            {
                return false;
            }

            var stopTemplates = GetSourceStopTemplates(parameter);
            var targetRouteTemplates = parameter.TargetEntities;

            // All returns true for an empty target list, so an empty list passes here and is
            // rejected by the count test below instead.
            if (!targetRouteTemplates.All(t => t.CanModifyRouteTemplate()))
            {
                return false;
            }

            // Example: two dragged stop templates onto one modifiable route template give true;
            // zero stop templates give false.
            var sourceRequirementMet = stopTemplates != null && stopTemplates.Count > 0;
            var targetRequirementMet = targetRouteTemplates != null && targetRouteTemplates.Count > 0;

            return sourceRequirementMet && targetRequirementMet;
        }

        protected List<ServiceLocation> GetSourceTemplateLocations(DropCommandParameter<RouteTemplate> dropParameter)
        {
            var stopTemplates = GetSourceStopTemplates(dropParameter);
            var locations = new List<ServiceLocation>();

            foreach (var stopTemplate in stopTemplates)
            {
                // The result keeps one entry per stop template, in the same order. A location that
                // is not a ServiceLocation becomes a null entry because of the as cast.
                locations.Add(stopTemplate.Location as ServiceLocation);
            }

            return locations;
        }

        private void InsertCopyFirstExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
            {
                return;
            }

            // Layover and mid-route depot stop templates are not copied: if any dragged template
            // is one of them, nothing is inserted.
            if (GetSourceStopTemplates(parameter).Any(st => st is LayoverStopTemplate || st is MidRouteDepotStopTemplate))
            {
                return;
            }

            var sourceLocations = GetSourceTemplateLocations(parameter);
            // Only the first target route template receives the copies, even when several were
            // targeted.
            var routeTemplate = parameter.TargetEntities[0];
            RouteTemplateManipulationService.InsertStopTemplatesAtStartOfRouteTemplate(sourceLocations, routeTemplate);
        }

        private void InsertCopyLastExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
            {
                return;
            }

            if (GetSourceStopTemplates(parameter).Any(st => st is LayoverStopTemplate || st is MidRouteDepotStopTemplate))
            {
                return;
            }

            var sourceLocations = GetSourceTemplateLocations(parameter);
            var routeTemplate = parameter.TargetEntities[0];
            // Same path as the insert-copy-first command, but the service appends the locations at
            // the end of the route template.
            RouteTemplateManipulationService.InsertStopTemplatesAtEndOfRouteTemplate(sourceLocations, routeTemplate);
        }

        private void InsertCopyToBestPositionExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<RouteTemplate>;
            if (parameter == null)
            {
                return;
            }

            if (GetSourceStopTemplates(parameter).Any(st => st is LayoverStopTemplate || st is MidRouteDepotStopTemplate))
            {
                return;
            }

            var sourceLocations = GetSourceTemplateLocations(parameter);
            var routeTemplate = parameter.TargetEntities[0];
            // The position of each location within the route template is left to the manipulation
            // service.
            RouteTemplateManipulationService.InsertStopTemplatesToRouteTemplate(sourceLocations, routeTemplate);
        }

        #region IContextMenuActions

        /// <summary>
        /// Always the middle position, the same value the manifest context menu actions report.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex { get { return ContextMenuOrderIndex.MiddleMenuItem; } }

        #endregion
    }
}
