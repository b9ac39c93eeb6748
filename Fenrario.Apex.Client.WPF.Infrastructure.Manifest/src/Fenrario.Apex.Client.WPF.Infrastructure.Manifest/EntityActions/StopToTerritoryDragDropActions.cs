/*
 * Handles stops dropped onto a territory by overriding the two placement hooks of the generic
 * stop-to-entity base. One hook asks the territory service for the best position under a placement
 * goal, and the other places stops at a position the caller picks. Both copy the dragged stops,
 * take the first target territory and run the service call on a background thread, so the drop
 * returns at once.
 */
using System.Collections;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
  public class StopToTerritoryDragDropActions : StopToEntityDragDropActions<Territory>
  {
    #region Constructors
    /// <summary>
    /// All three dependencies go straight to the base class, and nothing is stored here.
    /// </summary>
    public StopToTerritoryDragDropActions(ITerritoryManipulationService territoryManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger) : base(territoryManipulationService, coreSettings, customLogger)
    {
    }
    #endregion Constructors

    #region Methods
    /// <summary>
    /// Move all source stops to target entity
    /// </summary>
    protected override void MoveStopsToEntity(DropCommandParameter<Territory> dropParameter,  MoveRecurringOrderOptions.PlacementMethodType? placement, AutomaticPlacementGoal? goal , bool ignoreAllContraints = false)
    {
      if (dropParameter == null) return;
      // SourceEntities must be a sequence of Stop. Copying it on this thread keeps the background
      // work independent of later changes to that collection.
      List<Stop> Stops = new List<Stop>(dropParameter.SourceEntities as IEnumerable<Stop>);
      List<Territory> targetTerritories = dropParameter.TargetEntities;
      // Only the first target is used, so TargetEntities needs at least one territory.
      Territory targetTerritory = targetTerritories[0];

      // The goal and the ignore-constraints flag pass straight through to the best-position
      // search.
      ThreadHelper.RunInBackground(() => _territoryManipulationService.MoveStopsToBestPositionTerritory(Stops, targetTerritory, placement, goal, ignoreAllConstraints: ignoreAllContraints));
    }

    /// <summary>
    /// Move all source stops to target entity
    /// </summary>
    protected override void MoveStopsToEntity(DropCommandParameter<Territory> dropParameter, MoveRecurringOrderOptions.PlacementMethodType? placement, OnTerritoryPlacement.Position position, bool ignoreAllContraints = false)
    {
      if (dropParameter == null) return;
      List<Stop> Stops = new List<Stop>(dropParameter.SourceEntities as IEnumerable<Stop>);
      List<Territory> targetTerritories = dropParameter.TargetEntities;
      Territory targetTerritory = targetTerritories[0];

      // The caller picks the position within the territory here, not a goal.
      ThreadHelper.RunInBackground(() => _territoryManipulationService.MoveStopsToTerritory(Stops, targetTerritory, placement, position));
    }
    #endregion Methods
  }
}
