/*
 * Handles stops dropped onto a territory week, like the territory drop but limited to one time
 * unit of that territory. Each override copies the dragged stops, reads the territory and time
 * unit number from the first target, and hands them to the territory service on a background
 * thread. The service then either searches for the best position under a goal or places the stops
 * at the chosen position.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using System.Collections;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
  public class StopToTerritoryWeekDragDropActions : StopToEntityDragDropActions<TerritoryWeek>
  {
    #region Constructors
    /// <summary>
    /// The service used below comes from the base class; this constructor only forwards its
    /// dependencies.
    /// </summary>
    public StopToTerritoryWeekDragDropActions(ITerritoryManipulationService territoryManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger) : base(territoryManipulationService, coreSettings, customLogger)
    {
    }
    #endregion Constructors

    #region Methods
    /// <summary>
    /// Move all source stops to target entity
    /// </summary>
    protected override void MoveStopsToEntity(DropCommandParameter<TerritoryWeek> dropParameter, MoveRecurringOrderOptions.PlacementMethodType? placement, AutomaticPlacementGoal? goal, bool ignoreAllContraints = false)
    {
      // A null parameter ends the drop without moving anything.
      if (dropParameter == null) return;
      // SourceEntities must be a sequence of Stop, copied here before the background call.
      List<Stop> Stops = new List<Stop>(dropParameter.SourceEntities as IEnumerable<Stop>);
      List<TerritoryWeek> targetTerritoryWeeks = dropParameter.TargetEntities;
      // The week is read as a TerritoryTimeUnit, whose Territory and TimeUnitNumber drive the
      // move, and only the first target counts.
      TerritoryTimeUnit territoryTimeUnit = targetTerritoryWeeks[0];
      // requiredTimeUnitNumber restricts the best-position search to the dropped week instead of
      // any week of the territory.
      ThreadHelper.RunInBackground(() => _territoryManipulationService.MoveStopsToBestPositionTerritory(Stops, territoryTimeUnit.Territory, placement, goal, ignoreAllConstraints: ignoreAllContraints, requiredTimeUnitNumber: territoryTimeUnit.TimeUnitNumber));
    }

    /// <summary>
    /// Move all source stops to target entity
    /// </summary>
    protected override void MoveStopsToEntity(DropCommandParameter<TerritoryWeek> dropParameter, MoveRecurringOrderOptions.PlacementMethodType? placement, OnTerritoryPlacement.Position position, bool ignoreAllContraints = false)
    {
      if (dropParameter == null) return;
      List<Stop> Stops = new List<Stop>(dropParameter.SourceEntities as IEnumerable<Stop>);
      List<TerritoryWeek> targetTerritoryWeeks = dropParameter.TargetEntities;
      TerritoryTimeUnit territoryTimeUnit = targetTerritoryWeeks[0];
      // The time unit number follows the position, so the explicit placement lands in the dropped
      // week.
      ThreadHelper.RunInBackground(() => _territoryManipulationService.MoveStopsToTerritory(Stops, territoryTimeUnit.Territory, placement, position, territoryTimeUnit.TimeUnitNumber));
    }
    #endregion Methods
  }
}
