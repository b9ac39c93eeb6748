/*
 * Turns edits to route templates and their stop templates into requests to the routing service,
 * which it resolves from the Unity container on every call. Each operation fills a request with
 * the current region context and a session header, calls the service inside a logger scope, and on
 * success refreshes the affected route templates through the refresh data service and publishes
 * Prism events. Bulk moves and deletes group stops by source route template and send one request
 * per group. Failed groups are collected and reported in one entity error message at the end.
 * Single-request operations pass failures to HandleServerException, which refreshes the named
 * entities and shows a stale-item message for stale-data faults, and otherwise hands off to
 * ServiceTool.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Holds no per-operation state between calls: every public method builds fresh requests, and
    /// the only shared state is the injected services and caches kept in the fields below.
    /// </summary>
    public class RouteTemplateManipulationService : IRouteTemplateManipulationService
    {
        /// <summary>
        /// Used both to resolve IRoutingService at each call and to resolve UserSession whenever a
        /// session header is built.
        /// </summary>
        IUnityContainer _container;
        IUserMessageService _userMessageService;
        ICustomLogger _logger;
        IEventAggregator _eventAggregator;
        /// <summary>
        /// Refreshes route templates by entity key; after a successful server change, this is how
        /// the client cache picks up the server's new state.
        /// </summary>
        IEntityRefreshDataService<RouteTemplate> _routeTemplateRefreshDataService;
        /// <summary>
        /// Reset as a whole after combine and balance, since both can change which templates a set
        /// holds or what they contain.
        /// </summary>
        IEntityCache<RouteTemplateSet> _routeTemplateSetCache;
        /// <summary>
        /// Read only by RefreshRoutes, which runs when building templates from routes fails with a
        /// stale-data fault.
        /// </summary>
        public IEntityRefreshDataService<Route> _routeRefreshDataService;
        /// <summary>
        /// Read after a move refresh to get the destination template's current DomainInstance for
        /// the next group's request.
        /// </summary>
        Core.Interfaces.IEntityDataService<RouteTemplate> _routeTemplateDataService;

        /// <summary>
        /// The userSession argument is not stored; GetSessionHeader resolves UserSession from the
        /// container instead, at each call.
        /// </summary>
        public RouteTemplateManipulationService(UserSession userSession,
            IUnityContainer container,
            IEntityRefreshDataService<RouteTemplate> routeTemplateRefreshDataService,
            IEntityRefreshDataService<Route> routeRefreshDataService,
            IEntityCache<RouteTemplateSet> routeTemplateSetCache,
            Core.Interfaces.IEntityDataService<RouteTemplate> routeTemplateDataService,
            IUserMessageService userMessageService,
            ICustomLogger logger,
            IEventAggregator eventAggregator)
        {
            _container = container;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            _routeTemplateRefreshDataService = routeTemplateRefreshDataService;
            _routeRefreshDataService = routeRefreshDataService;
            _routeTemplateSetCache = routeTemplateSetCache;
            _routeTemplateDataService = routeTemplateDataService;
            _logger = logger;

            // GetType() gives the runtime type, so a derived class logs under its own name.
            _logger.SetLoggerName(GetType());
        }

        #region Helpers
        /// <summary>
        /// Resolves UserSession anew on each call, so every request carries the Guid of whatever
        /// session the container holds at that moment.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            UserSession userSession = _container.Resolve<UserSession>();
            return new SessionHeader() { SessionGuid = userSession.Guid };
        }

        /// <summary>
        /// Returns the static current region context; every request in this class takes its context
        /// from here.
        /// </summary>
        protected RegionContext GetRegionContext()
        {
            return SingleRegionContext.Current;
        }

        /// <summary>
        /// Refreshes the templates in the cache.
        /// </summary>
        /// <param name="routes">The templates.</param>
        private void RefreshRouteTemplates(List<RouteTemplate> routes)
        {
            // Collects every key in list order with no de-duplication, so a template listed twice
            // is passed to Refresh twice.
            List<long> routeEntityKeys = new List<long>();
            foreach (RouteTemplate route in routes)
            {
                routeEntityKeys.Add(route.EntityKey);
            }
            _routeTemplateRefreshDataService.Refresh(routeEntityKeys);
        }

        /// <summary>
        /// Refreshes the given routes in the cache. Used for "stale data" exceptions when the calling action failed
        /// </summary>
        /// <param name="routes">The routes.</param>
        private void RefreshRoutes(List<Route> routes)
        {
            // Same key collection as RefreshRouteTemplates(List), but it refreshes Route entities
            // through the route refresh service instead.
            List<long> routeEntityKeys = new List<long>();
            foreach (Route route in routes)
            {
                routeEntityKeys.Add(route.EntityKey);
            }
            _routeRefreshDataService.Refresh(routeEntityKeys);
        }
        /// <summary>
        /// Refreshes one template, or two when a second distinct key is given. For example, (5, 9)
        /// refreshes [5, 9], while (5, 5) and (5, null) both refresh only [5]. This lets a move
        /// within one template avoid refreshing it twice.
        /// </summary>
        private void RefreshRouteTemplates(long route1EntityKey, long? route2EntityKey = null)
        {
            List<long> routeTemplateEntityKeys = new List<long>();
            routeTemplateEntityKeys.Add(route1EntityKey);
            // The comparison lifts route1EntityKey to long?, so it holds only when the second key
            // is present and differs from the first.
            if (route2EntityKey != null && route1EntityKey != route2EntityKey)
            {
                routeTemplateEntityKeys.Add((long)route2EntityKey);
            }
            _routeTemplateRefreshDataService.Refresh(routeTemplateEntityKeys);
        }
        #endregion

        #region Move methods for services

        /// <summary>
        /// Moves stops to a fixed placement. The single request object is reused: its keys, source
        /// instance and placement are overwritten for each source template group before that group
        /// is sent.
        /// </summary>
        private void MoveStopTemplates(List<StopTemplate> stops, TemplatePlacement placement)
        {
            MoveStopTemplatesRequest request = new MoveStopTemplatesRequest()
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader(),
            };

            // get a dictionary of list of stops by route template key
            IEnumerable<IGrouping<long, StopTemplate>> stopsGroupByRouteTemplate = stops.GroupBy(x => x.RouteTemplate.EntityKey);
            // create a list of stop location group by route template
            List<List<StopTemplate>> stopLocationListGroupByRouteTemplate = stopsGroupByRouteTemplate.Select(stopGroupByRouteTemplate => stopGroupByRouteTemplate.ToList()).ToList();

            // Filled with the source template of each group whose server call threw; these groups
            // are skipped for refresh and named in the final message.
            var suspectRouteTemplates = new List<RouteTemplate>();
            // you can only relocate stops from the same route template one at a time, as the route template will change for each destination route template
            foreach (var stopGroup in stopLocationListGroupByRouteTemplate)
            {
                long[] stopTemplateEntityKeys = new long[stopGroup.Count];
                for (Int32 i = 0; i < stopGroup.Count; i++)
                {
                    stopTemplateEntityKeys[i] = stopGroup[i].EntityKey;
                }

                // Each group comes from GroupBy, so it is never empty and stopGroup[0] always
                // exists; all its stops share one source template key.
                request.stopTemplateEntityKeys = stopTemplateEntityKeys;
                // The source instance is taken from the first stop; the others in the group have
                // the same RouteTemplate key but may hold different RouteTemplate objects.
                request.routeTemplateInstance = stopGroup[0].RouteTemplate.DomainInstance;
                request.placement = placement;

                // The bare catch takes any exception from resolving or calling the service. The
                // loop then goes on with the remaining groups instead of stopping at the first
                // failure.
                try
                {
                    using (_logger.CreateInfoScope("RouteTemplateManipulationService.MoveStopTemplates"))
                    {
                        _container.Resolve<IRoutingService>().MoveStopTemplates(request);
                    }
                }
                catch
                {
                    suspectRouteTemplates.Add(stopGroup[0].RouteTemplate);
                }
                // True only when this group's call did not throw and add its template to the
                // suspect list, so only successful moves are refreshed.
                if (!suspectRouteTemplates.Contains(stopGroup[0].RouteTemplate))
                {
                    // Refreshes the source template and the destination;
                    // RefreshRouteTemplates(long, long?) collapses them to one key when both are
                    // the same template.
                    RefreshRouteTemplates(stopGroup[0].RouteTemplate.EntityKey, placement.RouteTemplateInstance.EntityKey);
                    // Reads the destination back after the refresh, so later groups in this loop
                    // use the refreshed DomainInstance.
                    RouteTemplate destinationRouteTemplate = _routeTemplateDataService.RetrieveEntityByKey(placement.RouteTemplateInstance.EntityKey);
                    if (destinationRouteTemplate != null)
                    {
                        // This changes the caller's placement object, which the request also
                        // references. The next group therefore sends the refreshed destination
                        // instance, and the caller sees the change after return.
                        placement.RouteTemplateInstance = destinationRouteTemplate.DomainInstance;
                    }
                }
            }
            // One message for all failed groups, shown only after every group has been tried,
            // listing each suspect source template.
            if (suspectRouteTemplates.Any())
            {
                _userMessageService.ShowEntityErrorMessage(ProjectResources.MoveStopTemplatesFromMultipleRouteTemplatesError, ProjectResources.MoveStopTemplatesTitle, suspectRouteTemplates);
            }
        }

        /// <summary>
        /// Handles a mixed list of stop templates and service locations. If it holds only
        /// locations, it becomes a plain insert. Otherwise, stops are moved group by group, and the
        /// locations go out with those requests until one succeeds.
        /// </summary>
        private void MoveStopTemplateLocationContainer(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, TemplatePlacement placement)
        {
            // Only ServiceableStopTemplate items are kept as stops here; other stop template kinds
            // in the list, and items that are not stop templates, are left out.
            IEnumerable<IGrouping<long, StopTemplate>> stopsGroupByRouteTemplate
                = stopTemplateLocationContainer
                .Where(s => s is ServiceableStopTemplate)
                .Cast<StopTemplate>()
                .ToList()
                .GroupBy(x => x.RouteTemplate.EntityKey);

            // Items that are neither ServiceableStopTemplate nor ServiceLocation match neither
            // filter and are ignored.
            List<ServiceLocation> locations = stopTemplateLocationContainer.OfType<ServiceLocation>().ToList();
            MoveStopTemplatesAndLocationsRequest request = new MoveStopTemplatesAndLocationsRequest()
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader(),
            };
            // Location keys are set once before the loop, so they ride on the first group's
            // request and on any following request until a group succeeds.
            request.serviceLocationEntityKeys = locations.Select(l => l.EntityKey).ToArray();
            // With locations but no serviceable stops, nothing needs moving, so the locations are
            // inserted at the same placement. With neither, the loop below runs zero times and no
            // request is sent.
            if (!stopsGroupByRouteTemplate.Any() && locations.Any())
            {
                InsertStopTemplates(locations, placement);
                return;
            }

            // create a list of stop location group by route template
            List<List<StopTemplate>> stopLocationListGroupByRouteTemplate = stopsGroupByRouteTemplate.Select(stopGroupByRouteTemplate => stopGroupByRouteTemplate.ToList()).ToList();

            var suspectRouteTemplates = new List<RouteTemplate>();
            foreach (var stopGroup in stopLocationListGroupByRouteTemplate)
            {
                // Keys are built with LINQ here rather than the index loop used in
                // MoveStopTemplates; the array holds the same values in the same order.
                request.stopTemplateEntityKeys = stopGroup.Select(s => s.EntityKey).ToArray();
                request.routeTemplateInstance = stopGroup[0].RouteTemplate.DomainInstance;
                request.placement = placement;

                try
                {
                    using (_logger.CreateInfoScope("RouteTemplateManipulationService.MoveStopTemplatesAndLocations"))
                    {
                        _container.Resolve<IRoutingService>().MoveStopTemplatesAndLocations(request);
                    }
                }
                catch
                {
                    // Same rule as MoveStopTemplates: any exception marks this group's source as
                    // suspect and the loop continues.
                    suspectRouteTemplates.Add(stopGroup[0].RouteTemplate);
                }
                if (!suspectRouteTemplates.Contains(stopGroup[0].RouteTemplate))
                {
                    RefreshRouteTemplates(stopGroup[0].RouteTemplate.EntityKey, placement.RouteTemplateInstance.EntityKey);
                    // Once a group succeeds, the locations count as inserted, so later groups send
                    // an empty key array and do not insert them again. If the first group fails,
                    // its successor still carries them.
                    request.serviceLocationEntityKeys = new long[] { };
                    RouteTemplate destinationRouteTemplate = _routeTemplateDataService.RetrieveEntityByKey(placement.RouteTemplateInstance.EntityKey);
                    if (destinationRouteTemplate != null)
                    {
                        // Updates the shared placement so later groups target the destination as
                        // it stands after this move.
                        placement.RouteTemplateInstance = destinationRouteTemplate.DomainInstance;
                    }
                }
            }
            if (suspectRouteTemplates.Any())
            {
                _userMessageService.ShowEntityErrorMessage(ProjectResources.MoveStopTemplatesFromMultipleRouteTemplatesError, ProjectResources.MoveStopTemplatesTitle, suspectRouteTemplates);
            }
        }

        /// <summary>
        /// Inserts new stop templates for the given locations at a fixed placement, in one request.
        /// </summary>
        private void InsertStopTemplates(List<ServiceLocation> locations, TemplatePlacement placement)
        {
            InsertStopTemplatesRequest request = new InsertStopTemplatesRequest()
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader(),
            };

            // Keys keep the order of the locations list; an empty list sends an empty array.
            long[] serviceLocationEntityKeys = new long[locations.Count];

            for (Int32 i = 0; i < locations.Count; i++)
                serviceLocationEntityKeys[i] = locations[i].EntityKey;

            request.serviceLocationEntityKeys = serviceLocationEntityKeys;
            request.placement = placement;


            try
            {
                using (_logger.CreateInfoScope("RouteTemplateManipulationService.InsertStopTemplates"))
                {
                    _container.Resolve<IRoutingService>().InsertStopTemplates(request);
                }
            }
            catch (Exception e)
            {
                // On failure only the destination template is refreshed, and only for a stale-data
                // fault; no event is published and nothing is refreshed otherwise.
                HandleServerException(e, placement.RouteTemplateInstance.EntityKey, "InsertStopTemplates", ProjectResources.InsertStopTemplateError, _logger, true);
                return;
            }
            // Published only after a successful call, carrying the same location list that was
            // sent.
            _eventAggregator.GetEvent<LocationsAssignedToRouteTemplateEvent>().Publish(locations);
            RefreshRouteTemplates(placement.RouteTemplateInstance.EntityKey);
        }

        /// <summary>
        /// Overload that leaves the position to the server: each group goes to the best position in
        /// the destination template instead of a fixed placement.
        /// </summary>
        private void MoveStopTemplates(List<StopTemplate> stops, DomainInstance routeTemplatePlacementInstance)
        {
            // One request object is reused across groups, as in the fixed-placement move.
            MoveStopTemplatesToBestPositionRequest request = new MoveStopTemplatesToBestPositionRequest()
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader()
            };

            // get a dictionary of list of stops by route template key
            IEnumerable<IGrouping<long, StopTemplate>> stopsGroupByRouteTemplate = stops.GroupBy(x => x.RouteTemplate.EntityKey);
            // create a list of stop location group by route template
            List<List<StopTemplate>> stopLocationListGroupByRouteTemplate = stopsGroupByRouteTemplate.Select(stopGroupByRouteTemplate => stopGroupByRouteTemplate.ToList()).ToList();

            var suspectRouteTemplates = new List<RouteTemplate>();
            // you can only relocate stops from the same route template one at a time, as the route template will change for each destination route template
            foreach (var stopGroup in stopLocationListGroupByRouteTemplate)
            {
                long[] stopTemplateEntityKeys = new long[stopGroup.Count];
                for (Int32 i = 0; i < stopGroup.Count; i++)
                {
                    stopTemplateEntityKeys[i] = stopGroup[i].EntityKey;
                }

                request.stopTemplateEntityKeys = stopTemplateEntityKeys;
                request.routeTemplateInstance = stopGroup[0].RouteTemplate.DomainInstance;
                // Set from the local parameter on each pass, so after a success the next group
                // gets the instance read back from the refresh.
                request.destinationRouteTemplateInstance = routeTemplatePlacementInstance;

                try
                {
                    using (_logger.CreateInfoScope("RouteTemplateManipulationService.MoveStopTemplatesToBestPosition"))
                    {
                        _container.Resolve<IRoutingService>().MoveStopTemplatesToBestPosition(request);
                    }
                }
                catch
                {
                    suspectRouteTemplates.Add(stopGroup[0].RouteTemplate);
                }
                // Refresh and read-back run only for groups whose call did not throw.
                if (!suspectRouteTemplates.Contains(stopGroup[0].RouteTemplate))
                {
                    RefreshRouteTemplates(stopGroup[0].RouteTemplate.EntityKey, routeTemplatePlacementInstance.EntityKey);
                    RouteTemplate destinationRouteTemplate = _routeTemplateDataService.RetrieveEntityByKey(routeTemplatePlacementInstance.EntityKey);
                    if (destinationRouteTemplate != null)
                    {
                        // Only the local variable is reassigned; the caller's DomainInstance is
                        // unchanged.
                        routeTemplatePlacementInstance = destinationRouteTemplate.DomainInstance;
                    }
                }
            }
            if (suspectRouteTemplates.Any())
            {
                // Uses the best-position error texts, unlike the container variant below, which
                // reuses the fixed-placement move texts.
                _userMessageService.ShowEntityErrorMessage(ProjectResources.MoveStopTemplatesFromMultipleRouteTemplatesToBestPositionError, ProjectResources.MoveStopTemplatesToBestPositionTitle, suspectRouteTemplates);
            }
        }

        /// <summary>
        /// Best-position version of MoveStopTemplateLocationContainer: locations alone are inserted
        /// at best position, otherwise stops are moved group by group with the locations riding
        /// along until a group succeeds.
        /// </summary>
        private void MoveStopTemplateLocationContainerToBestPosition(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, DomainInstance routeTemplatePlacementInstance)
        {
            // Unlike the fixed-placement container move, this keeps every StopTemplate, not only
            // serviceable ones. The grouping is deferred and re-evaluated when Any() and the
            // Select below run.
            IEnumerable<IGrouping<long, StopTemplate>> stopsGroupByRouteTemplate
                = stopTemplateLocationContainer.OfType<StopTemplate>().GroupBy(x => x.RouteTemplate.EntityKey);

            List<ServiceLocation> locations = stopTemplateLocationContainer.OfType<ServiceLocation>().ToList();
            // With locations but no stops, this becomes an insert at best position. With an empty
            // list, no request is sent at all.
            if (!stopsGroupByRouteTemplate.Any() && locations.Any())
            {
                InsertStopTemplates(locations, routeTemplatePlacementInstance);
                return;
            }
            MoveStopTemplatesAndLocationsToBestPositionRequest request = new MoveStopTemplatesAndLocationsToBestPositionRequest()
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader()
            };

            // Location keys are built only when there are stops to move, since the early return
            // above handles the locations-only case.
            long[] serviceLocationEntityKeys = new long[locations.Count];

            for (Int32 i = 0; i < locations.Count; i++)
                serviceLocationEntityKeys[i] = locations[i].EntityKey;

            request.serviceLocationEntityKeys = serviceLocationEntityKeys;

            // create a list of stop location group by route template
            List<List<StopTemplate>> stopLocationListGroupByRouteTemplate = stopsGroupByRouteTemplate.Select(stopGroupByRouteTemplate => stopGroupByRouteTemplate.ToList()).ToList();

            var suspectRouteTemplates = new List<RouteTemplate>();
            foreach (var stopGroup in stopLocationListGroupByRouteTemplate)
            {
                // All stops in a group share one source template, so a single request moves them
                // together.
                request.stopTemplateEntityKeys = stopGroup.Select(s => s.EntityKey).ToArray();
                request.routeTemplateInstance = stopGroup[0].RouteTemplate.DomainInstance;
                request.destinationRouteTemplateInstance = routeTemplatePlacementInstance;

                try
                {
                    using (_logger.CreateInfoScope("RouteTemplateManipulationService.MoveStopTemplatesAndLocationsToBestPosition"))
                    {
                        _container.Resolve<IRoutingService>().MoveStopTemplatesAndLocationsToBestPosition(request);
                    }
                }
                catch
                {
                    suspectRouteTemplates.Add(stopGroup[0].RouteTemplate);
                }
                if (!suspectRouteTemplates.Contains(stopGroup[0].RouteTemplate))
                {
                    RefreshRouteTemplates(stopGroup[0].RouteTemplate.EntityKey, routeTemplatePlacementInstance.EntityKey);
                    // After the first success the locations count as inserted, so later groups
                    // send none.
                    request.serviceLocationEntityKeys = new long[] { };
                    RouteTemplate destinationRouteTemplate = _routeTemplateDataService.RetrieveEntityByKey(routeTemplatePlacementInstance.EntityKey);
                    if (destinationRouteTemplate != null)
                    {
                        // Later groups target the destination's refreshed instance.
                        routeTemplatePlacementInstance = destinationRouteTemplate.DomainInstance;
                    }
                }
            }
            if (suspectRouteTemplates.Any())
            {
                _userMessageService.ShowEntityErrorMessage(ProjectResources.MoveStopTemplatesFromMultipleRouteTemplatesError, ProjectResources.MoveStopTemplatesTitle, suspectRouteTemplates);
            }
        }

        /// <summary>
        /// Inserts stop templates for the locations at whatever position the server chooses in the
        /// destination template, in a single request.
        /// </summary>
        private void InsertStopTemplates(List<ServiceLocation> locations, DomainInstance placementInstance)
        {
            InsertStopTemplatesAtBestPositionRequest request = new InsertStopTemplatesAtBestPositionRequest()
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader()
            };

            long[] serviceLocationEntityKeys = new long[locations.Count];

            for (Int32 i = 0; i < locations.Count; i++)
                serviceLocationEntityKeys[i] = locations[i].EntityKey;

            request.serviceLocationEntityKeys = serviceLocationEntityKeys;
            // Only the destination is named; the request sets no placement, and the server picks
            // the position.
            request.destinationRouteTemplateInstance = placementInstance;

            try
            {
                using (_logger.CreateInfoScope("RouteTemplateManipulationService.InsertStopTemplatesAtBestPosition"))
                {
                    _container.Resolve<IRoutingService>().InsertStopTemplatesAtBestPosition(request);
                }
            }
            catch (Exception e)
            {
                // Refreshes the destination only for a stale-data fault; other faults go to
                // ServiceTool with a message shown.
                HandleServerException(e, placementInstance.EntityKey, "InsertStopTemplatesToBestPosition", ProjectResources.InsertStopTemplateError, _logger, true);
                return;
            }
            // As with the fixed-placement insert, the assignment event is published and the
            // destination refreshed only after success.
            _eventAggregator.GetEvent<LocationsAssignedToRouteTemplateEvent>().Publish(locations);
            RefreshRouteTemplates(placementInstance.EntityKey);
        }

        /// <summary>
        /// Builds a placement next to destinationStop inside that stop's own route template, so the
        /// move lands in the destination stop's template.
        /// </summary>
        private void MoveStopTemplatesToStopTemplate(List<StopTemplate> stops, StopTemplate destinationStop, OnStopTemplatePlacement.Position position)
        {
            OnStopTemplatePlacement placementToStop = new OnStopTemplatePlacement()
            {
                StopTemplateEntityKey = destinationStop.EntityKey,
                RouteTemplateInstance = destinationStop.RouteTemplate.DomainInstance,
                Place = position
            };

            MoveStopTemplates(stops, placementToStop);
        }

        /// <summary>
        /// Insert counterpart of MoveStopTemplatesToStopTemplate: the new stops go before or after
        /// destinationStop in its route template.
        /// </summary>
        private void InsertStopTemplatesToStopTemplate(List<ServiceLocation> locations, StopTemplate destinationStop, OnStopTemplatePlacement.Position position)
        {
            OnStopTemplatePlacement placementToStop = new OnStopTemplatePlacement()
            {
                StopTemplateEntityKey = destinationStop.EntityKey,
                RouteTemplateInstance = destinationStop.RouteTemplate.DomainInstance,
                Place = position
            };

            InsertStopTemplates(locations, placementToStop);
        }

        /// <summary>
        /// Places moved stops at the start or end of routeTemplate, depending on position.
        /// </summary>
        private void MoveStopTemplatesToRouteTemplate(List<StopTemplate> stops, RouteTemplate routeTemplate, OnRouteTemplatePlacement.Position position)
        {
            OnRouteTemplatePlacement placementToStop = new OnRouteTemplatePlacement()
            {
                RouteTemplateInstance = routeTemplate.DomainInstance,
                Place = position
            };

            MoveStopTemplates(stops, placementToStop);
        }

        /// <summary>
        /// Container version: a mixed list of stops and locations goes to the start or end of
        /// routeTemplate.
        /// </summary>
        private void MoveStopTemplateLocationContainerToRouteTemplate(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, RouteTemplate routeTemplate, OnRouteTemplatePlacement.Position position)
        {
            OnRouteTemplatePlacement placementToStop = new OnRouteTemplatePlacement()
            {
                RouteTemplateInstance = routeTemplate.DomainInstance,
                Place = position
            };

            MoveStopTemplateLocationContainer(stopTemplateLocationContainer, placementToStop);
        }

        /// <summary>
        /// Inserts new stops for the locations at the start or end of routeTemplate.
        /// </summary>
        private void InsertStopTemplatesToRouteTemplate(List<ServiceLocation> locations, RouteTemplate routeTemplate, OnRouteTemplatePlacement.Position position)
        {
            OnRouteTemplatePlacement placementToRoute = new OnRouteTemplatePlacement()
            {
                RouteTemplateInstance = routeTemplate.DomainInstance,
                Place = position
            };

            InsertStopTemplates(locations, placementToRoute);
        }

        /// <summary>
        /// Asks whether to overwrite existing template properties, then asks the server to save
        /// templates from the given routes. Returns true when the user cancels or the call
        /// completes, even if some results carry errors, and false only when the call throws.
        /// </summary>
        private bool CreateRouteTemplatesFromRoutes(List<Route> routes, SaveRouteTemplateFromRouteArgs.UpdateAction updateAction, long parentSetEntityKey)
        {
            // The answer picks a path. Cancel stops without any server call, Yes overwrites
            // template properties, and No keeps them.
            var answer = _userMessageService.AskQuestion(ProjectResources.OverwriteRouteTemplatePropertiesMessage,
                ProjectResources.OverwriteRouteTemplatePropertiesMessageTitle, MessageBoxButton.YesNoCancel);
            // Cancel counts as handled and returns true; nothing is sent, logged or published.
            if (answer == MessageBoxResult.Cancel)
                return true;

            List<DomainInstance> instances = new List<DomainInstance>();
            foreach (Route r in routes)
                instances.Add(r.DomainInstance);

            // RetainRouteTemplateProperties is true for No and false for Yes; Cancel never reaches
            // here.
            SaveRouteTemplateFromRouteArgs args = new SaveRouteTemplateFromRouteArgs
            {
                IfTemplateExists = updateAction,
                RouteInstances = instances.ToArray(),
                RouteTemplateSetEntityKey = parentSetEntityKey,
                RetainRouteTemplateProperties = answer != MessageBoxResult.Yes
            };
            SaveRouteTemplateFromRouteRequest request = new SaveRouteTemplateFromRouteRequest
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader(),
                saveArgs = args
            };

            SaveRouteTemplateFromRouteResponse response;

            try
            {
                using (_logger.CreateInfoScope("RouteManipulationService.CreateRouteTemplatesFromRoutes"))
                {
                    response = _container.Resolve<IRoutingService>().SaveRouteTemplateFromRoute(request);
                }
            }
            catch (Exception e)
            {
                // Stale-data faults refresh the source Route entities rather than templates,
                // because only the routes are known before a response exists.
                HandleServerException(e, routes, "CreateRouteTemplatesFromRoutes", ProjectResources.CreateRouteTemplateError, _logger, true);
                return false;
            }

            List<RouteTemplate> newRouteTemplates = new List<RouteTemplate>();
            List<RouteTemplate> updatedRouteTemplates = new List<RouteTemplate>();
            StringBuilder errorBuilder = new StringBuilder();
            // A null result array is treated as no results: nothing is published and no error is
            // shown.
            if (response.SaveRouteTemplateFromRouteResult != null)
            {
                foreach (SaveRouteTemplateFromRouteResult result in response.SaveRouteTemplateFromRouteResult)
                {
                    // Results with an Error are only collected into the error text; the rest are
                    // split into created and updated templates.
                    if (result.Error == null)
                    {
                        RouteTemplate rt = result.RouteTemplate;
                        // Runs on each returned template before any event is published, so
                        // subscribers get templates whose parent references are already set.
                        RouteTemplate.PopulateParentReferences(rt);

                        //The results are explicitly split so that we can publish new and updated route templates separately
                        switch (result.Result)
                        {
                            // Only Created counts as new; every other result value, whatever it
                            // is, is published as an update.
                            case SaveRouteTemplateFromRouteResult.OperationResult.Created:

                                newRouteTemplates.Add(rt);
                                break;
                            default:
                                updatedRouteTemplates.Add(rt);
                                break;
                        }
                    }
                    else
                    {
                        errorBuilder.AppendLine(result.Error.ToString());
                    }
                }
            }
            // All per-route errors go into one log entry, while the user sees a single generic
            // message without the details.
            if (errorBuilder.Length > 0)
            {
                _logger.LogError("Error creating Route Template from Route- " + errorBuilder.ToString(), false);
                _userMessageService.ShowErrorMessage(ProjectResources.CreateRouteTemplateFromRouteError);
            }

            // New and updated templates go out in separate events, and an event is published only
            // when its list is not empty.
            if (newRouteTemplates.Count > 0)
                _eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplate>>().Publish(newRouteTemplates);

            // Updated templates raise both the generic entity-updated event and a separate event
            // specific to updates from routes.
            if (updatedRouteTemplates.Count > 0)
            {
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Publish(updatedRouteTemplates);
                _eventAggregator.GetEvent<RouteTemplatesUpdatedFromRoutesEvent>().Publish(updatedRouteTemplates);
            }

            // Reached even when some results failed; partial success still returns true.
            return true;
        }

        #endregion Move methods for services

        /// <summary>
        /// Checks if a Transfer Error is a stale data error.
        /// </summary>
        /// <param name="e">The Exception to be examined</param>
        /// <returns>True, if Error is a stale data error.</returns>
        private bool IsStaleDataError(Exception e)
        {
            // Only a FaultException<TransferErrorCode> whose status is KeyNotFound,
            // StaleObjectState or MissingEntityStale counts as stale. The cast gives null for any
            // other exception, so the result is false.
            FaultException<TransferErrorCode> fex = e as FaultException<TransferErrorCode>;
            return fex != null && (fex.Detail.Status == ErrorCode.KeyNotFound ||
                                   fex.Detail.Status == ErrorCode.StaleObjectState ||
                                   fex.Detail.Status == ErrorCode.MissingEntityStale);
        }

        /// <summary>
        /// Stale data refreshes the given templates and shows a stale-item message titled
        /// errorTitle; any other exception goes to ServiceTool with the call name, title, logger
        /// and showMessage flag.
        /// </summary>
        private void HandleServerException(Exception e, List<RouteTemplate> routeTemplates, string serviceCall, string errorTitle, ICustomLogger logger, bool showMessage = true)
        {
            if (IsStaleDataError(e))
            {
                RefreshRouteTemplates(routeTemplates);
                _userMessageService.ShowMessage(ProjectResources.StaleItemError, errorTitle);
            }
            else
            {
                ServiceTool.HandleServerException(e, serviceCall, errorTitle, logger, showMessage);
            }
        }

        /// <summary>
        /// Same decision as the template overload, but stale data refreshes Route entities.
        /// </summary>
        private void HandleServerException(Exception e, List<Route> routes, string serviceCall, string errorTitle, ICustomLogger logger, bool showMessage = true)
        {
            if (IsStaleDataError(e))
            {
                RefreshRoutes(routes);
                _userMessageService.ShowMessage(ProjectResources.StaleItemError, errorTitle);
            }
            else
            {
                ServiceTool.HandleServerException(e, serviceCall, errorTitle, logger, showMessage);
            }
        }

        /// <summary>
        /// Same decision for a single template key; the stale path always refreshes exactly that
        /// one key.
        /// </summary>
        private void HandleServerException(Exception e, long routeTemplateEntityKey, string serviceCall, string errorTitle, ICustomLogger logger, bool showMessage = true)
        {
            if (IsStaleDataError(e))
            {
                RefreshRouteTemplates(routeTemplateEntityKey);
                _userMessageService.ShowMessage(ProjectResources.StaleItemError, errorTitle);
            }
            else
            {
                ServiceTool.HandleServerException(e, serviceCall, errorTitle, logger, showMessage);
            }
        }

        #region IRouteManipulationService Members

        /// <summary>
        /// Places the stops directly after precedingStop in that stop's route template.
        /// </summary>
        public void MoveStopTemplatesAfterStopTemplate(List<StopTemplate> stops, StopTemplate precedingStop)
        {
            MoveStopTemplatesToStopTemplate(stops, precedingStop, OnStopTemplatePlacement.Position.After);
        }

        public void InsertStopTemplatesAfterStopTemplate(List<ServiceLocation> locations, StopTemplate precedingStop)
        {
            InsertStopTemplatesToStopTemplate(locations, precedingStop, OnStopTemplatePlacement.Position.After);
        }

        /// <summary>
        /// Inserts at a placement chosen elsewhere and passed in as is.
        /// </summary>
        public void InsertSuggestedStopTemplates(List<ServiceLocation> stopTemplateLocations, TemplatePlacement suggestedPlacement)
        {
            InsertStopTemplates(stopTemplateLocations, suggestedPlacement);
        }

        /// <summary>
        /// Moves stops to a placement passed in unchanged. After each successful group, the
        /// placement's RouteTemplateInstance is replaced with the refreshed destination's instance.
        /// </summary>
        public void MoveSuggestedStopTemplates(List<StopTemplate> stops, TemplatePlacement suggestedPlacement)
        {
            MoveStopTemplates(stops, suggestedPlacement);
        }

        public void MoveStopTemplatesBeforeStopTemplate(List<StopTemplate> stops, StopTemplate followingStop)
        {
            MoveStopTemplatesToStopTemplate(stops, followingStop, OnStopTemplatePlacement.Position.Before);
        }

        public void InsertStopTemplatesBeforeStopTemplate(List<ServiceLocation> locations, StopTemplate followingStop)
        {
            InsertStopTemplatesToStopTemplate(locations, followingStop, OnStopTemplatePlacement.Position.Before);
        }

        public void MoveStopTemplatesToStartOfRouteTemplate(List<StopTemplate> stops, RouteTemplate route)
        {
            MoveStopTemplatesToRouteTemplate(stops, route, OnRouteTemplatePlacement.Position.First);
        }

        public void MoveStopTemplateLocationContainerToStartOfRouteTemplate(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, RouteTemplate route)
        {
            MoveStopTemplateLocationContainerToRouteTemplate(stopTemplateLocationContainer, route, OnRouteTemplatePlacement.Position.First);
        }

        public void InsertStopTemplatesAtStartOfRouteTemplate(List<ServiceLocation> locations, RouteTemplate route)
        {
            InsertStopTemplatesToRouteTemplate(locations, route, OnRouteTemplatePlacement.Position.First);
        }

        public void MoveStopTemplatesToEndOfRouteTemplate(List<StopTemplate> stops, RouteTemplate route)
        {
            MoveStopTemplatesToRouteTemplate(stops, route, OnRouteTemplatePlacement.Position.Last);
        }

        public void MoveStopTemplateLocationContainerToEndOfRouteTemplate(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, RouteTemplate route)
        {
            MoveStopTemplateLocationContainerToRouteTemplate(stopTemplateLocationContainer, route, OnRouteTemplatePlacement.Position.Last);
        }

        public void InsertStopTemplatesAtEndOfRouteTemplate(List<ServiceLocation> locations, RouteTemplate route)
        {
            InsertStopTemplatesToRouteTemplate(locations, route, OnRouteTemplatePlacement.Position.Last);
        }

        /// <summary>
        /// No position is given here, so the server picks the best position in destinationRoute.
        /// </summary>
        public void MoveStopTemplateLocationContainerToRouteTemplate(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, RouteTemplate destinationRoute)
        {
            MoveStopTemplateLocationContainerToBestPosition(stopTemplateLocationContainer, destinationRoute.DomainInstance);
        }

        /// <summary>
        /// Public best-position move; it differs from the private fixed-position overload only by
        /// having no position argument.
        /// </summary>
        public void MoveStopTemplatesToRouteTemplate(List<StopTemplate> stops, RouteTemplate destinationRoute)
        {
            MoveStopTemplates(stops, destinationRoute.DomainInstance);
        }

        public void InsertStopTemplatesToRouteTemplate(List<ServiceLocation> locations, RouteTemplate destinationRoute)
        {
            InsertStopTemplates(locations, destinationRoute.DomainInstance);
        }

        /// <summary>
        /// Merges the source templates into destinationRoute with one server call. On success, the
        /// sources are announced as deleted and only the destination is refreshed.
        /// </summary>
        public void CombineRouteTemplates(RouteTemplate destinationRoute, List<RouteTemplate> sourceRoutes)
        {
            DomainInstance destinationInstance = destinationRoute.DomainInstance;

            // Source instances keep the order of sourceRoutes.
            DomainInstance[] sources = new DomainInstance[sourceRoutes.Count];
            for (int i = 0; i < sourceRoutes.Count; i++)
            {
                sources[i] = sourceRoutes[i].DomainInstance;
            }

            CombineRouteTemplatesRequest request = new CombineRouteTemplatesRequest(GetSessionHeader(), GetRegionContext(), destinationInstance, sources);

            try
            {
                using (_logger.CreateInfoScope("RouteTemplateManipulationService.CombineRouteTemplates"))
                {
                    _container.Resolve<IRoutingService>().CombineRouteTemplates(request);
                }
            }
            catch (Exception e)
            {
                // A copy is made so the caller's sourceRoutes list is not changed by adding the
                // destination. On stale data, both sources and destination are refreshed.
                List<RouteTemplate> routes = new List<RouteTemplate>(sourceRoutes);
                routes.Add(destinationRoute);
                HandleServerException(e, routes, "CombineRouteTemplates", ProjectResources.CombineRouteTemplatesError, _logger);
                return;
            }

            // The set cache is cleared after a successful combine, since the source templates no
            // longer exist and sets that held them are stale.
            _routeTemplateSetCache.ResetCache();
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Publish(sourceRoutes);
            RefreshRouteTemplates(destinationRoute.EntityKey);
        }

        /// <summary>
        /// Balances the listed templates with one server call, then clears the set cache and
        /// refreshes every listed template.
        /// </summary>
        public void BalanceRouteTemplates(List<RouteTemplate> routeTemplates)
        {
            try
            {
                // The request is built inside the try, so an exception thrown while building it is
                // handled the same way as a failed call.
                BalanceRouteTemplatesRequest request =
                    new BalanceRouteTemplatesRequest(
                        GetSessionHeader(),
                        GetRegionContext(),
                        routeTemplates.Select(r => r.DomainInstance).ToArray());

                using (_logger.CreateInfoScope("RouteTemplateManipulationService.BalanceRouteTemplates"))
                {
                    _container.Resolve<IRoutingService>().BalanceRouteTemplates(request);
                }
            }
            catch (Exception e)
            {
                HandleServerException(e, routeTemplates, "BalanceRouteTemplates", ProjectResources.BalanceRouteTemplatesError, _logger);
                return;
            }

            // Reached only on success; on failure, only a stale-data fault refreshes the
            // templates.
            _routeTemplateSetCache.ResetCache();
            RefreshRouteTemplates(routeTemplates);
        }

        /// <summary>
        /// Deletes stops one request per source template, skipping depot stops, and reports every
        /// failed template in one message at the end.
        /// </summary>
        public void DeleteStopTemplates(List<StopTemplate> stops)
        {
            // Departure and arrival depot stops are removed from the caller's own list before
            // grouping, so they are never sent for deletion and the caller's list no longer holds
            // them.
            stops.RemoveAll(s => s is ArrivalDepotStopTemplate || s is DepartureDepotStopTemplate);
            DeleteStopTemplatesRequest request = new DeleteStopTemplatesRequest()
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader(),
            };

            // get a dictionary of list of stops by route template key
            IEnumerable<IGrouping<long, StopTemplate>> stopsGroupByRouteTemplate = stops.GroupBy(x => x.RouteTemplate.EntityKey);
            // create a list of stop location group by route template
            List<List<StopTemplate>> stopLocationListGroupByRouteTemplate = stopsGroupByRouteTemplate.Select(stopGroupByRouteTemplate => stopGroupByRouteTemplate.ToList()).ToList();

            var suspectRouteTemplates = new List<RouteTemplate>();
            // you can only delete stops from the same route template one at a time, as the route template will change for each destination route template
            foreach (var stopGroup in stopLocationListGroupByRouteTemplate)
            {
                // All stops in the group belong to the same template; their keys go in group
                // order.
                List<long> stopTemplateEntityKeys = new List<long>();
                stopGroup.ForEach(s => stopTemplateEntityKeys.Add(s.EntityKey));

                request.routeTemplateInstance = stopGroup[0].RouteTemplate.DomainInstance;
                request.stopTemplateEntityKeys = stopTemplateEntityKeys.ToArray();

                try
                {
                    using (_logger.CreateInfoScope("RouteManipulationService.DeletStopTemplates"))
                    {
                        _container.Resolve<IRoutingService>().DeleteStopTemplates(request);
                    }
                }
                catch
                {
                    // Any exception marks this template as suspect, and deletion goes on for the
                    // other groups.
                    suspectRouteTemplates.Add(stopGroup[0].RouteTemplate);
                }
                if (!suspectRouteTemplates.Contains(stopGroup[0].RouteTemplate))
                {
                    RefreshRouteTemplates(stopGroup[0].RouteTemplate.EntityKey);
                    // Each successful group raises its own deleted event with just that group's
                    // stops, after its template is refreshed.
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<StopTemplate>>().Publish(stopGroup);
                }
            }
            if (suspectRouteTemplates.Any())
            {
                _userMessageService.ShowEntityErrorMessage(ProjectResources.DeleteStopTemplatesFromMultipleRouteTemplatesError, ProjectResources.DeleteStopTemplatesTitle, suspectRouteTemplates);
            }
        }

        /// <summary>
        /// Sequences each template with its own request, in list order. The first failure stops the
        /// loop, and templates after it are not sent.
        /// </summary>
        public void SequenceRouteTemplates(List<RouteTemplate> routes)
        {
            foreach (var r in routes)
            {
                SequenceRouteTemplateRequest request = new SequenceRouteTemplateRequest()
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    routeTemplateInstance = r.DomainInstance
                };

                // Each call is separate, so templates already done before a failure stay sequenced
                // on the server.
                try
                {
                    using (_logger.CreateInfoScope("RouteManipulationService.SequenceRouteTemplate"))
                    {
                        _container.Resolve<IRoutingService>().SequenceRouteTemplate(request);
                    }
                }
                catch (Exception e)
                {
                    // On stale data, every template in the list is refreshed, including ones
                    // already done. For other errors, nothing is refreshed before returning.
                    HandleServerException(e, routes, "SequenceRouteTemplate", ProjectResources.SequenceRouteTemplateError, _logger, true);
                    return;
                }
            }
            // Reached only when every template was sequenced; all listed templates are then
            // refreshed at once.
            RefreshRouteTemplates(routes);
        }

        /// <summary>
        /// Flips each template with its own request, in list order, and returns on the first
        /// failure just as SequenceRouteTemplates does.
        /// </summary>
        public void FlipRouteTemplates(List<RouteTemplate> routes)
        {
            foreach (var r in routes)
            {
                FlipRouteTemplateRequest request = new FlipRouteTemplateRequest()
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    routeTemplateInstance = r.DomainInstance
                };

                try
                {
                    using (_logger.CreateInfoScope("RouteManipulationService.FlipRouteTemplate"))
                    {
                        _container.Resolve<IRoutingService>().FlipRouteTemplate(request);
                    }
                }
                catch (Exception e)
                {
                    // On stale data the whole list is refreshed; otherwise the error goes to
                    // ServiceTool and later templates are not flipped.
                    HandleServerException(e, routes, "FlipRouteTemplate", ProjectResources.FlipRouteTemplateError, _logger, true);
                    return;
                }
            }
            RefreshRouteTemplates(routes);
        }

        /// <summary>
        /// Resequences the stops from startingStop to endingStop within one template. The template
        /// is taken only from startingStop, and endingStop is sent by key alone.
        /// </summary>
        public void SequenceStopTemplates(StopTemplate startingStop, StopTemplate endingStop)
        {
            // The range is given by the two stop keys; the template instance comes from
            // startingStop.
            SequenceRouteTemplateRangeRequest request = new SequenceRouteTemplateRangeRequest()
            {
                context = GetRegionContext(),
                SessionHeader = GetSessionHeader(),
                routeTemplateInstance = startingStop.RouteTemplate.DomainInstance,
                firstStopTemplateEntityKey = startingStop.EntityKey,
                lastStopTemplateEntityKey = endingStop.EntityKey
            };

            try
            {
                using (_logger.CreateInfoScope("RouteManipulationService.SequenceStopTemplates"))
                {
                    _container.Resolve<IRoutingService>().SequenceRouteTemplateRange(request);
                }
            }
            catch (Exception e)
            {
                // Only the starting stop's template is refreshed, both on stale data and after
                // success.
                HandleServerException(e, startingStop.RouteTemplate.EntityKey, "SequenceRouteTemplateRange", ProjectResources.SequenceRouteTemplateError, _logger, true);
                return;
            }
            
            RefreshRouteTemplates(startingStop.RouteTemplate.EntityKey);
        }

        /// <summary>
        /// Replace mode; when no set key is given, the default is DomainEntity.NewEntityKey. The
        /// boolean result of the shared method is not passed on.
        /// </summary>
        public void CreateRouteTemplatesFromRoutesByReplace(List<Route> routes, long targetSetEntityKey = DomainEntity.NewEntityKey)
        {
            CreateRouteTemplatesFromRoutes(routes, SaveRouteTemplateFromRouteArgs.UpdateAction.Replace, targetSetEntityKey);
        }

        /// <summary>
        /// Merge mode; otherwise the same as the replace variant, including the default set key.
        /// </summary>
        public void CreateRouteTemplatesFromRoutesByMerge(List<Route> routes, long targetSetEntityKey = DomainEntity.NewEntityKey)
        {
            CreateRouteTemplatesFromRoutes(routes, SaveRouteTemplateFromRouteArgs.UpdateAction.Merge, targetSetEntityKey);
        }

        /// <summary>
        /// Inserts a mid-route depot stop. If stop has a real key, the depot goes right after it;
        /// if it is new, the depot goes first in its route template.
        /// </summary>
        public void AddMidRouteDepotStopTemplate(MidRouteDepotStopTemplate stop, Depot depot, LoadAction action, TimeSpan? reloadTimeOverride, bool alwaysCreate)
        {
            TemplatePlacement placement;
            // A stop still holding NewEntityKey has no server position to anchor to, so the
            // placement falls back to the start of the template.
            if (stop.EntityKey != DomainEntity.NewEntityKey)
            {
                placement = new OnStopTemplatePlacement()
                {
                    Place = OnStopTemplatePlacement.Position.After,
                    RouteTemplateInstance = stop.RouteTemplate.DomainInstance,
                    StopTemplateEntityKey = stop.EntityKey
                };
            }
            else
            {
                placement = new OnRouteTemplatePlacement()
                {
                    Place = OnRouteTemplatePlacement.Position.First,
                    RouteTemplateInstance = stop.RouteTemplate.DomainInstance
                };
            }

            // No EntityKey is set on these args, unlike in UpdateMidRouteDepotStopTemplate.
            SaveMidRouteDepotStopTemplateArgs args = new SaveMidRouteDepotStopTemplateArgs()
            {
                DepotEntityKey = depot.EntityKey,
                LoadAction = action,
                ReloadTimeOverride = reloadTimeOverride,
                AlwaysCreate = alwaysCreate
            };

            InsertMidRouteDepotStopTemplateRequest request = new InsertMidRouteDepotStopTemplateRequest()
            {
                context = GetRegionContext(),
                placement = placement,
                SessionHeader = GetSessionHeader(),
                midRouteDepotStopArgs = args
            };

            try
            {
                using (_logger.CreateInfoScope("RouteManipulationService.AddMidRouteDepotStopTemplate"))
                {
                    _container.Resolve<IRoutingService>().InsertMidRouteDepotStopTemplate(request);
                }
            }
            catch (Exception e)
            {
                // Only the stop's route template is involved, so it is the one refreshed on stale
                // data and after success.
                HandleServerException(e, stop.RouteTemplate.EntityKey, "RoutingService.AddMidRouteDepotStopTemplate", ProjectResources.InsertReloadStopError, _logger, true);
                return;
            }

            RefreshRouteTemplates(stop.RouteTemplate.EntityKey);
        }

        /// <summary>
        /// Updates the mid-route depot stop identified by stop.EntityKey, then refreshes its route
        /// template.
        /// </summary>
        public void UpdateMidRouteDepotStopTemplate(MidRouteDepotStopTemplate stop, Depot depot, LoadAction action, TimeSpan? reloadTimeOverride, bool alwaysCreate)
        {
            // EntityKey identifies which depot stop to change; the other fields hold the new
            // depot, load action, reload time override and AlwaysCreate flag.
            SaveMidRouteDepotStopTemplateArgs args = new SaveMidRouteDepotStopTemplateArgs()
            {
                DepotEntityKey = depot.EntityKey,
                LoadAction = action,
                ReloadTimeOverride = reloadTimeOverride,
                EntityKey = stop.EntityKey,
                AlwaysCreate = alwaysCreate
            };

            // The owning template's instance goes with the request, while the placement of the
            // stop is left as it is.
            UpdateMidRouteDepotStopTemplateRequest request = new UpdateMidRouteDepotStopTemplateRequest()
            {
                context = GetRegionContext(),
                midRouteDepotStopArgs = args,
                owningRouteTemplateInstance=stop.RouteTemplate.DomainInstance,
                SessionHeader = GetSessionHeader()
            };

            try
            {
                using (_logger.CreateInfoScope("RouteManipulationService.UpdateMidRouteDepotStopTemplate"))
                {
                    _container.Resolve<IRoutingService>().UpdateMidRouteDepotStopTemplate(request);
                }
            }
            catch (Exception e)
            {
                HandleServerException(e, stop.RouteTemplate.EntityKey, "RoutingService.UpdateMidRouteDepotStopTemplate", ProjectResources.UpdateReloadStopError, _logger, true);
                return;
            }

            RefreshRouteTemplates(stop.RouteTemplate.EntityKey);
        }

        /// <summary>
        /// Inserts layoverStop after associatedStop, or first in the template when associatedStop
        /// is new, then refreshes that template.
        /// </summary>
        public void AddLayoverStopTemplate(StopTemplate associatedStop, LayoverStopTemplate layoverStop)
        {
            TemplatePlacement placement;
            // Same anchoring rule as AddMidRouteDepotStopTemplate: a new associated stop has no
            // key to place after.
            if (associatedStop.EntityKey != DomainEntity.NewEntityKey)
            {
                placement = new OnStopTemplatePlacement()
                {
                    Place = OnStopTemplatePlacement.Position.After,
                    RouteTemplateInstance = associatedStop.RouteTemplate.DomainInstance,
                    StopTemplateEntityKey = associatedStop.EntityKey
                };
            }
            else
            {
                placement = new OnRouteTemplatePlacement()
                {
                    Place = OnRouteTemplatePlacement.Position.First,
                    RouteTemplateInstance = associatedStop.RouteTemplate.DomainInstance
                };
            }

            // The placement value is turned into a PlacementType by name. Enum.Parse throws if no
            // PlacementType member has that name, and since this runs before the try, that
            // exception reaches the caller.
            SaveLayoverStopTemplateArgs layoverArgs = new SaveLayoverStopTemplateArgs()
            {
                EntityKey = layoverStop.EntityKey,
                Departure = layoverStop.Departure,
                Paid = layoverStop.Paid,
                PlacementType = (PlacementType)Enum.Parse(typeof(PlacementType), layoverStop.Placement.ToString()),
                LayoverLocationEntityKey = layoverStop.LayoverLocationEntityKey
            };

            InsertLayoverStopTemplateRequest request = new InsertLayoverStopTemplateRequest()
            {
                context = GetRegionContext(),
                args = layoverArgs,
                placement = placement,
                SessionHeader = GetSessionHeader()
            };

            // This call uses a debug logger scope, while the move and insert operations above use
            // info scopes.
            try
            {
                using (_logger.CreateDebugScope("Server: RoutingService.InsertLayoverStop"))
                {
                    _container.Resolve<IRoutingService>().InsertLayoverStopTemplate(request);
                }
            }
            catch (Exception e)
            {
                HandleServerException(e, associatedStop.RouteTemplate.EntityKey, "RoutingService.AddLayoverStopTemplate", ProjectResources.AddBreakError, _logger, true);
                return;
            }
            // The refreshed key comes from the placement; both placement branches use
            // associatedStop's route template.
            RefreshRouteTemplates(placement.RouteTemplateInstance.EntityKey);
        }

       

        /// <summary>
        /// Sends the layover's departure, paid flag, placement type and location to the server as
        /// an update, then refreshes the owning route template.
        /// </summary>
        public void UpdateLayoverStopTemplate(LayoverStopTemplate layoverStop)
        {
            #region Argument Exceptions

            if (layoverStop.EntityKey == DomainEntity.NewEntityKey)
            {
                AddLayoverStopTemplate(layoverStop, layoverStop);
            }
             

            #endregion Argument Exceptions

           
                // Built the same way as in AddLayoverStopTemplate, including the name-based
                // Enum.Parse, which runs outside the try.
                SaveLayoverStopTemplateArgs args = new SaveLayoverStopTemplateArgs()
                {
                    EntityKey = layoverStop.EntityKey,
                    Departure = layoverStop.Departure,
                    Paid = layoverStop.Paid,
                    PlacementType = (PlacementType)Enum.Parse(typeof(PlacementType), layoverStop.Placement.ToString()),
                    LayoverLocationEntityKey = layoverStop.LayoverLocationEntityKey
                };

                // Identifies the layover by the EntityKey in args and the owning template by its
                // DomainInstance.
                UpdateLayoverStopTemplateRequest request = new UpdateLayoverStopTemplateRequest()
                {
                    context = GetRegionContext(),
                    owningRouteTemplateInstance=layoverStop.RouteTemplate.DomainInstance,
                    args = args,
                    SessionHeader = GetSessionHeader()
                };

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.UpdateLayoverStopTemplate"))
                    {
                        _container.Resolve<IRoutingService>().UpdateLayoverStopTemplate(request);
                    }
                }
                catch (Exception e)
                {
                    // On stale data, the layover's route template is refreshed; other errors go to
                    // ServiceTool with a message shown.
                    HandleServerException(e, layoverStop.RouteTemplate.EntityKey, "RoutingService.UpdateLayoverStopTemplate", ProjectResources.UpdateLayoverError, _logger, true);
                    return;
                }
                RefreshRouteTemplates(layoverStop.RouteTemplate.EntityKey);
        }     

        /// <summary>
        /// Asks the server for up to maxResults layover suggestions, 10 by default, at a point in a
        /// route template. Returns null when the call throws.
        /// </summary>
        public SuggestLayoverResult SuggestRouteTemplateLayovers(LayoverDeparture layoverDeparture, long associatedStopTemplateEntityKey, DomainInstance routeTemplateDomainInstance, List<LayoverLocation> locationsToIncludeWithSuggestions, int maxResults = 10)
        {
            SuggestTemplateLayoversResponse response = null;
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                OnStopTemplatePlacement stopPlacement = new OnStopTemplatePlacement()
                {
                    RouteTemplateInstance = routeTemplateDomainInstance,
                    StopTemplateEntityKey = associatedStopTemplateEntityKey,
                    Place = OnStopTemplatePlacement.Position.After
                };

                // The default placement is after the associated stop; the check below can replace
                // it.
                TemplatePlacement placement = stopPlacement;

                // A NewEntityKey associated stop cannot be placed after, so suggestions are
                // requested for the start of the template.
                if (associatedStopTemplateEntityKey == DomainEntity.NewEntityKey)
                {
                    OnRouteTemplatePlacement routePlacement = new OnRouteTemplatePlacement()
                    {
                        Place = OnRouteTemplatePlacement.Position.First,
                        RouteTemplateInstance = routeTemplateDomainInstance
                    };
                    placement = routePlacement;
                }

                // Extra locations are reduced to distinct keys; for example, locations with keys
                // 3, 3 and 7 send [3, 7].
                SuggestLayoverTemplateOptions options = new SuggestLayoverTemplateOptions()
                {
                    AdditionalLayoverLocationEntityKeys = locationsToIncludeWithSuggestions.Select(l => l.EntityKey).Distinct().ToArray(),
                    DepartureType = layoverDeparture,
                    Placement = placement,
                    NumToSuggest=maxResults
                };

                SuggestTemplateLayoversRequest request = new SuggestTemplateLayoversRequest()
                {
                    SessionHeader = GetSessionHeader(),
                    context = GetRegionContext(),
                    options = options
                };

                try
                {
                    using (_logger.CreateDebugScope("Server: RoutingService.SuggestLayovers"))
                    {
                        response = _container.Resolve<IRoutingService>().SuggestTemplateLayovers(request);
                    }
                }
                catch (Exception e)
                {
                    // On failure, null is returned, after the template refresh on stale data or
                    // ServiceTool handling otherwise.
                    HandleServerException(e, routeTemplateDomainInstance.EntityKey, "RoutingService.SuggestRouteTemplateLayovers", ProjectResources.UpdateLayoverError, _logger);
                    return null;
                }
            }
            // Reached only after a successful call; the result object is passed back as received
            // from the server.
            return response.SuggestTemplateLayoversResult;
        }
        #endregion IRouteManipulationService Members
    }
}
