using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
  /// <summary>
  /// The actions available for dragging a Stop Template onto a Route Template
  /// </summary>
  public class StopTemplateToRouteTemplateDragDropActions: RouteTemplateDragDropActions
  {
    #region Constructors

    /// <summary>
    /// Constructor for the Stop to Route DragDrop Action container
    /// </summary>
    /// <param name="routeManipulationService">Service for updating a Route Template</param>
    /// <param name="coreSettings">The core settings being used</param>
    /// <param name="customLogger">For logging purposes</param>
    public StopTemplateToRouteTemplateDragDropActions(IRouteTemplateManipulationService routeManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger) 
        : base(routeManipulationService, coreSettings, customLogger)
    {
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Execute the insert first command passing in the given command parameter
    /// </summary>
    /// <param name="commandParameter">The command parameter for the command being executed</param>
    protected override void InsertFirstExecute(object commandParameter)
    {
      var dropParameter = commandParameter as DropCommandParameter<RouteTemplate>;
      if (dropParameter == null) return;

      List<StopTemplate> sourceServiceableStopTemplates = GetSourceStopTemplates(dropParameter);
      // Only the first target route template is used.
      RouteTemplate destinationRouteTemplate = dropParameter.TargetEntities[0];

      RouteTemplateManipulationService.MoveStopTemplatesToStartOfRouteTemplate(sourceServiceableStopTemplates, destinationRouteTemplate);
    }

    /// <summary>
    /// Execute the insert last command passing in the given command parameter
    /// </summary>
    /// <param name="commandParameter">The command parameter for the command being executed</param>
    protected override void InsertLastExecute(object commandParameter)
    {
      var dropParameter = commandParameter as DropCommandParameter<RouteTemplate>;
      if (dropParameter == null) return;

      List<StopTemplate> sourceServiceableStopTemplates = GetSourceStopTemplates(dropParameter);
      RouteTemplate destinationRouteTemplate = dropParameter.TargetEntities[0];

      RouteTemplateManipulationService.MoveStopTemplatesToEndOfRouteTemplate(sourceServiceableStopTemplates, destinationRouteTemplate);
    }

    /// <summary>
    /// Execute the insert to best position command passing in the given command parameter
    /// </summary>
    /// <param name="commandParameter">The command parameter for the command being executed</param>
    protected override void InsertToBestPositionExecute(object commandParameter)
    {
      var dropParameter = commandParameter as DropCommandParameter<RouteTemplate>;
      if (dropParameter == null) return;

      List<StopTemplate> sourceServiceableStopTemplates = GetSourceStopTemplates(dropParameter);
      RouteTemplate destinationRouteTemplate = dropParameter.TargetEntities[0];

      RouteTemplateManipulationService.MoveStopTemplatesToRouteTemplate(sourceServiceableStopTemplates, destinationRouteTemplate);
    }

    /// <summary>
    /// Gets the list of Stop Templates that are being dragged
    /// </summary>
    /// <param name="dropParameter">The drop command parameter</param>
    /// <returns>The list of Source Service Templates when doing a drag and drop</returns>
    protected override List<StopTemplate> GetSourceStopTemplates(DropCommandParameter<RouteTemplate> dropParameter)
    {
      // Depot templates are dropped from the dragged set. The as cast would give null for other
      // source types, and Where would then throw; GetDragDropActions only proceeds for IEnumerable
      // of StopTemplate.
      return (dropParameter.SourceEntities as IEnumerable<StopTemplate>).Where(s => s is ServiceableStopTemplate).ToList();
    }

    #endregion

    #region Protected Command CanExecute Methods

    /// <summary>
    /// Checks to make sure the command can execute
    /// </summary>
    /// <param name="commandParameter">The command passed to the command</param>
    /// <returns>True if the command should be executed</returns>
    protected override bool CommandCanExecute(object commandParameter)
    {
      return StopTemplateCommandCanExecute(commandParameter);
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Returns null when the dragged items are not a typed sequence of StopTemplate.
    /// </summary>
    public override DragDropActions GetDragDropActions(List<RouteTemplate> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Auto)
    {
      if (!(sourceEntities is IEnumerable<StopTemplate>)) return null;

      var dropParameter = new DropCommandParameter<RouteTemplate>
      {
        TargetEntities = targetEntities,
        SourceEntities = sourceEntities,
        Position = position
      };

      List<IContextMenuItem> contextMenuItems;
      var sourceStopTemplates = new List<StopTemplate>(sourceEntities as IEnumerable<StopTemplate>);
      string defaultAction = DragDropSettings.StopTemplateToRouteTemplateDefaultActionId;

      // Only the first dragged template decides whether the drop is onto its own route template.
      // Nothing is checked for an empty source or empty target list, and that case takes the other
      // branch.
      if (sourceStopTemplates.Count() > 0 && targetEntities.Count > 0 && sourceStopTemplates[0].RouteTemplate.EntityKey == targetEntities[0].EntityKey)
      {
        contextMenuItems = CreateContextMenuItems(dropParameter, false);
        // Every case-sensitive "Copy" is removed, so a default id such as "CopyInsertLast" becomes
        // "InsertLast" and matches an item in the same-route menu.
        defaultAction = defaultAction.Replace("Copy", String.Empty);
      }
      else
      {
        contextMenuItems = CreateContextMenuItems(dropParameter, true);
      }

      return
        new DragDropActions
        {
          PlacementAllowed = false,
          ContextMenuItems = contextMenuItems,
          DefaultMenuItem = contextMenuItems.FindMenuItem(defaultAction)
        };
    }

    #endregion
  }
}
