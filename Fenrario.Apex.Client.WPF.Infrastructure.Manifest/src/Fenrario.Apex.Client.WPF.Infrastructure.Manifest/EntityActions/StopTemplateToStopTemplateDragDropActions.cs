/*
 * Builds the drag-and-drop actions offered when stop templates are dropped onto another stop
 * template. GetDragDropActions wraps the drop in a DropCommandParameter and creates an "Insert"
 * item, which moves the dragged stop templates. When the dragged stops come from a different route
 * template than the target, it also adds an "InsertCopy" item, which passes their locations to the
 * service's insert methods. Both commands place the stops the same way: a target that is an
 * arrival depot means the end of the route, a departure depot means the start, and otherwise the
 * drop position decides between before and after the target stop.
 */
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
    public class StopTemplateToStopTemplateDragDropActions : IEntityDragDropActions<StopTemplate>
    {
        private IRouteTemplateManipulationService _routeTemplateManipulationService;
        private ICustomLogger _customLogger;
        /// <summary>
        /// Taken from the persisted core settings when the object is built; GetDragDropActions
        /// reads it to pick the default menu item.
        /// </summary>
        private DragDropSettings _dragDropSettings;

        public StopTemplateToStopTemplateDragDropActions(IRouteTemplateManipulationService routeTemplateManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger)
        {
            _routeTemplateManipulationService = routeTemplateManipulationService;
            _customLogger = customLogger;
            _dragDropSettings = coreSettings.DragDropSettings;
        }

        /// <summary>
        /// Insert is always at index 0 and the optional copy item at index 1; GetDragDropActions
        /// relies on this order when it picks the default item.
        /// </summary>
        private List<IContextMenuItem> CreateContextMenuItems(Object commandParameter, bool addCopyMenuItem)
        {
            var contextMenuItems = new List<IContextMenuItem>
            {
                new ContextMenuItem("Insert", ProjectResources.InsertCaption, ProjectResources.InsertTooltip, InsertExecute, StopTemplateCommandCanExecute, commandParameter, _customLogger)
                {
                    StartsNewGroup = true
                }
            };
            if (addCopyMenuItem)
                contextMenuItems.Add(new ContextMenuItem("InsertCopy", ProjectResources.InsertCopyCaption, ProjectResources.InsertCopyTooltip, InsertCopyExecute, StopTemplateInsertCopyCommandCanExecute, commandParameter, _customLogger));
            return contextMenuItems;
        }

        private void InsertCopyExecute(object commandParameter)
        {
            // Any other parameter type makes the as-cast yield null, so the command quietly does
            // nothing.
            var dropParameter = commandParameter as DropCommandParameter<StopTemplate>;
            if (dropParameter == null)
                return;
            // The copy path works from the dragged stops' locations, not from the stop template
            // objects themselves.
            var sourceStopTemplates = GetSourceTemplateLocations(dropParameter);
            // Only the first target is used; the can-execute check refuses to enable the command
            // without at least one target.
            var targetStopTemplate = dropParameter.TargetEntities[0];
            // Depot targets are tested before the drop position, so a drop onto the arrival depot
            // appends to its route whatever the position.
            if (targetStopTemplate is ArrivalDepotStopTemplate)
            {
                _routeTemplateManipulationService.InsertStopTemplatesAtEndOfRouteTemplate(sourceStopTemplates, targetStopTemplate.RouteTemplate);
            }
            else if (targetStopTemplate is DepartureDepotStopTemplate)
            {
                _routeTemplateManipulationService.InsertStopTemplatesAtStartOfRouteTemplate(sourceStopTemplates, targetStopTemplate.RouteTemplate);
            }
            else
            {
                // InsertIndicator counts as Before; After, AfterInsertIndicator and Unknown all
                // fall through to inserting after the target.
                if (dropParameter.Position == DropPosition.Before || dropParameter.Position == DropPosition.InsertIndicator)
                {
                    _routeTemplateManipulationService.InsertStopTemplatesBeforeStopTemplate(sourceStopTemplates, targetStopTemplate);
                }
                else
                {
                    _routeTemplateManipulationService.InsertStopTemplatesAfterStopTemplate(sourceStopTemplates, targetStopTemplate);
                }

            }
        }

        private void InsertExecute(object commandParameter)
        {
            var dropParameter = commandParameter as DropCommandParameter<StopTemplate>;
            if (dropParameter == null)
                return;
            // The dragged stop templates are moved directly, with arrival and departure depot
            // stops already filtered out.
            var sourceStopTemplates = GetSourceStopTemplates(dropParameter);
            var targetStopTemplate = dropParameter.TargetEntities[0];
            if (targetStopTemplate is ArrivalDepotStopTemplate)
            {
                _routeTemplateManipulationService.MoveStopTemplatesToEndOfRouteTemplate(sourceStopTemplates, targetStopTemplate.RouteTemplate);
            }
            else if (targetStopTemplate is DepartureDepotStopTemplate)
            {
                _routeTemplateManipulationService.MoveStopTemplatesToStartOfRouteTemplate(sourceStopTemplates, targetStopTemplate.RouteTemplate);
            }
            else
            {
                if (dropParameter.Position == DropPosition.Before || dropParameter.Position == DropPosition.InsertIndicator)
                {
                    _routeTemplateManipulationService.MoveStopTemplatesBeforeStopTemplate(sourceStopTemplates, targetStopTemplate);
                }
                else
                {
                    _routeTemplateManipulationService.MoveStopTemplatesAfterStopTemplate(sourceStopTemplates, targetStopTemplate);
                }

            }
        }

        /// <summary>
        /// Enables Insert only when at least one non-depot stop is dragged and a target exists, and
        /// the drop is not before a departure depot or after an arrival depot.
        /// </summary>
        private bool StopTemplateCommandCanExecute(object commandParameter)
        {
            var dropParameter = commandParameter as DropCommandParameter<StopTemplate>;
            if (dropParameter == null)
                return false;
            var sourceStopTemplates = GetSourceStopTemplates(dropParameter);
            var targetStopTemplates = dropParameter.TargetEntities;
            // Depot stops are filtered out first, so dragging only depot stops gives an empty list
            // and disables the command.
            var hasSourceStopTemplates = (sourceStopTemplates != null) && (sourceStopTemplates.Count > 0);
            var hasTargetStopTemplate = (targetStopTemplates != null) && (targetStopTemplates.Count > 0);
            if (!hasSourceStopTemplates || !hasTargetStopTemplate)
                return false;

            // Nothing may be placed before the departure depot, whether through the Before
            // position or the insert indicator.
            if (targetStopTemplates[0] is DepartureDepotStopTemplate)
            {
                if ((dropParameter.Position == DropPosition.InsertIndicator) || (dropParameter.Position == DropPosition.Before))
                    return false;
            }

            // Likewise nothing may be placed after the arrival depot.
            if (targetStopTemplates[0] is ArrivalDepotStopTemplate)
            {
                if ((dropParameter.Position == DropPosition.AfterInsertIndicator) || (dropParameter.Position == DropPosition.After))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Applies the same checks as StopTemplateCommandCanExecute, and also refuses copies of
        /// layover and mid-route depot stops.
        /// </summary>
        private bool StopTemplateInsertCopyCommandCanExecute(object commandParameter)
        {
            var dropParameter = commandParameter as DropCommandParameter<StopTemplate>;
            if (dropParameter == null)
                return false;

            var sourceStopTemplates = GetSourceStopTemplates(dropParameter);
            var targetStopTemplates = dropParameter.TargetEntities;
            var hasSourceStopTemplates = (sourceStopTemplates != null) && (sourceStopTemplates.Count > 0);
            var hasTargetStopTemplate = (targetStopTemplates != null) && (targetStopTemplates.Count > 0);
            if (!hasSourceStopTemplates || !hasTargetStopTemplate)
                return false;
            
            // A single such stop disables the whole copy; for example, dragging three stops where
            // one is a layover returns false.
            if (sourceStopTemplates.Any(st => st is LayoverStopTemplate || st is MidRouteDepotStopTemplate))
                return false;

            if (targetStopTemplates[0] is DepartureDepotStopTemplate)
            {
                if ((dropParameter.Position == DropPosition.InsertIndicator) || (dropParameter.Position == DropPosition.Before))
                    return false;
            }

            if (targetStopTemplates[0] is ArrivalDepotStopTemplate)
            {
                if ((dropParameter.Position == DropPosition.AfterInsertIndicator) || (dropParameter.Position == DropPosition.After))
                    return false;
            }
            return true;
        }


        private List<StopTemplate> GetSourceStopTemplates(DropCommandParameter<StopTemplate> dropParameter)
        {
            // Keeps the drag order and drops arrival and departure depot stops; GetDragDropActions
            // checks the IEnumerable<StopTemplate> type before any command can run.
            return (dropParameter.SourceEntities as IEnumerable<StopTemplate>).Where(s => !(s is ArrivalDepotStopTemplate || s is DepartureDepotStopTemplate)).ToList();
        }
        private List<ServiceLocation> GetSourceTemplateLocations(DropCommandParameter<StopTemplate> dropParameter)
        {
            var sourceStopTemplates = GetSourceStopTemplates(dropParameter);
            var sourceStopLocations = new List<ServiceLocation>();
            foreach (var st in sourceStopTemplates)
            {
                sourceStopLocations.Add(st.Location as ServiceLocation);
            }
            return sourceStopLocations;
        }
        public DragDropActions GetDragDropActions(List<StopTemplate> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Unknown)
        {
            // A drag of anything other than stop templates yields no actions at all.
            if (!(sourceEntities is IEnumerable<StopTemplate>))
                return null;
            var dropParameter = new DropCommandParameter<StopTemplate>() { TargetEntities = targetEntities, SourceEntities = sourceEntities, Position = position };
            List<IContextMenuItem> contextMenuItems;
            var templateList = new List<StopTemplate>(sourceEntities as IEnumerable<StopTemplate>);
            // Only the first source and the first target are compared. If both belong to the same
            // route template key, only Insert is offered; otherwise InsertCopy is added too.
            if (templateList.Count() > 0 && targetEntities.Count > 0 && templateList[0].RouteTemplate.EntityKey == targetEntities[0].RouteTemplate.EntityKey)
                contextMenuItems = CreateContextMenuItems(dropParameter, false);
            else
                contextMenuItems = CreateContextMenuItems(dropParameter, true);
            var dragDropActions = new DragDropActions()
            {
                PlacementAllowed = true,
                ContextMenuItems = contextMenuItems
            };

            // The copy item becomes the default only when the configured default action id
            // contains "Copy" and the copy item exists. For example, a "Copy" setting on a drop
            // within the same route still defaults to Insert, because only one item is built.
            if (!_dragDropSettings.StopTemplateToRouteTemplateDefaultActionId.Contains("Copy") || contextMenuItems.Count <= 1)
                dragDropActions.DefaultMenuItem = contextMenuItems[0];
            else
                dragDropActions.DefaultMenuItem = contextMenuItems[1];
            return dragDropActions;
        }

        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            // Always reports low priority, for whatever logic orders the context menu sources.
            get { return ContextMenuOrderIndex.Low; }
        }
    }
}
