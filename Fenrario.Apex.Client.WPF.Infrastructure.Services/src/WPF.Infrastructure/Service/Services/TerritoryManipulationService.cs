/*
 * Turns territory, route, stop, cell and geocode edits into routing-service requests and sends the
 * results back into the client through Prism events. Most operations follow one path. They raise
 * the territory data store's OperationInProgress flag and re-read entities when the user lacks
 * save-on-demand permission. They then build a placement and request with the current session
 * header and region context, and call IRoutingService. Returned orders are swapped into the local
 * list, HandleManipulationErrors runs on the UI thread, and a completion event is published for
 * the successes. Server exceptions go to the HandleServerException overloads, and several
 * best-position moves retry their failures recursively with all constraints ignored.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using DayOfWeek = Fenrario.Apex.Client.Common.Core.Models.DayOfWeek;
using Position = Fenrario.Apex.Client.Common.Core.Models.OnTerritoryPlacement.Position;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Holds no per-operation state of its own beyond the injected services, so each public method
    /// builds its own request. They all do share the ITerritoryDataStore resolved from the
    /// container and its OperationInProgress flag, which they set at the start and clear again only
    /// on their failure paths.
    /// </summary>
    public class TerritoryManipulationService : BaseManipulationService, ITerritoryManipulationService
    {
        /// <summary>
        /// Kept instead of a resolved IRoutingService, so each request goes through whatever
        /// IRoutingService and ITerritoryDataStore the container returns at that moment.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Supplies PlacementIgnoreFlags, the constraint set sent whenever a caller does not ask to
        /// ignore all constraints.
        /// </summary>
        private readonly RouteManipulationSettings _routeManipulationSettings;
        /// <summary>
        /// Re-reads recurring orders by entity key before a move on the non-save-on-demand path, so
        /// the request carries the server's current copies rather than the caller's objects.
        /// </summary>
        private readonly IEntityDataService<RecurringOrder> _recurringOrdersDataService;
        /// <summary>
        /// Re-reads a destination territory by key, with SessionEntityKey requested in the property
        /// options, on the same non-save-on-demand path.
        /// </summary>
        private readonly IEntityDataService<Territory> _territoryDataService;
        /// <summary>
        /// Used only after a stale-data error, to reload the territories that the failed request
        /// touched.
        /// </summary>
        private readonly IEntityRefreshDataService<Territory> _territoryRefreshDataService;
        /// <summary>
        /// Re-reads the target route for the route-based moves on the non-save-on-demand path.
        /// RemoveRecurringOrdersFromAllTerritories also casts it to RouteDataService for a paged
        /// route query.
        /// </summary>
        private readonly IEntityDataService<Route> _routeDataService;
        /// <summary>
        /// Chunk size handed to Batch by the three batched methods, so each server request carries
        /// one chunk of orders rather than the whole selection. Each chunk gets its own request,
        /// error handling and completion event.
        /// </summary>
        private readonly int _recurringOrdersBatchSize = 100;

        /// <summary>
        /// Stores the injected services and passes the shared ones to the base. The Route refresh
        /// service goes only to the base, while the Territory refresh service is kept here for the
        /// stale-data handlers.
        /// </summary>
        public TerritoryManipulationService(
            IUnityContainer container,
            IUserMessageService userMessageService,
            CorePersistableSettings coreSettings,
            ICustomLogger logger,
            IEventAggregator eventAggregator,
            IEntityDataService<Territory> territoryDataService,
            IEntityDataService<RecurringOrder> recurringOrdersDataService,
            IEntityDataService<Route> routeDataService,
            IEntityRefreshDataService<Route> routeRefreshDataService,
            IEntityRefreshDataService<Territory> territoryRefreshDataService)
            : base(container, logger, eventAggregator, userMessageService, routeRefreshDataService)
        {
            _container = container;
            _territoryDataService = territoryDataService;
            _recurringOrdersDataService = recurringOrdersDataService;
            _territoryRefreshDataService = territoryRefreshDataService;
            _routeDataService = routeDataService;

            // Names the logger after the runtime type, so a derived class would log under its own
            // name instead of this one.
            Logger.SetLoggerName(GetType());
            // The settings object is captured once, and its PlacementIgnoreFlags are read at
            // request time by the placement builders below.
            _routeManipulationSettings = coreSettings.RouteManipulationSettings;
        }

        #region Private Methods

        /// <summary>
        /// Failure handler for recurring-order calls. It splits exceptions into stale-data
        /// conflicts, which trigger a local resync, and everything else, which goes to the shared
        /// ServiceTool handler.
        /// </summary>
        private void HandleServerException(
            Exception e,
            List<RecurringOrder> recurringOrders,
            List<long> territoryEntityKeys,
            string serviceCall,
            string errorTitle,
            ICustomLogger logger,
            bool showMessage = true)
        {
            // IsStaleDataError picks the branch. Stale data leads to a refresh and a fixed message
            // instead of the generic server-error reporting.
            if (IsStaleDataError(e))
            {
                // Null and empty key lists both skip the territory refresh.
                // SwitchRecurringOrderServicePattern passes null and
                // MoveRecurringOrdersWithinTerritory passes an empty list, so neither of them
                // reloads territories here.
                if (territoryEntityKeys != null && territoryEntityKeys.Any())
                {
                    _territoryRefreshDataService.Refresh(territoryEntityKeys);
                }

                // The payload is null, so the event carries no list of affected orders and signals
                // the reload by its type alone.
                EventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);

                // On this branch the fixed stale-item text is shown under the caller's title, and
                // showMessage is not consulted, so the message always appears.
                UserMessageService.ShowMessage(ProjectResources.StaleItemError, errorTitle);
            }
            else
            {
                // Every other failure is delegated with the service-call name for logging, and
                // showMessage decides whether the user sees a dialog.
                ServiceTool.HandleServerException(e, serviceCall, errorTitle, logger, showMessage);
            }
        }

        /// <summary>
        /// Stale-data handler for stop moves. It matches the recurring-order overload except that
        /// it refreshes territories without checking the key list first. Both stop callers in this
        /// class pass a one-element list holding the destination territory's key.
        /// </summary>
        private void HandleServerException(
            Exception e,
            List<Stop> stops,
            List<long> territoryEntityKeys,
            string serviceCall,
            string errorTitle,
            ICustomLogger logger,
            bool showMessage = true)
        {
            if (IsStaleDataError(e))
            {
                _territoryRefreshDataService.Refresh(territoryEntityKeys);
                EventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Publish(null);

                UserMessageService.ShowMessage(ProjectResources.StaleItemError, errorTitle);
            }
            else
            {
                ServiceTool.HandleServerException(e, serviceCall, errorTitle, logger, showMessage);
            }
        }

        /// <summary>
        /// For a depot the stale-data branch only shows the stale-item message. No territory
        /// refresh or recurring-order reload event follows.
        /// </summary>
        private void HandleServerException(Exception e, Depot depot, string serviceCall, string errorTitle, ICustomLogger logger, bool showMessage = true)
        {
            if (IsStaleDataError(e))
            {
                UserMessageService.ShowMessage(ProjectResources.StaleItemError, errorTitle);
            }
            else
            {
                ServiceTool.HandleServerException(e, serviceCall, errorTitle, logger, showMessage);
            }
        }

        /// <summary>
        /// Read for each request, so every call carries the region context that is current when the
        /// request is built.
        /// </summary>
        private RegionContext GetRegionContext()
        {
            return SingleRegionContext.Current;
        }

        /// <summary>
        /// Builds one equality filter on TerritoryEntityKey per territory, in list order. For
        /// territories with keys 7 and 9 it returns two EqualToExpression entries,
        /// TerritoryEntityKey = 7 and TerritoryEntityKey = 9, which RetrievePaged later uses to
        /// fetch those territories' routes.
        /// </summary>
        private List<SimpleExpressionBase> RoutesForTerritoriesRetrievalExpressions(List<Territory> territories)
        {
            List<SimpleExpressionBase> retrievalExpressions = new List<SimpleExpressionBase>();
            territories.ForEach(t => retrievalExpressions.Add(new EqualToExpression
            {
                PropertyName = "TerritoryEntityKey",
                Value = t.EntityKey
            }));

            return retrievalExpressions;
        }
        #endregion Private Methods

        #region ITerritoryManipulationService Implementation

        /// <summary>
        /// Saves a depot's new coordinate permanently on the server and broadcasts the updated
        /// depot. Unlike the order operations, it does not touch the data store's
        /// OperationInProgress flag.
        /// </summary>
        public void PermanentGeocodeDepot(Depot geocodedDepot)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Only the coordinate and the depot's domain instance are sent; the rest of the
                // depot object stays on the client.
                UpdateDepotGeocodePermanentRequest request = new UpdateDepotGeocodePermanentRequest
                {
                    SessionHeader = GetSessionHeader(),
                    context = GetRegionContext(),
                    parameters = new UpdateDepotGeocodePermanentParameters()
                    {
                        Coordinate = geocodedDepot.Coordinate,
                        DepotInstance = geocodedDepot.DomainInstance
                    }
                };

                UpdateDepotGeocodePermanentResponse response = null;
                try
                {
                    using (Logger.CreateDebugScope("Server: RoutingService.UpdateDepotGeocodePermanent"))
                    {
                        response = _container.Resolve<IRoutingService>().UpdateDepotGeocodePermanent(request);
                    }
                }
                catch (Exception e)
                {
                    // Returning here keeps the null response from being read below.
                    HandleServerException(e, geocodedDepot, "RoutingService.UpdateDepotGeocodePermanent", ProjectResources.PermanentGeocodeDepot, Logger);
                    return;
                }

                // Only a result that carries an updated depot is broadcast. Publish is used rather
                // than PublishOnUI, so delivery follows each subscriber's own thread option.
                if (response.UpdateDepotGeocodePermanentResult != null && response.UpdateDepotGeocodePermanentResult.UpdatedDepot != null)
                {
                    EventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Publish(new List<Depot> { response.UpdateDepotGeocodePermanentResult.UpdatedDepot });
                }
            }
        }

        /// <summary>
        /// Moves recurring orders onto a territory at a given position, one batch at a time. Each
        /// batch gets its own request, error handling and completion event. The placement type
        /// defaults to Move when null.
        /// </summary>
        public void MoveRecurringOrdersToTerritory(List<RecurringOrder> recurringOrders, Territory territory, MoveRecurringOrderOptions.PlacementMethodType? placementType, Position position, int? requiredTimeUnitNumber = null)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Marks the data store busy for the whole operation. In this method only the
                // failure path clears it again.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Batches are sent in sequence. If the second batch throws, the first batch's
                // completion event has already gone out and no later batch is sent.
                foreach (var recurringOrderBatch in recurringOrders.Batch<RecurringOrder>(_recurringOrdersBatchSize))
                {
                    // Copied into a List because the swap step below removes and appends items.
                    var batch = recurringOrderBatch.ToList();
                    // Without save-on-demand, the territory and this batch's orders are re-read
                    // from the server by key, and the request is built from those copies.
                    if (!UserPermissions.HasSaveOnDemand)
                    {
                        // territory is reassigned, so later batches and the stale-data handler use
                        // the re-read copy and its key.
                        territory = _territoryDataService.RetrieveEntityByKey(territory.EntityKey, new TerritoryPropertyOptions { SessionEntityKey = true });
                        batch = _recurringOrdersDataService.RetrieveEntitiesByKeys(batch.Select(ro => ro.EntityKey).ToList());
                    }

                    // The territory's domain instance is the target and position sets where on its
                    // routes the orders go. RequiredTimeUnitNumber is passed through unchanged,
                    // including null.
                    var placement = new OnTerritoryPlacement
                    {
                        RouteInstance = territory.DomainInstance,
                        PositionOnRoutes = position,
                        MoveRecurringOrderOptions = new MoveRecurringOrderOptions
                        {
                            OrderPlacementMethod = placementType != null ? (MoveRecurringOrderOptions.PlacementMethodType)placementType : MoveRecurringOrderOptions.PlacementMethodType.Move,
                            RequiredTimeUnitNumber = requiredTimeUnitNumber
                        }
                    };

                    // Each order travels as its DomainInstance, in the batch's current order.
                    var request = new MoveRecurringOrdersRequest
                    {
                        context = GetRegionContext(),
                        SessionHeader = GetSessionHeader(),
                        recurringOrderInstances = batch.Select(ro => ro.DomainInstance).ToArray(),
                        placement = placement
                    };

                    MoveRecurringOrdersResponse response = null;

                    // The current timeout is read from this resolved channel, so the finally block
                    // can put it back whether the call returns or throws.
                    IRoutingService router = _container.Resolve<IRoutingService>();
                    TimeSpan timeout = ((IClientChannel)router).OperationTimeout;
                    // The operation timeout is raised to five minutes for this batch's
                    // MoveRecurringOrders call, and the call runs inside a named debug scope.
                    try
                    {
                        ((IClientChannel)router).OperationTimeout = TimeSpan.FromMinutes(5.0);
                        using (Logger.CreateDebugScope("Server: RoutingService.MoveRecurringOrders"))
                        {
                            response = _container.Resolve<IRoutingService>().MoveRecurringOrders(request);
                        }
                    }
                    catch (Exception e)
                    {
                        // Clearing the flag before handling lets the store leave its busy state
                        // even though the method stops here.
                        _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                        // The territory key given to the handler is the target's, so a stale
                        // conflict reloads that territory.
                        HandleServerException(e, batch, new List<long>() { territory.EntityKey }, "RoutingService.MoveRecurringOrders", ProjectResources.MoveRecurringOrderError, Logger);
                        return;
                    }
                    finally
                    {
                        ((IClientChannel)router).OperationTimeout = timeout;
                    }

                    // Server copies replace the local ones with the same EntityKey, and a replaced
                    // copy moves to the end of the list. For a batch [A, B, C] with a returned B',
                    // the list becomes [A, C, B']. Returned orders that match no batch entry are
                    // not added.
                    response.MoveRecurringOrdersResult.RecurringOrders.ForEach(ro =>
                    {
                        ro.InitializeLocationCollection();
                        RecurringOrder existingRO = batch.FirstOrDefault(ero => ero.EntityKey == ro.EntityKey);
                        if (existingRO != null)
                        {
                            // removing the old order first so that we can add the new order.
                            // there are many places where the client state might not synchronize - 
                            // (datastore has ref x to new Orderx <-> old Orderx),
                            // new orders do not have UpdatedDate which can cause conflict resolution problems during save.
                            batch.Remove(existingRO);                    
                            batch.Add(ro);
                        }
                    });

                    // Declared outside the lambda so the UI-thread delegate can assign it and the
                    // code after the wait can read it.
                    BaseManipulationService.HandleManipulationErrorsResponse<RecurringOrder> handleManipulationErrorsResponse = null;

                    // Runs the base error handling on the UI thread and blocks until it completes,
                    // so the result is ready on the next line. The two true flags are passed
                    // through unchanged.
                    ThreadHelper.RunOnUIAndWait(() =>
                        handleManipulationErrorsResponse = HandleManipulationErrors(batch, response.MoveRecurringOrdersResult, ProjectResources.MoveRecurringOrderError, true, true));

                    // A completion event is published only when at least one order succeeded. Its
                    // territories and routes come from the server result as a whole, while the
                    // orders list holds only the successful entities.
                    if (handleManipulationErrorsResponse.SuccessfulEntities.Any())
                    {
                        RecurringOrderManipulationResult result = response.MoveRecurringOrdersResult;
                        // PublishOnUI delivers the payload on the UI thread even though this
                        // method may be running elsewhere.
                        EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                        {
                            RecurringOrders = handleManipulationErrorsResponse.SuccessfulEntities.ToList(),
                            Territories = result.Territories.ToList(),
                            Routes = result.Routes.ToList()
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Moves recurring orders to another day or week inside their current territory in a single
        /// request without batching. When ignoreAllConstraints is true, every constraint is ignored
        /// and placement is forced.
        /// </summary>
        public void MoveRecurringOrdersWithinTerritory(List<RecurringOrder> recurringOrders, DayOfWeek? dayOfWeek, int? week, RecurringOrderPlacement.PlacementMethod placementMethod, bool ignoreAllConstraints = false)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; as in the other moves, only the failure path below clears
                // it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // No territory is re-read here, because the placement names only a day or week and
                // not a territory.
                if (!UserPermissions.HasSaveOnDemand)
                {
                    recurringOrders = _recurringOrdersDataService.RetrieveEntitiesByKeys(recurringOrders.Select(ro => ro.EntityKey).ToList());
                }

                // With ignoreAllConstraints false, the settings flags apply and placement is not
                // forced. With true, IgnoreFlags.All and ShouldForcePlacement go together.
                var placement = new OnDayOrWeekPlacement
                {
                    RouteExceptionsToIgnore = ignoreAllConstraints ? AutomaticPlacement.IgnoreFlags.All : _routeManipulationSettings.PlacementIgnoreFlags,
                    ShouldForcePlacement = ignoreAllConstraints,
                    RoutePlacementMethod = placementMethod
                };

                // dayOfWeek wins when both are given. If both are null, week.Value throws
                // InvalidOperationException before any request is sent, so callers must supply at
                // least one.
                if (dayOfWeek != null)
                {
                    placement.Day = dayOfWeek.Value;
                }
                else
                {
                    placement.Week = week.Value;
                }

                // All orders go in one request, whatever their count.
                var request = new MoveRecurringOrdersWithinTerritoryRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    recurringOrderInstances = recurringOrders.Select(ro => ro.DomainInstance).ToArray(),
                    placement = placement
                };

                MoveRecurringOrdersWithinTerritoryResponse response = null;
                try
                {
                    using (Logger.CreateDebugScope("Server: RoutingService.MoveRecurringOrders"))
                    {
                        response = _container.Resolve<IRoutingService>().MoveRecurringOrdersWithinTerritory(request);
                    }
                }
                catch (Exception e)
                {
                    // Cleared before handling so the store is not left marked busy after the early
                    // return.
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                    // An empty key list means a stale conflict here reloads recurring orders but
                    // no territories.
                    HandleServerException(e, recurringOrders, new List<long>(), "RoutingService.MoveRecurringOrdersWithinTerritory", ProjectResources.MoveRecurringOrderError, Logger);
                    return;
                }

                // Guards against a null order list in the result before swapping server copies in
                // by EntityKey, using the same replace-and-append rule as the batched move.
                if (response.MoveRecurringOrdersWithinTerritoryResult.RecurringOrders != null)
                {
                    response.MoveRecurringOrdersWithinTerritoryResult.RecurringOrders.ForEach(ro =>
                    {
                        ro.InitializeLocationCollection();
                        var existingRO = recurringOrders.FirstOrDefault(ero => ero.EntityKey == ro.EntityKey);
                        if (existingRO != null)
                        {
                            // removing the old order first so that we can add the new order.
                            // there are many places where the client state might not synchronize - 
                            // (datastore has ref x to new Orderx <-> old Orderx),
                            // new orders do not have UpdatedDate which can cause conflict resolution problems during save.
                            recurringOrders.Remove(existingRO);
                            recurringOrders.Add(ro);
                        }
                    });
                }

                BaseManipulationService.HandleManipulationErrorsResponse<RecurringOrder> handleManipulationErrorsResponse = null;
                // The overload used here also receives dayOfWeek and week, unlike the other moves.
                ThreadHelper.RunOnUIAndWait(() => handleManipulationErrorsResponse = HandleManipulationErrors(recurringOrders, response.MoveRecurringOrdersWithinTerritoryResult, ProjectResources.MoveRecurringOrderError, true, true, dayOfWeek, week));

                // As elsewhere, the event lists only successful orders but takes territories and
                // routes from the whole result.
                if (handleManipulationErrorsResponse.SuccessfulEntities.Any())
                {
                    RecurringOrderManipulationResult result = response.MoveRecurringOrdersWithinTerritoryResult;
                    EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                    {
                        RecurringOrders = handleManipulationErrorsResponse.SuccessfulEntities.ToList(),
                        Territories = result.Territories.ToList(),
                        Routes = result.Routes.ToList()
                    });
                }
            }
        }

        /// <summary>
        /// Best-position move onto a territory in batches. It returns the orders that succeeded on
        /// each batch's first pass. It returns null as soon as any batch throws, and then the
        /// orders already moved are not returned.
        /// </summary>
        public List<RecurringOrder> MoveRecurringOrdersToBestPositionTerritory(List<RecurringOrder> recurringOrders, Territory territory, MoveRecurringOrderOptions.PlacementMethodType? placementType, AutomaticPlacement.AutomaticPlacementGoal? goal = null, bool ignoreAllConstraints = false, int? requiredTimeUnitNumber = null)
        {
            // Accumulates successes across batches for the return value.
            var movedOrders = new List<RecurringOrder>();
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Set once for all batches; the catch below is the only place in this method that
                // clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Each batch is re-read, sent, error-handled and published before the next one
                // starts.
                foreach (var recurringOrderBatch in recurringOrders.Batch<RecurringOrder>(_recurringOrdersBatchSize))
                {
                    var batch = recurringOrderBatch.ToList();
                    if (!UserPermissions.HasSaveOnDemand)
                    {
                        // If the re-read finds no territory, the caller's territory object is kept
                        // and only an error is logged, so the request still goes out.
                        var foundTerritory = _territoryDataService.RetrieveEntityByKey(territory.EntityKey, new TerritoryPropertyOptions { SessionEntityKey = true });
                        if (foundTerritory != null)
                        {
                            territory = foundTerritory;
                        }
                        else
                        {
                            Logger.LogError("The server could not retrieve the territory with entity key " + territory.EntityKey);
                        }
                        // The batch is replaced with server copies fetched by key, which the swap
                        // step later compares against.
                        batch = _recurringOrdersDataService.RetrieveEntitiesByKeys(batch.Select(ro => ro.EntityKey).ToList());
                    }

                    // Goal defaults to BestPosition and the placement method defaults to Move when
                    // null. ignoreAllConstraints switches to IgnoreFlags.All and forced placement
                    // together.
                    var placement = new OnTerritoryAutomaticPlacement
                    {
                        Goal = goal != null ? (AutomaticPlacement.AutomaticPlacementGoal)goal : AutomaticPlacement.AutomaticPlacementGoal.BestPosition,
                        RouteExceptionsToIgnore = ignoreAllConstraints ? AutomaticPlacement.IgnoreFlags.All : _routeManipulationSettings.PlacementIgnoreFlags,
                        ShouldForcePlacement = ignoreAllConstraints,
                        RouteInstance = territory.DomainInstance,
                        MoveRecurringOrderOptions = new MoveRecurringOrderOptions
                        {
                            RequiredTimeUnitNumber = requiredTimeUnitNumber,
                            OrderPlacementMethod = placementType != null ? (MoveRecurringOrderOptions.PlacementMethodType)placementType : MoveRecurringOrderOptions.PlacementMethodType.Move
                        }
                    };

                    // Orders are sent as domain instances, in the batch's current order.
                    var request = new MoveRecurringOrdersToBestPositionRequest
                    {
                        context = GetRegionContext(),
                        SessionHeader = GetSessionHeader(),
                        recurringOrderInstances = batch.Select(ro => ro.DomainInstance).ToArray(),
                        placement = placement
                    };

                    MoveRecurringOrdersToBestPositionResponse response = null;

                    // The router is resolved once and used both for the timeout change and for the
                    // call, so both apply to the same channel.
                    IRoutingService router = _container.Resolve<IRoutingService>();
                    // Saved so the finally block can restore it after the two-minute override.
                    TimeSpan timeout = ((IClientChannel)router).OperationTimeout;
                    try
                    {
                        ((IClientChannel)router).OperationTimeout = TimeSpan.FromMinutes(2.0);
                        // Elapsed time is measured around the call alone and logged at info level.
                        Stopwatch serviceTime = Stopwatch.StartNew();
                        Logger.LogInfo("Calling RoutingService.MoveRecurringOrdersToBestPosition...");
                        using (Logger.CreateDebugScope("Server: RoutingService.MoveRecurringOrdersToBestPosition"))
                        {
                            response = router.MoveRecurringOrdersToBestPosition(request);
                        }
                        serviceTime.Stop();
                        Logger.LogInfo(string.Format("MoveRecurringOrdersToBestPosition took {0}.", serviceTime.Elapsed));
                    }
                    catch (Exception e)
                    {
                        _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;
                        HandleServerException(e, batch, new List<long>() { territory.EntityKey }, "RoutingService.MoveRecurringOrdersToBestPosition", ProjectResources.MoveRecurringOrderError, Logger);

                        // Returns null rather than movedOrders, so any successes from earlier
                        // batches are not reported to the caller.
                        return null;
                    }
                    finally
                    {
                        ((IClientChannel)router).OperationTimeout = timeout;
                    }

                    // Same swap as the other moves: the server copy replaces the local one with
                    // equal EntityKey and goes to the end of the batch.
                    response.MoveRecurringOrdersToBestPositionResult.RecurringOrders.ForEach(ro =>
                    {
                        ro.InitializeLocationCollection();
                        var existingRO = batch.FirstOrDefault(ero => ero.EntityKey == ro.EntityKey);
                        if (existingRO != null)
                        {
                            batch.Remove(existingRO);
                            batch.Add(ro);
                        }
                    });

                    BaseManipulationService.HandleManipulationErrorsResponse<RecurringOrder> handleManipulationErrorsResponse = null;
                    // Both flags are true and no route is given, matching the other
                    // territory-level moves.
                    ThreadHelper.RunOnUIAndWait(() => handleManipulationErrorsResponse = HandleManipulationErrors(batch, response.MoveRecurringOrdersToBestPositionResult, ProjectResources.MoveRecurringOrderError, true, true));

                    if (handleManipulationErrorsResponse.SuccessfulEntities.Any())
                    {
                        // Polls the data store up to 20 times, one second apart, while
                        // RecurringOrderUpdateInProgress stays true. After about 20 seconds it
                        // publishes anyway. The sleep blocks the thread that called this method.
                        int loopThreshold = 0;
                        while (loopThreshold < 20 && _container.Resolve<ITerritoryDataStore>().RecurringOrderUpdateInProgress)
                        {
                            Logger.LogInfo("Waiting for datastore to finish updating current order batch");
                            loopThreshold++;
                            System.Threading.Thread.Sleep(1000);
                        }

                        // The completion event is raised only after that wait, so subscribers see
                        // it once the store reports no update in progress or the 20 polls run out.
                        RecurringOrderManipulationResult result = response.MoveRecurringOrdersToBestPositionResult;
                        EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                        {
                            RecurringOrders = handleManipulationErrorsResponse.SuccessfulEntities.ToList(),
                            Territories = result.Territories.ToList(),
                            Routes = result.Routes.ToList()
                        });
                    }

                    // Only failures flagged with ForceManipulation are retried. The retry passes
                    // ignoreAllConstraints as true, so it uses IgnoreFlags.All and forced
                    // placement and publishes its own completion events.
                    if (handleManipulationErrorsResponse.FailedEntities.Any() && handleManipulationErrorsResponse.ForceManipulation)
                    {
                        // Everything left here is manipulated if there's still a failedentity and the force bool value
                        // recursion needed here, cause a different getbestposition possibility has to be run
                        MoveRecurringOrdersToBestPositionTerritory(handleManipulationErrorsResponse.FailedEntities, territory, placementType, goal, true, requiredTimeUnitNumber);
                    }

                    // Only this pass's successes are added. The forced retry's own return value is
                    // not merged into movedOrders.
                    movedOrders.AddRange(handleManipulationErrorsResponse.SuccessfulEntities);
                }
            }
            return movedOrders;
        }

        /// <summary>
        /// Moves one recurring order using a placement already built by the caller. The destination
        /// territory is looked up only so its key can be given to the stale-data handler.
        /// </summary>
        public void MoveRecurringOrderToSuggestedTerritory(RecurringOrder recurringOrder, OnTerritoryAndRoutesPlacement placement)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; only the failure path in this method clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Starts as an empty Territory so a key is available later even if neither branch
                // below finds one.
                Territory destinationTerritory = new Territory();
                if (!UserPermissions.HasSaveOnDemand)
                {
                    // The territory is fetched by the placement target's key and the order is
                    // re-read from the server.
                    destinationTerritory = _territoryDataService.RetrieveEntityByKey(placement.RouteInstance.EntityKey, new TerritoryPropertyOptions { SessionEntityKey = true });
                    recurringOrder = _recurringOrdersDataService.RetrieveEntityByKey(recurringOrder.EntityKey);
                }
                else
                {
                    // With save-on-demand, the territory is taken from those already loaded in the
                    // data store. FirstOrDefault gives null if none has that key.
                    destinationTerritory = _container.Resolve<ITerritoryDataStore>().GetAllTerritories().FirstOrDefault(t => t.EntityKey == placement.RouteInstance.EntityKey);
                }
                // The caller's placement is sent unchanged, with a single order instance.
                var request = new MoveRecurringOrdersRequest
                {
                    context = GetRegionContext(),
                    placement = placement,
                    recurringOrderInstances = new[] { recurringOrder.DomainInstance },
                    SessionHeader = GetSessionHeader()
                };
                MoveRecurringOrdersResponse response = null;
                try
                {
                    using (Logger.CreateDebugScope("Server: RoutingService.MoveRecurringOrders"))
                    {
                        response = _container.Resolve<IRoutingService>().MoveRecurringOrders(request);
                    }
                }
                catch (Exception e)
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                    // The destination territory's key lets a stale conflict reload that territory.
                    HandleServerException(e, new List<RecurringOrder> { recurringOrder }, new List<long> { destinationTerritory.EntityKey }, "RoutingService.MoveRecurringOrders", ProjectResources.MoveRecurringOrderError, Logger);
                    return;
                }

                // Returned orders are prepared but not swapped into any local list. The error
                // handler below works directly on the server's orders.
                response.MoveRecurringOrdersResult.RecurringOrders.ForEach(ro => ro.InitializeLocationCollection());

                BaseManipulationService.HandleManipulationErrorsResponse<RecurringOrder> handleManipulationErrorsResponse = null;
                // Uses the shortest overload, with no extra flags and no route.
                ThreadHelper.RunOnUIAndWait(() => handleManipulationErrorsResponse = HandleManipulationErrors(response.MoveRecurringOrdersResult.RecurringOrders.ToList(), response.MoveRecurringOrdersResult, ProjectResources.MoveRecurringOrderError));

                if (handleManipulationErrorsResponse.SuccessfulEntities.Any())
                {
                    RecurringOrderManipulationResult result = response.MoveRecurringOrdersResult;
                    EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                    {
                        RecurringOrders = handleManipulationErrorsResponse.SuccessfulEntities.ToList(),
                        Territories = result.Territories.ToList(),
                        Routes = result.Routes.ToList()
                    });
                }
            }
        }

        /// <summary>
        /// Moves recurring orders onto a specific route at a given position in one request, without
        /// batching or a timeout change.
        /// </summary>
        public void MoveRecurringOrdersToRoute(List<RecurringOrder> recurringOrders, Route route, OnRoutePlacement.Position position)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Without save-on-demand, both the route and the orders are re-read from the
                // server by key.
                if (!UserPermissions.HasSaveOnDemand)
                {
                    route = _routeDataService.RetrieveEntityByKey(route.EntityKey);
                    recurringOrders = _recurringOrdersDataService.RetrieveEntitiesByKeys(recurringOrders.Select(ro => ro.EntityKey).ToList());
                }

                // An OnRoutePlacement targets the route's domain instance, with position as the
                // place on that route.
                Placement placement = new OnRoutePlacement { RouteInstance = route.DomainInstance, Place = position };
                var request = new MoveRecurringOrdersRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    recurringOrderInstances = recurringOrders.Select(ro => ro.DomainInstance).ToArray(),
                    placement = placement
                };
                MoveRecurringOrdersResponse response = null;
                try
                {
                    using (Logger.CreateDebugScope("Server: RoutingService.MoveRecurringOrders"))
                    {
                        response = _container.Resolve<IRoutingService>().MoveRecurringOrders(request);
                    }
                }
                catch (Exception e)
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                    // The route's key is what reaches the stale-data handler's key list.
                    HandleServerException(e, recurringOrders, new List<long> { route.EntityKey }, "RoutingService.MoveRecurringOrders", ProjectResources.MoveRecurringOrderError, Logger);
                    return;
                }

                // Server copies replace the local ones with the same EntityKey and move to the end
                // of the list. Unmatched returned orders are not added.
                response.MoveRecurringOrdersResult.RecurringOrders.ForEach(ro =>
                    {
                        ro.InitializeLocationCollection();
                        RecurringOrder existingRO = recurringOrders.FirstOrDefault(ero => ero.EntityKey == ro.EntityKey);
                        if (existingRO != null)
                        {
                            // removing the old order first so that we can add the new order.
                            // there are many places where the client state might not synchronize - 
                            // (datastore has ref x to new Orderx <-> old Orderx),
                            // new orders do not have UpdatedDate which can cause conflict resolution problems during save.
                            recurringOrders.Remove(existingRO);                    
                            recurringOrders.Add(ro);
                        }
                    });

                BaseManipulationService.HandleManipulationErrorsResponse<RecurringOrder> handleManipulationErrorsResponse = null;
                // The route is passed along with a false flag, unlike the territory moves, which
                // pass two true flags.
                ThreadHelper.RunOnUIAndWait(() => handleManipulationErrorsResponse = HandleManipulationErrors(recurringOrders, response.MoveRecurringOrdersResult, ProjectResources.MoveRecurringOrderError, false, route));

                if (handleManipulationErrorsResponse.SuccessfulEntities.Any())
                {
                    RecurringOrderManipulationResult result = response.MoveRecurringOrdersResult;
                    EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                    {
                        RecurringOrders = handleManipulationErrorsResponse.SuccessfulEntities.ToList(),
                        Territories = result.Territories.ToList(),
                        Routes = result.Routes.ToList()
                    });
                }
            }
        }

        /// <summary>
        /// Same route move as the overload above, but the caller's OnStopPlacement is sent as is
        /// instead of one built here.
        /// </summary>
        public void MoveRecurringOrdersToRoute(List<RecurringOrder> recurringOrders, Route route, OnStopPlacement placement)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // route is re-read here for its key and for the error handler, because the
                // placement itself comes from the caller.
                if (!UserPermissions.HasSaveOnDemand)
                {
                    route = _routeDataService.RetrieveEntityByKey(route.EntityKey);
                    recurringOrders = _recurringOrdersDataService.RetrieveEntitiesByKeys(recurringOrders.Select(ro => ro.EntityKey).ToList());
                }
                // recurringOrderInstances reflects the re-read list when save-on-demand is off.
                var request = new MoveRecurringOrdersRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    recurringOrderInstances = recurringOrders.Select(ro => ro.DomainInstance).ToArray(),
                    placement = placement
                };
                MoveRecurringOrdersResponse response = null;
                try
                {
                    using (Logger.CreateDebugScope("Server: RoutingService.MoveRecurringOrders"))
                    {
                        response = _container.Resolve<IRoutingService>().MoveRecurringOrders(request);
                    }
                }
                catch (Exception e)
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                    // The route key goes to the stale-data handler, as in the positional overload.
                    HandleServerException(e, recurringOrders, new List<long> { route.EntityKey }, "RoutingService.MoveRecurringOrders", ProjectResources.MoveRecurringOrderError, Logger);
                    return;
                }

                response.MoveRecurringOrdersResult.RecurringOrders.ForEach(ro =>
                    {
                        ro.InitializeLocationCollection();
                        var existingRO = recurringOrders.FirstOrDefault(ero => ero.EntityKey == ro.EntityKey);
                        if (existingRO != null)
                        {
                            // removing the old order first so that we can add the new order.
                            // there are many places where the client state might not synchronize - 
                            // (datastore has ref x to new Orderx <-> old Orderx),
                            // new orders do not have UpdatedDate which can cause conflict resolution problems during save.
                            recurringOrders.Remove(existingRO);                    
                            recurringOrders.Add(ro);
                        }
                    });

                BaseManipulationService.HandleManipulationErrorsResponse<RecurringOrder> handleManipulationErrorsResponse = null;
                // Error handling and publishing mirror the positional overload exactly.
                ThreadHelper.RunOnUIAndWait(() => handleManipulationErrorsResponse = HandleManipulationErrors(recurringOrders, response.MoveRecurringOrdersResult, ProjectResources.MoveRecurringOrderError, false, route));

                if (handleManipulationErrorsResponse.SuccessfulEntities.Any())
                {
                    RecurringOrderManipulationResult result = response.MoveRecurringOrdersResult;
                    EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                    {
                        RecurringOrders = handleManipulationErrorsResponse.SuccessfulEntities.ToList(),
                        Territories = result.Territories.ToList(),
                        Routes = result.Routes.ToList()
                    });
                }
            }
        }

        /// <summary>
        /// Best-position move onto one route in a single request. The call keeps the channel's
        /// existing timeout, and failures flagged for forcing are retried with constraints ignored.
        /// </summary>
        public void MoveRecurringOrdersToBestPositionRoute(List<RecurringOrder> recurringOrders, Route route, AutomaticPlacement.AutomaticPlacementGoal? goal = null, bool ignoreAllConstraints = false)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; only the failure path clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Without save-on-demand, both the route and the orders are re-read from the
                // server by key.
                if (!UserPermissions.HasSaveOnDemand)
                {
                    route = _routeDataService.RetrieveEntityByKey(route.EntityKey);
                    recurringOrders = _recurringOrdersDataService.RetrieveEntitiesByKeys(recurringOrders.Select(ro => ro.EntityKey).ToList());
                }

                // Goal defaults to BestPosition. ignoreAllConstraints switches to IgnoreFlags.All
                // and forced placement together. No MoveRecurringOrderOptions are set for a route
                // target.
                var placement = new OnRouteAutomaticPlacement
                {
                    Goal = goal != null ? (AutomaticPlacement.AutomaticPlacementGoal)goal : AutomaticPlacement.AutomaticPlacementGoal.BestPosition,
                    RouteExceptionsToIgnore = ignoreAllConstraints ? AutomaticPlacement.IgnoreFlags.All : _routeManipulationSettings.PlacementIgnoreFlags,
                    ShouldForcePlacement = ignoreAllConstraints,
                    RouteInstance = route.DomainInstance
                };

                var request = new MoveRecurringOrdersToBestPositionRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    recurringOrderInstances = recurringOrders.Select(ro => ro.DomainInstance).ToArray(),
                    placement = placement
                };

                MoveRecurringOrdersToBestPositionResponse response = null;
                try
                {
                    using (Logger.CreateDebugScope("Server: RoutingService.MoveRecurringOrderToBestPosition"))
                    {
                        // The response is read below only when this call returns without throwing.
                        response = _container.Resolve<IRoutingService>().MoveRecurringOrdersToBestPosition(request);
                    }
                }
                catch (Exception e)
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                    HandleServerException(e, recurringOrders, new List<long> { route.EntityKey }, "RoutingService.MoveRecurringOrdersToBestPosition", ProjectResources.MoveRecurringOrderError, Logger);
                    return;
                }

                response.MoveRecurringOrdersToBestPositionResult.RecurringOrders.ForEach(ro =>
                    {
                        ro.InitializeLocationCollection();
                        var existingRO = recurringOrders.FirstOrDefault(ero => ero.EntityKey == ro.EntityKey);
                        if (existingRO != null)
                        {
                            // removing the old order first so that we can add the new order.
                            // there are many places where the client state might not synchronize - 
                            // (datastore has ref x to new Orderx <-> old Orderx),
                            // new orders do not have UpdatedDate which can cause conflict resolution problems during save.
                            recurringOrders.Remove(existingRO);                    
                            recurringOrders.Add(ro);
                        }
                    });

                BaseManipulationService.HandleManipulationErrorsResponse<RecurringOrder> handleManipulationErrorsResponse = null;
                // The route is passed with a true flag here, where the plain route moves pass
                // false.
                ThreadHelper.RunOnUIAndWait(() => handleManipulationErrorsResponse = HandleManipulationErrors(recurringOrders, response.MoveRecurringOrdersToBestPositionResult, ProjectResources.MoveRecurringOrderError, true, route));

                if (handleManipulationErrorsResponse.SuccessfulEntities.Any())
                {
                    RecurringOrderManipulationResult result = response.MoveRecurringOrdersToBestPositionResult;
                    EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                    {
                        RecurringOrders = handleManipulationErrorsResponse.SuccessfulEntities.ToList(),
                        Territories = result.Territories.ToList(),
                        Routes = result.Routes.ToList()
                    });
                }

                // Retries only the failed entities, with ignoreAllConstraints set to true. Whether
                // that retry recurses again depends on the ForceManipulation its own error
                // handling reports.
                if (handleManipulationErrorsResponse.FailedEntities.Any() && handleManipulationErrorsResponse.ForceManipulation)
                {
                    MoveRecurringOrdersToBestPositionRoute(handleManipulationErrorsResponse.FailedEntities, route, goal, true);
                }
            }
        }

        /// <summary>
        /// Best-position move of stops, rather than recurring orders, onto a territory. Stops are
        /// grouped by their owning route for the request.
        /// </summary>
        public void MoveStopsToBestPositionTerritory(List<Stop> stops, Territory territory, MoveRecurringOrderOptions.PlacementMethodType? placementType, AutomaticPlacement.AutomaticPlacementGoal? goal = null, bool ignoreAllConstraints = false, int? requiredTimeUnitNumber = null)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; only the failure path clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                if (!UserPermissions.HasSaveOnDemand)
                {
                    // Only the territory is re-read on this path; the stops are sent as the caller
                    // passed them.
                    territory = _territoryDataService.RetrieveEntityByKey(territory.EntityKey, new TerritoryPropertyOptions { SessionEntityKey = true });
                }

                // The placement mirrors the recurring-order territory version, with defaults of
                // BestPosition and Move.
                var placement = new OnTerritoryAutomaticPlacement
                {
                    Goal = goal != null ? (AutomaticPlacement.AutomaticPlacementGoal)goal : AutomaticPlacement.AutomaticPlacementGoal.BestPosition,
                    RouteExceptionsToIgnore = ignoreAllConstraints ? AutomaticPlacement.IgnoreFlags.All : _routeManipulationSettings.PlacementIgnoreFlags,
                    ShouldForcePlacement = ignoreAllConstraints,
                    RouteInstance = territory.DomainInstance,
                    MoveRecurringOrderOptions = new MoveRecurringOrderOptions
                    {
                        RequiredTimeUnitNumber = requiredTimeUnitNumber,
                        OrderPlacementMethod = placementType != null ? (MoveRecurringOrderOptions.PlacementMethodType)placementType : MoveRecurringOrderOptions.PlacementMethodType.Move
                    }
                };

                // Stops are not sent one by one. GetRouteStopInstances turns them into one entry
                // per owning route, each listing stop keys.
                var request = new MoveStrategicStopsToBestPositionRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    moveStrategicStopsParameters = new MoveStrategicStopsParameters()
                    {
                        Stops = GetRouteStopInstances(stops)
                    },
                    placementDto = placement
                };

                MoveStrategicStopsToBestPositionResponse response = null;

                // The operation timeout is set to eight minutes before the call.
                try
                {
                    ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = TimeSpan.FromMinutes(8.0);

                    using (Logger.CreateDebugScope("Server: RoutingService.MoveStrategicStopsToBestPosition"))
                    {
                        response = _container.Resolve<IRoutingService>().MoveStrategicStopsToBestPosition(request);
                    }
                }
                catch (Exception e)
                {
                    // Clears the busy flag before the stale-data handler runs.
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                    // The stop overload of the stale handler reloads the territory by its key.
                    HandleServerException(e, stops, new List<long> { territory.EntityKey }, "RoutingService.MoveStrategicStopsToBestPosition", ProjectResources.MoveStopError, Logger);
                    return;
                }

                // The result is read as a RecurringOrderManipulationResult through an as-cast, and
                // its lists feed the completion payload.
                var roResult = response.MoveStrategicStopsToBestPositionResult as RecurringOrderManipulationResult;

                BaseManipulationService.HandleManipulationErrorsResponse<Stop> handleManipulationErrorsResponse = null;
                // Runs the stop error handling on the UI thread and waits for it to finish. Its
                // result is needed only for the forced retry below.
                ThreadHelper.RunOnUIAndWait(() => handleManipulationErrorsResponse = HandleManipulationErrors(stops, response.MoveStrategicStopsToBestPositionResult, ProjectResources.MoveRecurringOrderError, true, true));
                // Published on every non-throwing return, whether or not any stop succeeded. It
                // lists every returned order, territory and route, not only successful entities.
                EventAggregator.GetEvent<MoveStrategicStopsCompletedEvent>().PublishOnUI(new MoveStrategicStopsCompletedEventPayload
                {
                    RecurringOrders = roResult.RecurringOrders.ToList(),
                    Territories = roResult.Territories.ToList(),
                    Routes = roResult.Routes.ToList()
                });

                // Failed stops flagged for forcing are sent again with ignoreAllConstraints true,
                // keeping the same territory, goal and placement type.
                if (handleManipulationErrorsResponse.FailedEntities.Any() && handleManipulationErrorsResponse.ForceManipulation)
                {
                    // Everything left here is manipulated if there's still a failedentity and the force bool value
                    // recursion needed here, cause a different getbestposition possibility has to be run
                    MoveStopsToBestPositionTerritory(handleManipulationErrorsResponse.FailedEntities, territory, placementType, goal, true, requiredTimeUnitNumber);
                }
            }
        }

        /// <summary>
        /// Moves stops onto a territory at a given position in one request, without a timeout
        /// change or forced retries.
        /// </summary>
        public void MoveStopsToTerritory(List<Stop> stops, Territory territory, MoveRecurringOrderOptions.PlacementMethodType? placementType, Position position, int? requiredTimeUnitNumber = null)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; only the failure path clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;
                // Without save-on-demand, only the territory is re-read from the server.
                if (!UserPermissions.HasSaveOnDemand)
                {
                    territory = _territoryDataService.RetrieveEntityByKey(territory.EntityKey, new TerritoryPropertyOptions { SessionEntityKey = true });
                }
                // Built like the recurring-order territory placement, with Move as the default
                // method.
                Placement placement = new OnTerritoryPlacement
                {
                    RouteInstance = territory.DomainInstance,
                    PositionOnRoutes = position,
                    MoveRecurringOrderOptions = new MoveRecurringOrderOptions
                    {
                        OrderPlacementMethod = placementType != null ? (MoveRecurringOrderOptions.PlacementMethodType)placementType : MoveRecurringOrderOptions.PlacementMethodType.Move,
                        RequiredTimeUnitNumber = requiredTimeUnitNumber
                    }
                };
                // Stops are grouped by owning route through GetRouteStopInstances.
                var request = new MoveStrategicStopsRequest
                {
                    context = GetRegionContext(),
                    SessionHeader = GetSessionHeader(),
                    moveStrategicStopsParameters = new MoveStrategicStopsParameters()
                    {
                        Stops = GetRouteStopInstances(stops)
                    },
                    placementDto = placement
                };
                MoveStrategicStopsResponse response = null;
                try
                {
                    using (Logger.CreateDebugScope("Server: RoutingService.MoveStrategicStops"))
                    {
                        response = _container.Resolve<IRoutingService>().MoveStrategicStops(request);
                    }
                }
                catch (Exception e)
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                    // The destination territory's key goes to the stop stale-data handler.
                    HandleServerException(e, stops, new List<long> { territory.EntityKey }, "RoutingService.MoveStrategicStops", ProjectResources.MoveStopError, Logger);
                    return;
                }

                // As-cast result whose lists fill the completion payload.
                var res = response.MoveStrategicStopsResult as RecurringOrderManipulationResult;

                // The handler's return value is ignored here, so the completion event below does
                // not depend on how many stops succeeded.
                ThreadHelper.RunOnUIAndWait(() => HandleManipulationErrors(stops, res, ProjectResources.MoveStopError));
                // Publishes every returned order, territory and route.
                EventAggregator.GetEvent<MoveStrategicStopsCompletedEvent>().PublishOnUI(new MoveStrategicStopsCompletedEventPayload
                {
                    RecurringOrders = res.RecurringOrders.ToList(),
                    Territories = res.Territories.ToList(),
                    Routes = res.Routes.ToList()
                });
            }
        }

        /// <summary>
        /// Unassigns recurring orders from every territory they belong to, in batches. Each batch
        /// reloads the affected routes afterwards, so the completion event carries fresh route
        /// data.
        /// </summary>
        public void RemoveRecurringOrdersFromAllTerritories(List<RecurringOrder> recurringOrdersToUnassign)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Set once for the whole operation; only the failure path clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Batches are materialised up front before any request is sent.
                foreach (var recurringOrderBatch in recurringOrdersToUnassign.Batch<RecurringOrder>(_recurringOrdersBatchSize).ToList())
                {
                    var territories = new List<Territory>();
                    var recurringOrders = recurringOrderBatch.ToList();
                    // Without save-on-demand, the territories are re-read by every key on every
                    // order in the batch, with no Distinct applied before the call.
                    if (!UserPermissions.HasSaveOnDemand)
                    {
                        // Assumption is a recurring order only is assigned to one territory
                        // But we need all territory instances for save on demand, so loop through to get the unique territories anyways.
                        territories = _territoryDataService.RetrieveEntitiesByKeys(recurringOrders.SelectMany(ro => ro.TerritoryEntityKeys).ToList());
                    }
                    else
                    {
                        // With save-on-demand, keys are made distinct and matched against loaded
                        // territories. Orders with keys [3] and [3, 5] give keys 3 and 5, and only
                        // loaded territories with those keys are kept.
                        var recurringOrderTerritoryEntityKeys = recurringOrders.SelectMany(ro => ro.TerritoryEntityKeys).Distinct().ToList();
                        territories = _container.Resolve<ITerritoryDataStore>().GetAllTerritories().Where(t => recurringOrderTerritoryEntityKeys.Contains(t.EntityKey)).ToList();
                    }

                    // Both the orders and their territories are sent, so the server knows which
                    // assignments to remove.
                    var request = new RemoveRecurringOrdersFromTerritoriesRequest
                    {
                        context = GetRegionContext(),
                        SessionHeader = GetSessionHeader(),
                        recurringOrderInstances = recurringOrders.Select(ro => ro.DomainInstance).ToArray(),
                        territoryInstances = territories.Select(ro => ro.DomainInstance).ToArray()
                    };

                    RemoveRecurringOrdersFromTerritoriesResponse response = null;

                    // Saved so the finally block can restore it after the two-minute override.
                    TimeSpan timeout = ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout;
                    // Runs the call under the raised timeout; the finally block restores the saved
                    // value either way.
                    try
                    {
                        ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = TimeSpan.FromMinutes(2.0);

                        using (Logger.CreateDebugScope("Server: RoutingService.RemoveRecurringOrdersFromTerritories"))
                        {
                            response = _container.Resolve<IRoutingService>().RemoveRecurringOrdersFromTerritories(request);
                        }
                    }
                    catch (Exception e)
                    {
                        _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                        // All of the batch's territory keys go to the stale-data handler, so a
                        // conflict reloads every territory involved.
                        HandleServerException(e, recurringOrders, territories.Select(t => t.EntityKey).ToList(), "RoutingService.RemoveRecurringOrdersFromTerritory", ProjectResources.MoveRecurringOrderError, Logger);
                        return;
                    }
                    finally
                    {
                        ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = timeout;
                    }

                    // Server copies replace the local ones with the same EntityKey, with the same
                    // reordering as the move methods.
                    response.RemoveRecurringOrdersFromTerritoriesResult.RecurringOrders.ForEach(ro =>
                    {
                        ro.InitializeLocationCollection();
                        RecurringOrder existingRO = recurringOrders.FirstOrDefault(ero => ero.EntityKey == ro.EntityKey);
                        if (existingRO != null)
                        {
                            // removing the old order first so that we can add the new order.
                            // there are many places where the client state might not synchronize - 
                            // (datastore has ref x to new Orderx <-> old Orderx),
                            // new orders do not have UpdatedDate which can cause conflict resolution problems during save.
                            recurringOrders.Remove(existingRO);
                            recurringOrders.Add(ro);
                        }
                    });

                    // The error handler's result is not used. The completion event below always
                    // lists every returned order.
                    ThreadHelper.RunOnUIAndWait(() => HandleManipulationErrors(recurringOrders, response.RemoveRecurringOrdersFromTerritoriesResult, ProjectResources.MoveRecurringOrderError, false, true));


                    // Stays empty when the batch had no territories, and then the event carries no
                    // routes.
                    var routesUpdated = new List<Route>();
                    if (territories.Any())
                    {
                        // The route query needs RetrievePaged, so the data service is cast to
                        // RouteDataService.
                        var routeDataService = _routeDataService as RouteDataService;
                        RetrievalInformation retrievalInfo = null;
                        // With save-on-demand, the retrieval is told to use the session cache.
                        // Otherwise info stays null and the default retrieval applies.
                        if (UserPermissions.HasSaveOnDemand)
                        {
                            retrievalInfo = new RetrievalInformation() { UseSessionCache = true };
                        }
                        // Loads the routes of the affected territories, including stops, actions
                        // and quantities, using one TerritoryEntityKey filter per territory.
                        routesUpdated = routeDataService.RetrievePaged(RoutesForTerritoriesRetrievalExpressions(territories), ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities, info: retrievalInfo);
                        // Each freshly loaded route gets its parent references populated before it
                        // is handed to subscribers.
                        routesUpdated.ForEach(r => Route.PopulateParentReferences(r));
                    }

                    // Orders and territories come from the server result, and routes come from the
                    // query above.
                    EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                    {
                        RecurringOrders = response.RemoveRecurringOrdersFromTerritoriesResult.RecurringOrders.ToList(),
                        Territories = response.RemoveRecurringOrdersFromTerritoriesResult.Territories.ToList(),
                        Routes = routesUpdated
                    });
                }
            }
        }

        /// <summary>
        /// Switches orders to the service pattern in placement and returns the orders that
        /// succeeded. It returns null if the call throws. Failed orders are appended to the
        /// caller's failedOrders list by key, and one forced retry is attempted for the first
        /// failure when the error handler asks for it.
        /// </summary>
        public List<RecurringOrder> SwitchRecurringOrderServicePattern(List<RecurringOrder> recurringOrders, RecurringOrderPlacement placement, ref List<RecurringOrder> failedOrders, bool showManipulationErrorDialog = true)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; only the failure path in this method clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                var ros = new List<RecurringOrder>();
                // Without save-on-demand, the orders are re-read from the server by key.
                if (!UserPermissions.HasSaveOnDemand)
                {
                    ros = _recurringOrdersDataService.RetrieveEntitiesByKeys(recurringOrders.Select(ro => ro.EntityKey).ToList());
                }
                else
                {
                    // Service code starts with RecurringOrder and needs stops from there.
                    // RecurringOrders returned from EL query will throw SDO exceptions for accessing stops, attempting to retrieve from eldm anyway... so just assigning for now.
                    ros = recurringOrders;
                }

                // Changes the caller's placement object. Any setting other than IgnoreFlags.All is
                // replaced with the configured flags, so the caller's own partial flags are never
                // sent.
                if (placement.RouteExceptionsToIgnore != AutomaticPlacement.IgnoreFlags.All)
                {
                    placement.RouteExceptionsToIgnore = _routeManipulationSettings.PlacementIgnoreFlags;
                }

                // Only the orders' domain instances are sent.
                var switchParameters = new SwitchRecurringOrderServicePatternParameters
                {
                    RecurringOrders = ros.Select(ro => ro.DomainInstance).ToArray()
                };

                var request = new SwitchRecurringOrderServicePatternRequest
                {
                    SessionHeader = GetSessionHeader(),
                    context = GetRegionContext(),
                    switchRecurringOrderServicePatternParameters = switchParameters,
                    placement = placement
                };

                SwitchRecurringOrderServicePatternResponse response = null;
                // Set operation timeout for this service method alone
                TimeSpan timeout = ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout;
                // The eight-minute timeout is set inside the try, so the finally restores the
                // saved value even when the call throws.
                try
                {
                    // Timing starts before the timeout change and covers the call, and it is
                    // logged at info level.
                    var serviceTime = Stopwatch.StartNew();
                    Logger.LogInfo("Calling RoutingService.SwitchRecurringOrderServicePattern...");
                    ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = TimeSpan.FromMinutes(8.0);

                    using (Logger.CreateDebugScope("Server: RoutingService.SwitchRecurringOrderServicePattern"))
                    {
                        response = _container.Resolve<IRoutingService>().SwitchRecurringOrderServicePattern(request);
                    }
                    serviceTime.Stop();
                    Logger.LogInfo(string.Format("SwitchRecurringOrderServicePattern took {0}.", serviceTime.Elapsed));
                }
                catch (Exception e)
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;
                    // A null key list means a stale conflict here reloads recurring orders but no
                    // territories.
                    HandleServerException(e, ros, null, "RoutingService.SwitchRecurringOrderServicePattern", ProjectResources.MoveRecurringOrderError, Logger);
                    // Returns null without touching failedOrders, so callers see no list of
                    // successes.
                    return null;
                }
                finally
                {
                    ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = timeout;
                }

                // Returned results don't include manipulated orders when there are errors.
                var manipulatedOrders = new List<RecurringOrder>();
                // When the result has any errors, the orders that were sent are judged instead of
                // the returned ones. With three orders sent and one error, all three go to the
                // handler.
                if (response.SwitchRecurringOrderServicePatternResult.Errors.Any())
                {
                    manipulatedOrders.AddRange(ros);
                }
                else
                {
                    manipulatedOrders.AddRange(response.SwitchRecurringOrderServicePatternResult.RecurringOrders);
                }

                // Called directly, without RunOnUIAndWait, unlike the move methods.
                // showManipulationErrorDialog goes to the handler as passed.
                BaseManipulationService.HandleManipulationErrorsResponse<RecurringOrder> handleManipulationErrorsResponse = HandleManipulationErrors(manipulatedOrders, response.SwitchRecurringOrderServicePatternResult, ProjectResources.MoveRecurringOrderError, false, showManipulationErrorDialog);

                if (handleManipulationErrorsResponse.SuccessfulEntities.Any())
                {
                    // If the server sent no territories, they are refreshed from the data store
                    // using the successful orders' territory keys. The routes are then taken from
                    // those territories.
                    if (response.SwitchRecurringOrderServicePatternResult.Territories == null)
                    {
                        response.SwitchRecurringOrderServicePatternResult.Territories = _container.Resolve<ITerritoryDataStore>().RefreshTerritories(handleManipulationErrorsResponse.SuccessfulEntities.SelectMany(ro => ro.TerritoryEntityKeys).ToList()).ToArray();

                        response.SwitchRecurringOrderServicePatternResult.Routes = response.SwitchRecurringOrderServicePatternResult.Territories.SelectMany(t => t.Routes).ToArray();
                    }

                    // The payload lists only successes but all territories and routes in the
                    // result.
                    EventAggregator.GetEvent<MoveRecurringOrdersCompletedEvent>().PublishOnUI(new MoveRecurringOrdersCompletedEventPayload
                    {
                        RecurringOrders = handleManipulationErrorsResponse.SuccessfulEntities.ToList(),
                        Territories = response.SwitchRecurringOrderServicePatternResult.Territories.ToList(),
                        Routes = response.SwitchRecurringOrderServicePatternResult.Routes.ToList()
                    });
                }


                // There may be some failed entities at the route level that don't appear in the response, but are in the recurringOrders list.
                // Only return failed entities that are in the service response, maybe success/failures were the result of a filtering operation on the batch
                // and better to leave the other view data intact. The other instances are still in the failedOrders collection that were passed by reference.
                var failedOrderEntityKeys = failedOrders.Select(fo => fo.EntityKey);
                // Appends only failures whose key is not already in failedOrders.
                // failedOrderEntityKeys is lazy, so items added during this call count as well.
                // With 5 already present and failures 5, 8, 8, only one order with key 8 is added.
                failedOrders.AddRange(handleManipulationErrorsResponse.FailedEntities.Where(fe => !failedOrderEntityKeys.Contains(fe.EntityKey)));

                // Only the first failed order is retried. The same placement object, now with
                // ShouldForcePlacement true, and the same failedOrders list are passed on. The
                // retry's return value replaces this pass's successes as the method's result.
                if(handleManipulationErrorsResponse.FailedEntities.Any() && true == handleManipulationErrorsResponse.ForceManipulation)
                {
                    // setting force placement will try realization switch in scenarios that failed position based because the RO is currently the only RO at its current territory.
                    // Should now try another method. One more attempt, passing null as the refs params to accumulate other failed attempts...
                    placement.ShouldForcePlacement = true;
                    return SwitchRecurringOrderServicePattern(new List<RecurringOrder> { handleManipulationErrorsResponse.FailedEntities.First() }, placement, ref failedOrders);
                }

                // Reached when there are no forced failures; returns the successes of this pass
                // alone.
                return handleManipulationErrorsResponse.SuccessfulEntities;

            }
        }

        /// <summary>
        /// Changes the starting day of an order's current service pattern through
        /// SwitchRecurringOrderServicePattern. It returns the raw server result and leaves error
        /// handling and publishing to the caller.
        /// </summary>
        public RecurringOrderManipulationResult ShiftDailyFrequencyRecurringOrderStartDay(RecurringOrder recurringOrder, int startingDay)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; only the failure path clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Built from the order's current pattern, pattern set and quantities.
                // TerritoryEntityKeys.First() throws if the order has no territory, so the order
                // must belong to at least one. The configured ignore flags always apply.
                var placement = new OnSwitchServicePatternPlacement
                {
                    DeliveryQuantities = recurringOrder.DeliveryQuantities,
                    ServicePatternEntityKey = recurringOrder.CurrentServicePattern.EntityKey,
                    ServicePatternSetEntityKey = recurringOrder.ServicePatternSet.EntityKey,
                    StartingDay = startingDay,
                    TerritoryEntityKey = recurringOrder.TerritoryEntityKeys.First(),
                    RouteExceptionsToIgnore = _routeManipulationSettings.PlacementIgnoreFlags
                };

                // A single order instance is sent.
                var switchParameters = new SwitchRecurringOrderServicePatternParameters
                {
                    RecurringOrders = new[] { recurringOrder.DomainInstance }
                };

                var request = new SwitchRecurringOrderServicePatternRequest
                {
                    SessionHeader = GetSessionHeader(),
                    context = GetRegionContext(),
                    switchRecurringOrderServicePatternParameters = switchParameters,
                    placement = placement
                };

                SwitchRecurringOrderServicePatternResponse response = null;
                // Saved before the eight-minute override and restored in finally.
                TimeSpan timeout = ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout;
                try
                {
                    ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = TimeSpan.FromMinutes(8.0);

                    using (Logger.CreateDebugScope("Server: RoutingService.SwitchRecurringOrderServicePattern"))
                    {
                        response = _container.Resolve<IRoutingService>().SwitchRecurringOrderServicePattern(request);
                    }
                }
                catch (Exception e)
                {
                    _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;
                    // Failures are only reported through ServiceTool; response stays null and
                    // execution continues to the return below.
                    ServiceTool.HandleServerException(e, "RoutingService.SwitchRecurringOrderServicePattern", ProjectResources.SwitchRecurringOrderServicePatternError, Logger);
                }
                finally
                {
                    ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = timeout;
                }

                // Null signals a failed call to the caller; otherwise the server result is
                // returned unchanged.
                return response != null ? response.SwitchRecurringOrderServicePatternResult : null;
            }
        }

        /// <summary>
        /// Groups stops by owning route. Stops s1 and s2 on a route with key 10 and s3 on a route
        /// with key 20 give two entries: the key-10 route instance with [s1, s2] and the key-20
        /// route instance with [s3].
        /// </summary>
        private Fenrario.Apex.Client.Common.Core.Models.RouteStopInstances[] GetRouteStopInstances(List<Stop> stops)
        {
            // Distinct is applied to the Route objects themselves before taking their domain
            // instances, so grouping follows Route equality.
            List<DomainInstance> routes =
                stops.Select(s => s.Route).Distinct().ToList().Select(r => r.DomainInstance).ToList();

            List<RouteStopInstances> routeStopInstances = new List<RouteStopInstances>();

            foreach (DomainInstance routeInstance in routes)
            {
                // Stops are matched to a route by EntityKey and kept in the input order.
                long[] stopKeysInRoute = (from s in stops
                                          where s.Route.EntityKey == routeInstance.EntityKey
                                          select s.EntityKey).ToArray();
                RouteStopInstances rsi = new RouteStopInstances()
                {
                    OwningRoute = routeInstance,
                    StopEntityKeys = stopKeysInRoute
                };
                routeStopInstances.Add(rsi);
            }

            return routeStopInstances.ToArray();
        }

        /// <summary>
        /// Returns false at the first ServiceableStop whose orders are locked and whose route
        /// differs from destinationRoute, after naming that route in a message. Other stop types
        /// are skipped, and an empty list returns true.
        /// </summary>
        private bool ValidateStopsAreUnlocked(List<Stop> stops, Route destinationRoute)
        {
            bool result = false;
            foreach (Stop stop in stops)
            {
                ServiceableStop ss = stop as ServiceableStop;
                if (ss == null) { continue; }
                if (ss.OrdersLocked && !ss.Route.Equals(destinationRoute))
                {
                    result = true;
                    UserMessageService.ShowMessage(string.Format(ProjectResources.MoveLockedStopsMsg, ss.Route.Identifier));
                    // Stops at the first locked stop found, so only one message is shown.
                    break;
                }
            }

            return !result;
        }

        /// <summary>
        /// Applies a new coordinate to a recurring order and broadcasts the updated entities. When
        /// isPermanent is false, only this order's coordinate is overridden. When it is true, the
        /// location's geocode is updated permanently.
        /// </summary>
        public void GeocodeRecurringOrder(RecurringOrder geocodedRecurringOrder, bool isPermanent)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; only the two failure paths clear it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Stays null if the server returns no result, and then nothing is published.
                ManipulationResult manipulationResult = null;

                if (!isPermanent)
                {
                    // Override Order coordinate
                    var request = new OverrideCoordinateForRecurringOrderRequest
                    {
                        context = GetRegionContext(),
                        coordinate = geocodedRecurringOrder.Coordinate,
                        orderInstance = geocodedRecurringOrder.DomainInstance,
                        SessionHeader = GetSessionHeader()
                    };

                    try
                    {
                        using (Logger.CreateDebugScope("Server: RoutingService.OverrideCoordinateForRecurringOrder"))
                        {
                            // Only the inner result is kept; it is typed by the concrete result
                            // checks below.
                            manipulationResult = _container.Resolve<IRoutingService>().OverrideCoordinateForRecurringOrder(request).OverrideCoordinateForRecurringOrderResult;
                        }
                    }
                    catch (Exception e)
                    {
                        _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                        // The order's territory keys go to the stale handler, so a conflict
                        // reloads those territories.
                        HandleServerException(e, new List<RecurringOrder> { geocodedRecurringOrder }, geocodedRecurringOrder.TerritoryEntityKeys.ToList(), "RoutingService.OverrideCoordinateForRecurringOrder", ProjectResources.OverrideCoordinateForOrder, Logger);
                        return;
                    }
                }
                else
                {
                    // Update Location geocode (normal policy)
                    var request = new UpdateLocationGeocodePermanentRequest
                    {
                        context = GetRegionContext(),
                        parameters = new UpdateLocationGeocodePermanentParameters
                        {
                            UpdatedGeocodingEntityType = UpdateLocationGeocodePermanentParameters.GeocodedEntityType.RecurringOrder,
                            Coordinate = geocodedRecurringOrder.Coordinate,
                            RecurringOrderInstance = geocodedRecurringOrder.DomainInstance
                        },
                        SessionHeader = GetSessionHeader()
                    };

                    try
                    {
                        using (Logger.CreateDebugScope("Server: RoutingService. UpdateLocationGeocodePermanent"))
                        {
                            // Permanent path: the request names RecurringOrder as the geocoded
                            // entity type along with the coordinate and order instance.
                            manipulationResult = _container.Resolve<IRoutingService>().UpdateLocationGeocodePermanent(request).UpdateLocationGeocodePermanentResult;
                        }
                    }
                    catch (Exception e)
                    {
                        _container.Resolve<ITerritoryDataStore>().OperationInProgress = false;

                        HandleServerException(e, new List<RecurringOrder> { geocodedRecurringOrder }, geocodedRecurringOrder.TerritoryEntityKeys.ToList(), "RoutingService.UpdateLocationGeocodePermanent", ProjectResources.UpdateLocationGeocodePermanentForRecurringOrderError, Logger);
                        return;
                    }
                }

                // Display geocode edits in relevant views
                if (manipulationResult != null)
                {
                    // The updated order comes from whichever result shape the server returned.
                    RecurringOrder updatedRecurringOrder = null;
                    var recurringOrderManipResult = manipulationResult as RecurringOrderManipulationResult;
                    // An order-manipulation result with at least one order supplies the first of
                    // them.
                    if (recurringOrderManipResult != null && recurringOrderManipResult.RecurringOrders != null && recurringOrderManipResult.RecurringOrders.Any())
                    {
                        updatedRecurringOrder = recurringOrderManipResult.RecurringOrders.FirstOrDefault();
                    }
                    else
                    {
                        // Otherwise a location-geocode result supplies its updated order and, when
                        // present, its updated service location.
                        var updateLocationGeocodeResult = manipulationResult as UpdateLocationGeocodeResult;
                        if (updateLocationGeocodeResult != null)
                        {
                            updatedRecurringOrder = updateLocationGeocodeResult.UpdatedRecurringOrder;

                            if (updateLocationGeocodeResult.UpdatedServiceLocation != null)
                            {
                                EventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().PublishOnUI(new List<ServiceLocation> { updateLocationGeocodeResult.UpdatedServiceLocation });
                            }
                        }
                    }

                    if (updatedRecurringOrder != null)
                    {
                        // Under save-on-demand, an open planning session is marked as having
                        // unsaved changes.
                        if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
                        {
                            PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                        }

                        // Prepares the order's location collection before subscribers receive it,
                        // as the move methods do with returned orders.
                        updatedRecurringOrder.InitializeLocationCollection();

                        EventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().PublishOnUI(new List<RecurringOrder> { updatedRecurringOrder });
                    }
                }
            }
        }

        /// <summary>
        /// Asks the server to assign identifiers to territories from seed, then tells listeners
        /// which territories were involved. The event is published even when the call threw.
        /// </summary>
        public void AssignIdentifiersForTerritories(List<Territory> territories, string seed)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Sets the busy flag; this method has no path that clears it.
                _container.Resolve<ITerritoryDataStore>().OperationInProgress = true;

                // Domain instances are copied in list order, so the server sees the territories in
                // the caller's order.
                var instances = new DomainInstance[territories.Count];
                for (int i = 0; i < territories.Count; i++)
                {
                    instances[i] = territories[i].DomainInstance;
                }

                var request = new AssignIdentifierForTerritoriesRequest
                {
                    context = GetRegionContext(),
                    territoryInstances = instances,
                    SessionHeader = GetSessionHeader(),
                    seed = seed
                };

                try
                {
                    using (Logger.CreateDebugScope("Server: RoutingService.AssignIdentifierForTerritories"))
                    {
                        // The response is not read here; subscribers are expected to reload the
                        // territories by key.
                        _container.Resolve<IRoutingService>().AssignIdentifierForTerritories(request);
                    }
                }
                catch (Exception e)
                {
                    // Reports the failure but does not return, so the event below still fires.
                    ServiceTool.HandleServerException(e, "RoutingService.AssignIdentifierForTerritories", ProjectResources.AssignIdentifiersForTerritoriesError, Logger);
                }

                // Keys are taken from the caller's list, not from any server result.
                var territoryKeys = territories.Select(c => c.EntityKey).ToList();
                EventAggregator.GetEvent<AssignedSequentialTerritoryIdsEvent>().PublishOnUI(new AssignedSequentialTerritoryIdsPayload { TerritoryEntityKeys = territoryKeys });
            }
        }

        /// <summary>
        /// Creates cells from territories under a two-minute timeout. It shows up to three errors
        /// in one dialog, or publishes the created cells and the created or updated cell set. It
        /// does not touch OperationInProgress.
        /// </summary>
        public void CreateCellsFromTerritories(List<Territory> territories, CreateCellsFromRoutesOptions createCellsOptions)
        {
            using (Logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // Unlike the other requests, the region context goes in a field named
                // regionContext.
                var request = new CreateCellsFromTerritoriesRequest()
                {
                    SessionHeader = GetSessionHeader(),
                    regionContext = GetRegionContext(),
                    territoryInstances = territories.Select(c => c.DomainInstance).ToArray(),
                    createCellsOptions = createCellsOptions
                };
                CreateCellsFromTerritoriesResponse response = null;

                // Saved so the finally block can restore it after the two-minute override.
                TimeSpan timeOut = ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout;
                try
                {
                    ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = TimeSpan.FromMinutes(2);

                    using (Logger.CreateDebugScope("Server: RoutingService.CreateCellsFromTerritories"))
                    {
                        response = _container.Resolve<IRoutingService>().CreateCellsFromTerritories(request);
                    }

                    // Error reading happens inside the try, so exceptions thrown while building
                    // messages also go to ServiceTool.
                    var errors = response.CreateCellsFromTerritoriesResult.Errors;
                    if (errors.Any())
                    {
                        var sbErrorMessage = new StringBuilder();
                        var sbLogError = new StringBuilder();
                        int logErrorCount = 0;
                        var errorCaption = ProjectResources.CreateCellsFromTerritoriesErrorCaption;
                        // A count header is added only for more than one error. With five errors,
                        // the header shows 5 and a further line says only 3 are shown. With two
                        // errors, the header is followed by a blank line.
                        if (errors.Count() > 1)
                        {
                            sbErrorMessage.Append(string.Format(ProjectResources.CreateCellsFromRoutesErrorPlural, errors.Count()));
                            if (errors.Count() > 3)
                            {
                                sbErrorMessage.AppendLine(string.Format(ProjectResources.CreateCellsFromRoutesMoreErrorsFormat, 3));
                            }
                            else
                            {
                                sbErrorMessage.AppendLine();
                            }
                        }

                        // Each error is preceded by a blank line. The counter below stops the loop
                        // after the third error, which matches the limit of 3 named in the header.
                        foreach (var createCellsError in errors)
                        {
                            sbErrorMessage.AppendLine();
                            string entityEntityType;
                            // The entity name Cell or CellSet picks the matching title. Any other
                            // name is labelled as a route.
                            if (createCellsError.EntityName == "Cell")
                            {
                                entityEntityType = Cell.EntityTypeAttributes.TitleSingular;
                            }
                            else if (createCellsError.EntityName == "CellSet")
                            {
                                entityEntityType = CellSet.EntityTypeAttributes.TitleSingular;
                            }
                            else
                            {
                                entityEntityType = Route.EntityTypeAttributes.TitleSingular;
                            }

                            // Only DuplicateData gets a specific message naming the entity type
                            // and identifier. All other reasons show the generic unexpected-error
                            // text.
                            string localizedCreateCellsError = ProjectResources.AnUnexpectedErrorHasOccurredError;
                            if (createCellsError.Reason == ErrorCode.DuplicateData)
                            {
                                localizedCreateCellsError = string.Format(ProjectResources.CreateCellsFromRoutesDuplicateIdError, entityEntityType, createCellsError.Identifier);
                            }
                            sbErrorMessage.AppendLine(localizedCreateCellsError);
                            sbLogError.AppendLine(localizedCreateCellsError);

                            // The counter starts at 0 and the break happens once it exceeds 2, so
                            // at most three errors are listed and logged.
                            logErrorCount++;
                            if (logErrorCount > 2)
                            {
                                break;
                            }
                        }
                        // The log gets the same error lines without the count header, prefixed by
                        // the caption.
                        Logger.LogError(string.Format("{0}:{1}", errorCaption, sbLogError));
                        UserMessageService.ShowErrorMessage(sbErrorMessage.ToString(), errorCaption);
                    }
                    else
                    {
                        // A cell-set event is raised only when cells were added to a set and the
                        // server returned it. CreateNewCellSet chooses between the created and
                        // updated events.
                        if (createCellsOptions.AddCellsToCellSet && response.CreateCellsFromTerritoriesResult.SavedCellSet != null)
                        {
                            if (createCellsOptions.CreateNewCellSet)
                            {
                                EventAggregator.GetEvent<EntitiesCreatedEvent<CellSet>>().Publish(new List<CellSet> { response.CreateCellsFromTerritoriesResult.SavedCellSet });
                            }
                            else
                            {
                                EventAggregator.GetEvent<EntitiesUpdatedEvent<CellSet>>().Publish(new List<CellSet> { response.CreateCellsFromTerritoriesResult.SavedCellSet });
                            }
                        }
                        // The created-cells event is published on every success path, even when no
                        // cell set is involved.
                        EventAggregator.GetEvent<EntitiesCreatedEvent<Cell>>().Publish(response.CreateCellsFromTerritoriesResult.SavedCells.ToList());
                    }
                }
                catch (Exception e)
                {
                    // Covers both the service call and the result processing above.
                    ServiceTool.HandleServerException(e, "RoutingService.CreateCellsFromTerritories", ProjectResources.CreateCellsFromTerritoriesErrorCaption, Logger);
                }
                finally
                {
                    ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = timeOut;
                }

            }
        }
        #endregion ITerritoryManipulationService Implementation

        #region ITerritoryManipulationService Implementation

        /// <summary>
        /// Shows the manipulation-error dialog with one error per recurring order, each carrying
        /// the fixed reason from SwithServicePatternBatchResultManipulationError. An empty list and
        /// the orders themselves are passed as the two entity lists, and the final flag is false.
        /// </summary>
        public void ShowManipulationErrorsDialog(List<RecurringOrder> recurringOrders)
        {
            UserMessageService.ShowManipulationErrorMessage(recurringOrders.Select(ro => new SwithServicePatternBatchResultManipulationError { Entity = ro }).ToList<ManipulationResult.ManipulationError>(),
                                                                                 ProjectResources.MoveRecurringOrderError, new List<DomainEntity>(), recurringOrders.Cast<DomainEntity>().ToList(), false);
        }

        #endregion ITerritoryManipulationService Implementation

        /// <summary>
        /// Error type for the dialog above. Its reason text does not depend on the entity, so every
        /// order in a batch shows the same message.
        /// </summary>
        public class SwithServicePatternBatchResultManipulationError : ManipulationResult.ManipulationError
        {
            /// <summary>
            /// Always returns the localized TerritoryAccessRequired text.
            /// </summary>
            public override string LocalizedReason
            {
                get { return ErrorCode.TerritoryAccessRequired.ToLocalizedString(); }
            }
        }
    }
}
