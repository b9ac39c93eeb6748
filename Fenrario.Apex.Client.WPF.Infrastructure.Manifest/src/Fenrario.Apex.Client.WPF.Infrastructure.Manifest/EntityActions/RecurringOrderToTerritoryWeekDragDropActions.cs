/*
 * Moves recurring orders dropped onto a territory week by passing them to the territory
 * manipulation service on a background thread. Both overloads turn the drop's source entities into
 * a list of recurring orders and take the first target week. They pass that week's territory and
 * time unit number along with the caller's placement choices. One overload lets the service pick
 * the best position for a goal; the other places at a given position.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class RecurringOrderToTerritoryWeekDragDropActions : RecurringOrderToEntityDragDropActions<TerritoryWeek>
    {
        #region Constructor

        public RecurringOrderToTerritoryWeekDragDropActions(ITerritoryManipulationService territoryManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger)
            : base(territoryManipulationService, coreSettings, customLogger)
        {

        }

        #endregion //Constructor

        #region Interface

        /// <summary>
        /// Automatic variant: the service chooses the best position in the territory for the goal,
        /// and ignoreAllContraints is forwarded unchanged.
        /// </summary>
        protected override void MoveRecurringOrdersToEntity(DropCommandParameter<TerritoryWeek> dropParameter, MoveRecurringOrderOptions.PlacementMethodType? placement, AutomaticPlacement.AutomaticPlacementGoal? goal, bool ignoreAllContraints = false)
        {
            if (dropParameter == null)
                return;

            // Cast throws if any source entity is not a RecurringOrder, and ToList builds the list
            // before the background call reads it.
            var recurringOrders = dropParameter.SourceEntities.Cast<RecurringOrder>().ToList();
            var targetEntitiesList = dropParameter.TargetEntities.ToList();

            // Only the first target week is used, and an empty target list throws here.
            var placementTerritory = targetEntitiesList[0];

            ThreadHelper.RunInBackground(() => _territoryManipulationService.MoveRecurringOrdersToBestPositionTerritory(recurringOrders, placementTerritory.Territory, placement, goal, ignoreAllContraints, placementTerritory.TimeUnitNumber), true);
        }

        /// <summary>
        /// Explicit variant: orders go to the given position in the week's territory, with no goal
        /// and no constraint override.
        /// </summary>
        protected override void MoveRecurringOrdersToEntity(DropCommandParameter<TerritoryWeek> dropParameter, MoveRecurringOrderOptions.PlacementMethodType? placement, OnTerritoryPlacement.Position position, bool ignoreAllContraints = false)
        {
            if (dropParameter == null)
                return;

            var recurringOrders = dropParameter.SourceEntities.Cast<RecurringOrder>().ToList();
            var targetEntitiesList = dropParameter.TargetEntities.ToList();

            var placementTerritory = targetEntitiesList[0];

            ThreadHelper.RunInBackground(() => _territoryManipulationService.MoveRecurringOrdersToTerritory(recurringOrders, placementTerritory.Territory, placement, position, placementTerritory.TimeUnitNumber), true);
        }

        #endregion //Interface

    }
}
