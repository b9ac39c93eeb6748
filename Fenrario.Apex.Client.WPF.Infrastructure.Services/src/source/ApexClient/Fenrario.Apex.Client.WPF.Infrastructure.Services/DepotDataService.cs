/*
 * Depot-specific data service built on LocationDataService<Depot>. When depots are saved, it also
 * publishes Location-level update events, and it swaps in a freshly resolved IQueryService before
 * every retrieval. Every action still goes through the base PublishEvent.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using IUserMessageService = Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Service class used to manage Depots.
    /// </summary>
    public class DepotDataService : LocationDataService<Depot>
    {
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUserMessageService _userMessageService;
        private readonly TerritoryManipulationService _territoryManipulationService;

        /// <summary>
        /// Initializes a new instance of DepotDataService.
        /// </summary>
        public DepotDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container,
                                IUserMessageService userMessageService, ICustomLogger logger, TerritoryManipulationService territoryManipulationService)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _userMessageService = userMessageService;
            _territoryManipulationService = territoryManipulationService;
        }

        private RegionContext GetRegionContext()
        {
            return SingleRegionContext.Current;
        }

        /// <summary>
        /// On Save, Location subscribers are told about the depots too, since depots fit into
        /// List&lt;Location&gt;. This happens before the base class's publishing runs.
        /// </summary>
        protected override void PublishEvent(ActionType action, List<Depot> itemsToSave, List<Depot> savedItems)
        {
            if (action == ActionType.Save)
            {
                // Publish Location Event
                var savedLocations = new List<Location>();
                // Both payload lists are separate List instances, and both are filled from
                // itemsToSave rather than savedItems. The extended event therefore carries the
                // same depots in each of its lists.
                savedLocations.AddRange(itemsToSave);
                var locations = new List<Location>();
                locations.AddRange(itemsToSave);
                EventAggregator.GetEvent<EntitiesUpdatedEvent<Location>>().Publish(locations);
                EventAggregator.GetEvent<EntitiesUpdatedEventEx<EntitiesUpdatedEventExPayload<Location>>>().Publish(new EntitiesUpdatedEventExPayload<Location>(savedLocations, locations));
            }
            base.PublishEvent(action, itemsToSave, savedItems);
        }

        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Replaces the base QueryService with one resolved from the container now, so each
            // retrieval uses whatever IQueryService is registered at that time.
            QueryService = Container.Resolve<IQueryService>();
            return base.RetrieveResults(options, info);
        }
    }
}
