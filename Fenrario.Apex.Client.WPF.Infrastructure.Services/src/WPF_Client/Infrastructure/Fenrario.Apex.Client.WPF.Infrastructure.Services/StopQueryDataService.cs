/*
 * Loads the stops of every route in the effective region context through the query service, page
 * by page, and flattens them into one list that also holds synthetic departure and arrival depot
 * stops. The effective context is an explicit override when one is set, and otherwise the context
 * last received from RegionContextChangeCompletedEvent. EntityDataServiceContextChanged tells
 * listeners whenever that effective context changes. The event subscription made in the
 * constructor is released in OnDispose.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class StopQueryDataService : EntityDataService, IEntityDataService<Stop>
    {
        private SingleRegionContext _regionContextOverride;
        public event Action EntityDataServiceContextChanged;
        private SingleRegionContext _regionContext;
        private readonly IEventAggregator _eventAggregator;

        #region default getters & setters

        public bool HandleServerErrors { get; set; }
        public bool RetrieveFromSessionCache { get; set; }
        public bool ReinitializeCacheAfterNonCacheableItemUpdate { get; set; }

        #endregion

        #region Constructors

        public StopQueryDataService(IUnityContainer container, ICustomLogger logger, IQueryService queryService,
            IEventAggregator eventAggregator, SingleRegionContext regionContext)
            : base(container, logger, queryService)
        {
            _eventAggregator = eventAggregator;
            _regionContext = regionContext;

            _eventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Subscribe(HandleRegionContextChangeCompletedEvent);
        }

        #endregion

        #region IEntityDataService Implementation

        public List<Stop> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Sorting by ascending EntityKey gives every page request the same order, so page
            // boundaries do not shift between requests; any order the caller set is replaced.
            SortingDetail[] sortingDetails = new SortingDetail[]
            {
                new SortingDetail
                {
                    Property = "EntityKey",
                    Direction = SortingDetail.OrderType.Ascending
                }
            };

            // TotalPages from the response is needed by the loop condition below.
            options.ReturnTotalPages = true;
            options.Order = sortingDetails;

            var request = CreateRetrieveRequest(options);

            var stops = new List<Stop>();

            var channel = (IClientChannel)QueryService;

            var originalTimeoutSetting = channel.OperationTimeout;

            try
            {
                using (Logger.CreateDebugScope("Retrieving Routes with Stops"))
                {
                    // The timeout is two minutes for this retrieval only; the finally block
                    // restores the original value on success or failure.
                    channel.OperationTimeout = TimeSpan.FromMinutes(2);

                    RetrieveResponse response;

                    do
                    {
                        response = QueryService.Retrieve(request);

                        // Each item is a route. Example: a route with an origin depot and three
                        // stops whose last stop is not its destination adds five entries:
                        // departure depot, the three stops, then arrival depot.
                        foreach (Route route in response.RetrieveResult.Items)
                        {
                            if (route.OriginDepot != null)
                            {
                                stops.Add(new DepartureDepotStop(route));
                            }

                            foreach (Stop stop in route.Stops)
                            {
                                // Each stop gets a back-reference to its route.
                                stop.Route = route;

                                stops.Add(stop);
                            }

                            if (!route.LastStopIsDestination)
                            {
                                stops.Add(new ArrivalDepotStop(route));
                            }
                        }

                        // With TotalPages of 3, pages 0, 1 and 2 are fetched and the loop ends
                        // when the index reaches 3; an empty page also ends it early.
                        request.options.PageIndex++;

                    } while (response.RetrieveResult.Items.Length > 0 && request.options.PageIndex < response.RetrieveResult.TotalPages);

                    foreach (var entity in stops)
                    {
                        entity.PopulateCustomProperties();
                    }
                }
            }
            catch (Exception e)
            {
                // When HandleServerErrors is set, the error is reported and the stops gathered
                // before the failure are still returned; otherwise it is rethrown with its stack
                // intact.
                if (HandleServerErrors)
                {
                    ServiceTool.HandleServerException(e, "QueryService.Retrieve", ProjectResources.DataRetrievalAction, Logger);
                }
                else
                {
                    throw;
                }
            }

            finally
            {
                channel.OperationTimeout = originalTimeoutSetting;
            }

            return stops;
        }

        public SingleRegionContext RegionContextOverride
        {
            get => _regionContextOverride;
            set
            {
                // Listeners are told only when the override actually changes; setting it to null
                // falls back to the region-change context.
                if (_regionContextOverride != value)
                {
                    _regionContextOverride = value;
                    EntityDataServiceContextChanged?.Invoke();
                }
            }
        }

        public SingleRegionContext RegionContext
        {
            get => RegionContextOverride ?? _regionContext;
            protected set => _regionContext = value;
        }

        #endregion

        #region Custom methods

        protected RetrieveRequest CreateRetrieveRequest(RetrievalOptions options)
        {
            return new RetrieveRequest(GetSessionHeader(), RegionContext, options);
        }

        protected override void OnDispose()
        {
            _eventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Unsubscribe(HandleRegionContextChangeCompletedEvent);
        }

        private void HandleRegionContextChangeCompletedEvent(RegionContextChangedEventPayload payload)
        {
            // The base context is always updated, but listeners are notified only when no override
            // is set, because with an override the effective context has not changed.
            RegionContext = payload.RegionContext;

            PublishEntityDataServiceContextChanged();
        }

        private void PublishEntityDataServiceContextChanged()
        {
            if (RegionContextOverride == null)
            {
                EntityDataServiceContextChanged?.Invoke();
            }
        }

        #endregion
    }
}
