/*
 * Handles recurring orders dropped on a territory by handing them to the territory manipulation
 * service on a background thread. Both overrides follow one pattern. They ignore a null parameter,
 * copy the dragged orders into a new list, take the first target territory and start the service
 * call through ThreadHelper.RunInBackground. The overload with an automatic placement goal asks
 * the service for the best position and passes the constraint flag on. The overload with an
 * on-territory position places the orders at that position and does not pass the flag.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using System.Collections;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class RecurringOrderToTerritoryDragDropActions : RecurringOrderToEntityDragDropActions<Territory>
    {
        #region Construtor
        public RecurringOrderToTerritoryDragDropActions(ITerritoryManipulationService territoryManipulationService, CorePersistableSettings coreSettings, ICustomLogger customLogger)
            : base(territoryManipulationService, coreSettings, customLogger)
        {

        }
        #endregion

        #region Base Class Implementation
        protected override void MoveRecurringOrdersToEntity(DropCommandParameter<Territory> dropParameter,
            MoveRecurringOrderOptions.PlacementMethodType? placement, 
            AutomaticPlacement.AutomaticPlacementGoal? goal,
            bool ignoreAllContraints = false)
        {
            if (dropParameter == null)
            { return; }

            // Copying into a new list gives the background work its own collection, so later
            // changes to the drag source's list do not change what gets moved.
            var recurringOrders = new List<RecurringOrder>(dropParameter.SourceEntities as IEnumerable<RecurringOrder>);
            var targetTerritories = dropParameter.TargetEntities;
            // Only the first target territory is used, and any others in TargetEntities are
            // ignored.
            var territory = targetTerritories[0];

            ThreadHelper.RunInBackground(() =>
            {
                this._territoryManipulationService.MoveRecurringOrdersToBestPositionTerritory(recurringOrders,
                    territory,
                    placement,
                    goal,
                    ignoreAllContraints);
              
            }, true);
        }

       
        protected override void MoveRecurringOrdersToEntity(DropCommandParameter<Territory> dropParameter,
            MoveRecurringOrderOptions.PlacementMethodType? placement,
            OnTerritoryPlacement.Position position, 
            bool ignoreAllContraints = false)
        {
            if (dropParameter == null)
            { return; }

            var recurringOrders = new List<RecurringOrder>(dropParameter.SourceEntities as IEnumerable<RecurringOrder>);
            var targetTerritories = dropParameter.TargetEntities;
            var territory = targetTerritories[0];

            ThreadHelper.RunInBackground(() =>
            {
                this._territoryManipulationService.MoveRecurringOrdersToTerritory(recurringOrders,
                    territory,
                    placement,
                    position);
                
            }, true);
        }

        #endregion

    }
}
