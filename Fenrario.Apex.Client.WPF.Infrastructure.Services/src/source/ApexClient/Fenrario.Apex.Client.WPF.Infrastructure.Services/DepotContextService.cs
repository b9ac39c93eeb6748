using System;
using System.Reflection;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using IUserMessageService = Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Service class for managing a user's selected depot context.
    /// </summary>
    public class DepotContextService : IDepotContextService
    {
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _logger;
        private readonly RegionContextConfiguration _regionContextConfiguration;

        public DepotContextService(IUnityContainer container, IEventAggregator eventAggregator, IUserMessageService userMessageService, ServerPersistableDataService serverPersistableDataService,
                                   ICustomLogger logger)
        {
            _container = container;
            _logger = logger;
            _eventAggregator = eventAggregator;
            _userMessageService = userMessageService;
            // The "Default" configuration is read once, at construction. Later default changes are
            // made on this same instance.
            _regionContextConfiguration = serverPersistableDataService.RetrieveUserPersistableData<RegionContextConfiguration>("Default");
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Depot>>().Subscribe(HandleDepotDeletedEvent);
        }

        /// <summary>
        /// The default depot context for a user.
        /// </summary>
        public DepotContext DefaultDepotContext
        {
            get { return _regionContextConfiguration.DefaultDepotContext; }
        }

        /// <summary>
        /// Performs changes to loaded data based on the depot that is currently selected and saves the configured depot context as the new default if configured to do so.
        /// </summary>
        /// <param name="depot">The Depot to use for changing the depot context.</param>
        /// <param name="setDefault">Flag used to indicate if the configured depot context should be set as the new default depot context.</param>
        /// <param name="publish">Flag used to indicate if the depot context change should be published.</param>
        public void ChangeDepot(Depot depot, bool setDefault = false, bool publish = true)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                var depotContext = new DepotContext(depot);
                // Registered before the event is published, so the container already holds the new
                // context when subscribers run.
                _container.RegisterInstanceAsSingleton(depotContext, new RegionContextLifetimeManager());

                if (setDefault)
                {
                    // This only changes the in-memory configuration and does not persist it.
                    _regionContextConfiguration.DefaultDepotContext = depotContext;
                }

                if (publish)
                {
                    _eventAggregator.GetEvent<DepotContextChangedEvent>().Publish(
                        new DepotContextChangedEventPayload
                        {
                            DepotContext = depotContext
                        });
                }
            }
        }

        public void SetCurrentContextAsDefault()
        {
            // Makes the current depot context the default, whether it came from ChangeDepot or
            // elsewhere.
            _regionContextConfiguration.DefaultDepotContext = DepotContext.Current;
        }

        private void HandleDepotDeletedEvent(System.Collections.Generic.List<Depot> deletedDepots)
        {
            // Deleted depots are matched against the current one with List.Contains, which uses
            // Depot's equality.
            Depot currentDepot = DepotContext.Current.Depot;
            if (deletedDepots.Contains(currentDepot))
            {
                // With delete/multi-select, we could have deleted more than one depot. It doesn't matter which depot
                // name we put in the message because there will always only be one depot name in the deleted collection
                // if our selected(current) depot is in there.
                Depot deletedDepot = currentDepot;
                // Switches to a context with no depot, makes it the new default, and publishes the
                // change, so the deleted depot is no longer the default either.
                ChangeDepot(null, true);
                // Uses the depot captured before ChangeDepot, so the message names the depot that
                // was removed.
                string message = string.Format(ProjectResources.CurrentDepotDeletedMessage, deletedDepot);
                _userMessageService.ShowMessage(message, ProjectResources.SystemNotificationTitle);
            }
        }
    }
}
