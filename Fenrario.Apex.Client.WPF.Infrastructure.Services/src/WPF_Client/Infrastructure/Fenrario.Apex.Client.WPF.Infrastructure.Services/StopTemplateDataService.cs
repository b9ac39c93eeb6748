/*
 * Retrieves route templates page by page through the query service and returns the serviceable
 * stop templates they contain as one flat result. After each page, the public
 * OnRouteTemplateStopsRetrieved callback receives that page's route templates before their stops
 * are extracted. Region context handling mirrors the stop query service: an explicit override wins
 * over the context set by RegionContextChangeCompletedEvent, and EntityDataServiceContextChanged
 * signals a change in the effective context. The constructor subscribes to that event and
 * OnDispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    public partial class StopTemplateDataService : EntityDataService, IEntityDataService<ServiceableStopTemplate>
    {
        /// <summary>
        /// Called once per fetched page, including the final empty one, with that page's route
        /// templates.
        /// </summary>
        public Action<IEnumerable<RouteTemplate>> OnRouteTemplateStopsRetrieved;
        private SingleRegionContext _regionContextOverride;
        public event Action EntityDataServiceContextChanged;
        private SingleRegionContext _regionContext;
        IQueryService _queryService;
        private readonly IEventAggregator _eventAggregator;

        #region default getters & setters

        public bool HandleServerErrors { get; set; }
        public bool RetrieveFromSessionCache { get; set; }
        public bool ReinitializeCacheAfterNonCacheableItemUpdate { get; set; }

        #endregion

        #region Constructors

        public StopTemplateDataService(IUnityContainer container, ICustomLogger logger, IQueryService queryService,
                IEventAggregator eventAggregator, SingleRegionContext regionContext)
            : base(container, logger, queryService)
        {
            _eventAggregator = eventAggregator;
            _regionContext = regionContext;
            _queryService = queryService;

            _eventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Subscribe(HandleRegionContextChangeCompletedEvent);
        }

        #endregion

        #region IEntityDataService Implementation

        public RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Paging settings supplied by the caller are overwritten: retrieval always starts at
            // page 0 with pages of 2000 and no total item count.
            options.Paged = true;
            options.PageIndex = 0;
            options.ReturnTotalItems = false;
            options.PageSize = 2000; // default PageSize for paged request

            var resp = new RetrieveResponse();
            var request = CreateRetrieveRequest(options);

            try
            {
                var routeTemplates = new List<RouteTemplate>();
                var stopTemplates = new List<ServiceableStopTemplate>();

                do
                {
                    string paged = String.Format("Retrieving Paged={0}", options.Paged);

                    using (Logger.CreateDebugScope(paged))
                    {
                        // The proxy's timeout is raised to five minutes around each page request
                        // and set back afterwards.
                        var originalTimeoutSetting = ((IClientChannel)_queryService).OperationTimeout;
                        ((IClientChannel) _queryService).OperationTimeout = TimeSpan.FromMinutes(5);

                        Logger.LogInfo($"Route Template Retrieval - Retrieving Stop Templates from Stop Template List...");
                        resp = QueryService.Retrieve(request);
                        Logger.LogInfo($"Route Template Retrieval - Stop Templates for {resp.RetrieveResult.Items.Length} Route Templates retrieved from Stop Template List.");

                        ((IClientChannel) _queryService).OperationTimeout = originalTimeoutSetting;
                    }

                    // A fresh list per page is what ends the loop: when a page returns no items
                    // this list stays empty and the while condition fails, so the loop stops only
                    // after a request comes back empty.
                    routeTemplates = new List<RouteTemplate>();

                    foreach (var item in resp.RetrieveResult.Items)
                    {
                        var routeTemplate = item as RouteTemplate;
                        routeTemplates.Add(routeTemplate);
                    }

                    OnRouteTemplateStopsRetrieved?.Invoke(routeTemplates);

                    foreach (var routeTemplate in routeTemplates)
                    {
                        foreach (var stopTemplate in routeTemplate.Stops)
                        {
                            // Stops that are not ServiceableStopTemplate are left out; kept ones
                            // get a back-reference to their route template.
                            if (stopTemplate is ServiceableStopTemplate serviceableStop)
                            {
                                serviceableStop.RouteTemplate = routeTemplate;
                                stopTemplates.Add(serviceableStop);
                            }
                        }
                    }

                    options.PageIndex++;

                } while (routeTemplates.Any());

                // The last response is reused as the result, with its route template items
                // replaced by the flattened stop templates. Example: two pages of two route
                // templates with three serviceable stops each give 12 items and a TotalItems of
                // 12.
                resp.RetrieveResult.Items = stopTemplates.ToArray();
                resp.RetrieveResult.TotalItems = stopTemplates.Count;

                foreach (var entity in resp.RetrieveResult.Items)
                {
                    entity.PopulateCustomProperties();
                }

                // On success, any error state left in info by an earlier call is cleared.
                if (info != null)
                {
                    info.ErrorOccurred = false;
                    info.Exception = null;
                }
            }
            catch (Exception e)
            {
                // Info records the failure whether or not the error is then handled here.
                if (info != null)
                {
                    info.ErrorOccurred = true;
                    info.Exception = e;
                }

                if (HandleServerErrors)
                {
                    // When handled, the method returns the result of whatever response resp last
                    // held, not the stop templates collected so far.
                    ServiceTool.HandleServerException(e, "QueryService.Retrieve", ProjectResources.DataRetrievalAction, Logger);
                }
                else
                {
                    throw e;
                }
            }

            return resp.RetrieveResult;
        }

        public SingleRegionContext RegionContextOverride
        {
            get => _regionContextOverride;
            set
            {
                if (_regionContextOverride != value)
                {
                    _regionContextOverride = value;
                    EntityDataServiceContextChanged?.Invoke();
                }
            }
        }

        public SingleRegionContext RegionContext
        {
            // An override, when set, wins over the context from region change events.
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
            // Listeners hear of a region change only while no override is active, since an
            // override keeps the effective context unchanged.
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
