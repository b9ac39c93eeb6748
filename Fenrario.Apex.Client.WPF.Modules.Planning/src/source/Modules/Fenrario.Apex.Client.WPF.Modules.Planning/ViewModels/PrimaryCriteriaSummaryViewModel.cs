/*
 * Keeps a summary of territory-creation target values for one active pass and a chosen set of
 * recurring orders. Populate stores the orders, pass and ignore flags, then RefreshSummary starts
 * the base class's background worker, but only while a pass is set. The constructor subscribes to
 * pass-update events and OnDispose removes that subscription; when an update carries a pass with
 * the active pass's entity key, the stored pass is replaced and the worker reruns. Retrieve asks
 * the territory creation service for values, while Calculate computes them locally with
 * TerritoryCalculator.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class PrimaryCriteriaSummaryViewModel : PrimaryCriteriaBaseViewModel
    {
        #region fields

        /// <summary>
        /// Set only by Populate and passed to the service as IgnoreConstraints in Retrieve.
        /// </summary>
        private CreateTerritoriesParameters.IgnoreFlags _ignoreFlags;

        #endregion

        #region constructors

        public PrimaryCriteriaSummaryViewModel(IEventAggregator eventAggregator, ITerritoryCreationService territoryCreationService, ICustomLogger logger, ITerritoryDataStore datastore)
            : base(eventAggregator, territoryCreationService, logger, datastore)
        {
            // Paired with the Unsubscribe in OnDispose, so a disposed summary stops reacting to
            // pass updates.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesPass>>().Subscribe(HandleUpdatedDetails);
        }

        #endregion

        #region methods

        /// <summary>
        /// The fields are assigned before RefreshSummary because its pass check reads _activePass;
        /// with a null pass nothing is recalculated and earlier results stay as they were.
        /// </summary>
        public void Populate(List<RecurringOrder> recurringOrders, CreateTerritoriesPass pass, CreateTerritoriesParameters.IgnoreFlags ignoreFlags)
        {
            this.SelectedRecurringOrders = recurringOrders;
            _activePass = pass;
            _ignoreFlags = ignoreFlags;

            this.RefreshSummary();
        }

        public void RefreshSummary()
        {
            // Without an active executing pass we should not refresh
            if (_activePass != null)
            {
                this.RunBackgroudWorker();
            }
        }

        #endregion

        #region protected methods

        protected override CreateTerritoriesTargetValues Retrieve()
        {
            var parameters = new CreateTerritoriesParameters();

            // Without an active pass, PassEntityKey keeps its default value.
            if (_activePass != null)
            {
                parameters.PassEntityKey = _activePass.EntityKey;
            }

            parameters.IgnoreConstraints = _ignoreFlags;

            // The service receives the domain instances behind the selected order view models, not
            // the view models themselves.
            return _territoryCreationService.CalculateCreateTerritoriesValuesForPass(parameters, this.SelectedRecurringOrders.Select(r => r.DomainInstance));
        }

        protected override CreateTerritoriesTargetValues Calculate()
        {
            // If the order retrieval check fails, empty target values are returned instead of
            // calculating from incomplete orders.
            if (CheckAndWaitForOrderRetrieval() == false)
            {
                return new CreateTerritoriesTargetValues();
            }

            var NumberOfTimeUnits = PlanningSessionContext.Current.Session.NumberOfTimeUnits;

            // An empty selection means "all orders": the fallback branch uses every recurring
            // order in the data store.
            if (SelectedRecurringOrders.Any())
            {
                return TerritoryCalculator.CalculateCreateTerritoriesTargets(_activePass, SelectedRecurringOrders, NumberOfTimeUnits);
            }
            else
            {
                var allSelectedRecurringOrders = _territoryDataStore.GetRecurringOrders();
                return TerritoryCalculator.CalculateCreateTerritoriesTargets(_activePass, allSelectedRecurringOrders.ToList(), NumberOfTimeUnits);
            }
        }

        protected override void OnDispose()
        {
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<CreateTerritoriesPass>>().Unsubscribe(HandleUpdatedDetails);

            base.OnDispose();
        }

        #endregion

        #region event handling

        /// <summary>
        /// Matches on EntityKey, not on reference, because updates arrive as new instances. Only
        /// the first match is used, and it replaces the stored pass so later calculations see its
        /// new data. Updates are ignored while no pass is active.
        /// </summary>
        private void HandleUpdatedDetails(List<CreateTerritoriesPass> updatedPassess)
        {
            if (_activePass != null)
            {
                foreach (var passToCheck in updatedPassess)
                {
                    if (passToCheck.EntityKey == _activePass.EntityKey)
                    {
                        _activePass = passToCheck;

                        this.RunBackgroudWorker();
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
