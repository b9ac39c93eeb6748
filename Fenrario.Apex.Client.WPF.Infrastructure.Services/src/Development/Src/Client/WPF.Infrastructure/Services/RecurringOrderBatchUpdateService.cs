/*
 * Runs bulk operations on lists of recurring orders: unrouting, switching service patterns,
 * saving, deleting, writing previous delivery days and weeks through a server job, and loading
 * location summaries. Small inputs take a direct path on the UI thread. Larger ones are cut into
 * fixed-size batches that block the calling thread with 400 ms pauses and publish
 * RecurringOrderBatchUpdateProgressUpdatedEvent after each batch. The long-running methods share
 * one cancel flag, which each clears on entry, CancelUpdate sets, and the batch loops read between
 * batches under _cancelLock. Server calls use an IRoutingService resolved from the container, with
 * a session header from the current UserSession.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel; //don't delete
using System.Linq;
using System.ServiceModel; //don't delete
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Holds no per-call data beyond the cancel flag, so two operations running at once on one
    /// instance would share and reset that flag.
    /// </summary>
    public class RecurringOrderBatchUpdateService : IRecurringOrderBatchUpdateService
    {
        /// <summary>
        /// Stored from the constructor's saveJobPollingService argument; read once per poll by
        /// UpdateDeliveryDaysAndWeeks and handed new job keys by UpdatePreviousInformation.
        /// </summary>
        private readonly IJobPollingService<UpdatePreviousDaysAndWeeksJobInfo> _updateJobPollingService;
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private readonly ITerritoryDataStore _territoryDataStore;
        private readonly RecurringOrderDataService _recurringOrderDataService;
        private readonly ITerritoryManipulationService _territoryManipulationService;
        private IUserMessageService _userMessageService;
        private ICustomLogger _logger;
        /// <summary>
        /// Written by CancelUpdate and cleared at the start of each long-running method; only read
        /// or written inside a lock on _cancelLock, since the writer and the batch loop can run on
        /// different threads.
        /// </summary>
        private bool _cancelRequested;
        /// <summary>
        /// Threshold and batch size for saves and deletes in ExecuteRecurringOrdersAction, and the
        /// cut-off below which UpdateDeliveryDaysAndWeeks saves directly instead of starting a
        /// server job.
        /// </summary>
        private int _updateBatchSize = 100;
        /// <summary>
        /// Batch size for unrouting and service pattern switches, and the largest count that may
        /// still take their single-call path.
        /// </summary>
        private int _manipulationBatchSize = 40;
        /// <summary>
        /// Passed to Batch to size the key groups sent in each location summary request.
        /// </summary>
        private int _locationSummaryBatchSize = 400;
        /// <summary>
        /// Private monitor object used only to serialise access to _cancelRequested.
        /// </summary>
        private object _cancelLock = new object();

        /// <summary>
        /// Takes all collaborators by injection and only stores them; the container is kept so
        /// routing service proxies and the user session can be resolved later, at each call.
        /// </summary>
        public RecurringOrderBatchUpdateService(IUnityContainer container, IEventAggregator eventAggregator, ITerritoryDataStore territoryDataStore, RecurringOrderDataService recurringOrderDataService, ITerritoryManipulationService territoryManipulationService, IJobPollingService<UpdatePreviousDaysAndWeeksJobInfo> saveJobPollingService, IUserMessageService userMessageService, ICustomLogger logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _updateJobPollingService = saveJobPollingService;
            _recurringOrderDataService = recurringOrderDataService;
            _territoryManipulationService = territoryManipulationService;
            _territoryDataStore = territoryDataStore;
            _userMessageService = userMessageService;
            _logger = logger;
        }


        /// <summary>
        /// Unroutes the orders by moving them to the best position in their territories and returns
        /// true when every batch placed all its orders. An order's territories count only if it is
        /// Active or ManualRouteChanged.
        /// </summary>
        public bool UnrouteRecurringOrders(List<RecurringOrder> recurringOrders)
        {
            lock (_cancelLock)
            {
                // Clears a cancel left over from an earlier operation, so a cancel requested
                // before this call starts has no effect.
                _cancelRequested = false;
            }

            List<RecurringOrder> recurringOrdersToUnroute = new List<RecurringOrder>();
            recurringOrdersToUnroute.AddRange(recurringOrders);

            //evaluate territories from recurring orders
            List<Territory> territories = recurringOrders
                .Where(ro => ro.State == OrderState.Active || ro.State == OrderState.ManualRouteChanged)
                .SelectMany(ro => ro.Territories)
                .Distinct()
                .ToList();


            // Single-call path: one territory and at most 40 orders, e.g. 30 orders all in
            // territory A. The whole list goes to MoveRecurringOrdersToBestPositionTerritory in
            // one call on the UI thread, followed by one progress event of 1.
            if (territories.Count == 1 && recurringOrders.Count <= _manipulationBatchSize)
            {
                List<RecurringOrder> unroutedOrdersResult = new List<RecurringOrder>();

                ThreadHelper.RunOnUIAndWait(() =>
                {
                    unroutedOrdersResult = _territoryManipulationService.MoveRecurringOrdersToBestPositionTerritory(recurringOrders, territories.First(), null, null, true);
                });

                _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = 1, RecurringOrdersUpdated = unroutedOrdersResult?.Count ?? 0 });

                // Success means the service handed back exactly as many orders as were passed in;
                // a null result counts as failure and reports zero updated.
                return unroutedOrdersResult != null && unroutedOrdersResult.Count == recurringOrders.Count;

            }

            // Batched path: orders are handled territory by territory, in batches of up to
            // _manipulationBatchSize, with progress measured against the full input count.
            int nbrOfOrdersUpdated = 0;
            List<RecurringOrder> recurringOrdersToUnrouteBatch = new List<RecurringOrder>();
            double progress = 0;
            bool error = false;
            List<RecurringOrder> recurringOrdersUnrouted = new List<RecurringOrder>();
            //publish an event here containing the Job bear
            _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(0);
            // The job-active event above and the job-complete event below bracket this loop so
            // listeners can show a running job.
            territories.ForEach(t =>
            {
                // Picks the input orders that list this territory by EntityKey. An order in
                // several territories is picked once per territory, and its count is added once
                // per territory.
                List<RecurringOrder> recurringOrdersToUnrouteForTerritory = recurringOrders.Where(ro => ro.Territories.Any(rot => rot.EntityKey == t.EntityKey)).ToList();
                while (true) //update in batches of 40
                {
                    lock (_cancelLock)
                    {
                        if (_cancelRequested)
                        {
                            _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(0);
                            _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUI(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = progress, RecurringOrdersUpdated = nbrOfOrdersUpdated, Canceled = true });
                            // This break leaves the batch loop for this territory only. Each later
                            // territory's loop meets the same flag at its first check and stops
                            // too.
                            break;
                        }
                    }

                    recurringOrdersToUnrouteBatch.Clear();
                    // Takes the first 40 orders off the front of the territory list, or all that
                    // remain. For example, 95 orders give batches of 40, 40 and 15.
                    if (recurringOrdersToUnrouteForTerritory.Count > _manipulationBatchSize)
                    {
                        recurringOrdersToUnrouteBatch.AddRange(recurringOrdersToUnrouteForTerritory.GetRange(0, _manipulationBatchSize));
                        recurringOrdersToUnrouteForTerritory.RemoveRange(0, _manipulationBatchSize);
                    }
                    else
                    {
                        recurringOrdersToUnrouteBatch.AddRange(recurringOrdersToUnrouteForTerritory);
                        recurringOrdersToUnrouteForTerritory.Clear();
                    }
                    recurringOrdersToUnroute.RemoveAll(ro => recurringOrdersToUnrouteBatch.Contains(ro));

                    List<RecurringOrder> batchPlaced = null;

                    // Called on the current thread, unlike the single-call path, which runs this
                    // service on the UI thread.
                    batchPlaced = _territoryManipulationService.MoveRecurringOrdersToBestPositionTerritory(recurringOrdersToUnrouteBatch, t, null, null, true);

                    // A null result, or fewer placed orders than sent, ends work on this
                    // territory. The return leaves only this territory's lambda, so later
                    // territories are still processed, but the method returns false.
                    if (batchPlaced == null || batchPlaced.Count < recurringOrdersToUnrouteBatch.Count)
                    {
                        error = true;
                        _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(0);
                        return;
                    }

                    recurringOrdersUnrouted.AddRange(batchPlaced);
                    nbrOfOrdersUpdated += batchPlaced.Count;
                    // Measured against the whole input, not the territory. With 95 orders the
                    // values are 40/95≈0.42, 80/95≈0.84 and 95/95=1.
                    progress = Convert.ToDouble(nbrOfOrdersUpdated) / Convert.ToDouble(recurringOrders.Count);

                    _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = progress, RecurringOrdersUpdated = nbrOfOrdersUpdated });

                    //To provide some time to the UI to refresh, sleeping for 0.4 seconds.
                    System.Threading.Thread.Sleep(400);
                    if (recurringOrdersToUnrouteForTerritory.Count() <= 0)
                        break;
                };

            });

            _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(0);

            // True when no batch in any territory came back short or null. A cancel alone leaves
            // this true.
            return (!error);//return true when ro list all unrouted
        }

        /// <summary>
        /// Writes new previous delivery days and weeks. Up to 100 orders are saved directly through
        /// SaveRecurringOrders. Larger lists become one server job, and the call blocks, polling it
        /// until it ends.
        /// </summary>
        public bool UpdateDeliveryDaysAndWeeks(List<RecurringOrder> recurringOrders)
        {
            if (recurringOrders.Count <= _updateBatchSize)
            {
                return SaveRecurringOrders(recurringOrders);
            }

            //parameters
            UpdatePreviousDaysAndWeeksJobParameters parameters = new UpdatePreviousDaysAndWeeksJobParameters();
            // Each entry carries only the order key, its previous delivery weeks and its previous
            // day-of-week flags.
            List<RecurringOrderDaysAndWeeksData> rodawd = new List<RecurringOrderDaysAndWeeksData>();
            foreach (RecurringOrder ro in recurringOrders)
            {
                RecurringOrderDaysAndWeeksData recurringOrderDaysAndWeeksData = new RecurringOrderDaysAndWeeksData();
                recurringOrderDaysAndWeeksData.OrderEntityKey = ro.EntityKey;
                recurringOrderDaysAndWeeksData.PreviousDeliveryWeeks = ro.PreviousDeliveryWeeks;
                recurringOrderDaysAndWeeksData.PreviousDeliveryDays = ro.DayOfWeekFlags_PreviousDays;
                rodawd.Add(recurringOrderDaysAndWeeksData);
            }

            parameters.OrdersToUpdate = rodawd.ToArray();


            //request
            UpdatePreviousDaysAndWeeksRequest request = new UpdatePreviousDaysAndWeeksRequest();
            //Security Session Header
            request.SessionHeader = this.GetSessionHeader();

            //Context - jump back to Regional Database
            request.context = _recurringOrderDataService.RegionContext;

            //Parameter
            request.parameters = parameters;

            //response from routing service
            long jobEntityKey = _container.Resolve<IRoutingService>().UpdatePreviousDaysAndWeeks(request).UpdatePreviousDaysAndWeeksResult;

            //To prevent system from going to read-only mode. 
            _recurringOrderDataService.IsRunningInBackground = true;

            //poll the job until it has finished
            bool notFinished = true;
            bool jobCompleted = false;
            // Polls every 5 seconds. The loop ends only when the job reports Completed, Cancelled
            // or Error, and it never reads the cancel flag.
            do
            {
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(5));
                UpdatePreviousDaysAndWeeksJobInfo jobinfo = _updateJobPollingService.RetrieveJob(jobEntityKey);
                if (jobinfo.State == JobState.Completed || jobinfo.State == JobState.Cancelled || jobinfo.State == JobState.Error)
                {
                    notFinished = false;
                    // Cancelled and Error both end polling but make the method return false.
                    jobCompleted = jobinfo.State == JobState.Completed;
                }

                // Published after every poll, including the last one, with the job's own
                // percent-complete as progress.
                _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = jobinfo.PercentComplete });

            } while (notFinished);

            return jobCompleted;
        }

        /// <summary>
        /// Starts the same server job as UpdateDeliveryDaysAndWeeks, but also sends the previous
        /// territory and origin. It does not wait: the job key goes to the polling service and is
        /// returned so a caller can pass it to CancelJob. Returns null when the response is null or
        /// the call throws.
        /// </summary>
        public long? UpdatePreviousInformation(List<RecurringOrder> recurringOrders)
        {
            long? jobEntityKey = null;
            try
            {
                //prepare request
                UpdatePreviousDaysAndWeeksJobParameters parameters = new UpdatePreviousDaysAndWeeksJobParameters();
                List<RecurringOrderDaysAndWeeksData> rodawd = new List<RecurringOrderDaysAndWeeksData>();

                foreach (RecurringOrder ro in recurringOrders)
                {
                    RecurringOrderDaysAndWeeksData recurringOrderDaysAndWeeksData = new RecurringOrderDaysAndWeeksData
                    {
                        OrderEntityKey = ro.EntityKey,
                        PreviousDeliveryWeeks = ro.PreviousDeliveryWeeks,
                        PreviousDeliveryDays = ro.DayOfWeekFlags_PreviousDays,
                        PreviousTerritory = ro.PreviousTerritoryIds,
                        PreviousOrigin = ro.PreviousOriginId
                    };
                    rodawd.Add(recurringOrderDaysAndWeeksData);
                }

                parameters.OrdersToUpdate = rodawd.ToArray();

                //build request
                UpdatePreviousDaysAndWeeksRequest request = new UpdatePreviousDaysAndWeeksRequest
                {
                    //Security Session Header
                    SessionHeader = this.GetSessionHeader(),
                    //Context - jump back to Regional Database
                    context = _recurringOrderDataService.RegionContext,
                    //Parameter
                    parameters = parameters
                };

                //call routing service
                var response = _container.Resolve<IRoutingService>().UpdatePreviousDaysAndWeeks(request);
                // With a null response no polling starts and the method returns null.
                if (response != null){
                    _updateJobPollingService.StartPollingJob(response.UpdatePreviousDaysAndWeeksResult);
                    jobEntityKey = response.UpdatePreviousDaysAndWeeksResult;
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so callers see only a null key.
                _logger.LogError("An error occurred while UpdatePreviousInformation: {0}", e);
            }

            return jobEntityKey;
        }

        /// <summary>
        /// Deletes only orders still in the New state; other orders are rejected with a message to
        /// the user. Returns true when nothing is left to delete, so a list made only of rejected
        /// orders also yields true.
        /// </summary>
        public bool DeleteRecurringOrders(List<RecurringOrder> recurringOrders)
        {
            List<RecurringOrder> recurringOrdersToProcess = ValidateRecurringOrdersForDelete(recurringOrders);
            
            return (!recurringOrdersToProcess.Any() || (ExecuteRecurringOrdersAction(ActionType.Delete, recurringOrdersToProcess)));
        }

        /// <summary>
        /// Saves through the Create branch of ExecuteRecurringOrdersAction, which calls Update for
        /// small lists and SaveOrder in batches for large ones.
        /// </summary>
        public bool SaveRecurringOrders(List<RecurringOrder> recurringOrders)
        {
            return ExecuteRecurringOrdersAction(ActionType.Create, recurringOrders);
        }

        /// <summary>
        /// Read between batches by UnrouteRecurringOrders, SwitchRecurringOrderServicePatterns, the
        /// batched path of ExecuteRecurringOrdersAction and GetRecurringOrdersLocationSummary. The
        /// work already done is kept, and server jobs are left running; CancelJob stops those.
        /// </summary>
        public void CancelUpdate()
        {
            lock (_cancelLock)
            {
                this._cancelRequested = true;
            }
        }

        /// <summary>
        /// A null key is ignored. Errors from the routing service are logged, not rethrown.
        /// </summary>
        public void CancelJob(long? entityKey)
        {
            if (entityKey == null)
            {
                return;
            }
            try
            {
                CancelJobRequest cancelRequest = new CancelJobRequest
                {
                    entityKey = entityKey.Value,
                    SessionHeader = this.GetSessionHeader()
                };
                _container.Resolve<IRoutingService>().CancelJob(cancelRequest);
            }
            catch (Exception e)
            {
                _logger.LogError("An error occurred while cancelling RecurringOrderBatchUpdateService: {0}", e);
            }

        }

        /// <summary>
        /// Loads distance and travel time from origin, current and previous, for each order in
        /// groups, and writes them onto the order objects. Progress goes to the given view through
        /// the application status service. Returns false only when cancelled; groups whose request
        /// failed are skipped.
        /// </summary>
        public bool GetRecurringOrdersLocationSummary(List<RecurringOrder> recurringOrders, IBaseViewModel view)
        {
            lock (_cancelLock)
            {
                _cancelRequested = false;
            }

            using (_logger.CreateDebugScope(System.Reflection.MethodInfo.GetCurrentMethod()))
            {
                //The application status service is used for reporting on status of this operation because a background worker could have been kicked off by either TerritoryDataStore
                //or ServicePatternDataStore, thus preventing direct status update in those classes.
                IApplicationStatusService statusManager = _container.Resolve<IApplicationStatusService>();

                List<RecurringOrder> recurringOrdersUpdated = new List<RecurringOrder>();
                // Each group yielded by Batch becomes one request, and the cancel flag is checked
                // before it.
                foreach (var batchedOrders in recurringOrders.Batch(_locationSummaryBatchSize))
                {
                    lock (_cancelLock)
                    {
                        if (_cancelRequested)
                        {
                            // Returns without restoring anything; orders in earlier groups keep
                            // the values already written.
                            return false;
                        }
                    }


                    //build request
                    GetRecurringOrdersLocationSummaryRequest request = new GetRecurringOrdersLocationSummaryRequest
                    {
                        //Security Session Header
                        SessionHeader = this.GetSessionHeader(),

                        //Context - jump back to Regional Database
                        context = _recurringOrderDataService.RegionContext,

                        //Parameter
                        recurringOrderEntityKeys = batchedOrders.Select(r => r.EntityKey).ToArray()
                    };

                    //Calling Routing Service request processor
                    GetRecurringOrdersLocationSummaryResponse response = null;
                    // The resolved routing service is cast to a WCF IClientChannel to raise its
                    // timeout to 2 minutes for this call; the finally block puts the old value
                    // back even when the call throws. The change reaches the request only if
                    // Resolve returns the same proxy each time.
                    var originalTimeoutSetting = ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout;
                    try
                    {
                        ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = TimeSpan.FromMinutes(2);
                        using (_logger.CreateDebugScope("Server: RoutingService.GetRecurringOrdersLocationSummary"))
                        {
                            response = _container.Resolve<IRoutingService>().GetRecurringOrdersLocationSummary(request);
                        }
                    }
                    catch (Exception exception)
                    {
                        // The exception is handed to ServiceTool with an error caption, and
                        // response stays null, so this group is skipped.
                        ServiceTool.HandleServerException(exception, "RoutingService.GetRecurringOrdersLocationSummary", ProjectResources.GetRecurringOrdersLocationSummaryErrorCaption, _logger, true);
                    }
                    finally
                    {
                        ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout = originalTimeoutSetting;
                    }

                    // A failed group adds nothing to recurringOrdersUpdated, so progress for later
                    // groups stays below the share of work actually attempted.
                    if (response != null)
                    {
                        foreach (RecurringOrder recurringOrder in batchedOrders)
                        {
                            // Results are matched by order key. An order with no matching entry,
                            // or with a null Result, keeps its old values.
                            OrderLocationSummaryResult locationSummary = response.GetRecurringOrdersLocationSummaryResult.FirstOrDefault(ro => ro.OrderEntityKey == recurringOrder.EntityKey);

                            if (locationSummary?.Result != null)
                            {
                                //update recurring orders with retrieved data
                                recurringOrder.DistanceFromOrigin = locationSummary.Result.DistanceFromOrigin;
                                recurringOrder.PreviousDistanceFromOrigin = locationSummary.Result.PreviousDistanceFromOrigin;
                                recurringOrder.TravelTimeFromOrigin = locationSummary.Result.TravelTimeFromOrigin;
                                recurringOrder.PreviousTravelTimeFromOrigin = locationSummary.Result.PreviousTravelTimeFromOrigin;
                            }
                        }

                        recurringOrdersUpdated.AddRange(batchedOrders);

                        // For example, 1000 orders in groups of 400 report 0.4, 0.8 and then 1.0.
                        double progress = recurringOrdersUpdated.Count / Convert.ToDouble(recurringOrders.Count);

                        // Progress is reported only while the view is still known to the status
                        // service.
                        if (statusManager.IsViewAvailable(view))
                        {
                            statusManager.UpdateProgressForView(view, progress);
                        }

                        //To provide some time to the UI to refresh, sleeping for 0.4 seconds.
                        System.Threading.Thread.Sleep(400);
                    }
                }
                // Reached after all groups, even if some requests failed.
                return true;
            }
        }

        /// <summary>
        /// Shared body of save and delete. Up to 100 orders run in one call on the UI thread; more
        /// are processed in batches of 100 on the calling thread. Returns false as soon as a batch
        /// fails, keeping earlier batches, and true when cancelled.
        /// </summary>
        private bool ExecuteRecurringOrdersAction(ActionType action, List<RecurringOrder> recurringOrders)
        {
            lock (_cancelLock)
            {
                _cancelRequested = false;
            }

            //The expectation is that the default parameters (skip nodes, skip upcoming etc) of the data store calls are true. 
            //This is inherent for this to not break if there are too many records and we need to call the repeated async routine.
            //This is to avoid ambiguous states to occur on the UI and to make sure close cancel logic works properly.
            List<RecurringOrder> recurringOrdersProcessed = new List<RecurringOrder>();
            List<RecurringOrder> recurringOrdersToProcess = new List<RecurringOrder>();
            recurringOrdersToProcess.AddRange(recurringOrders);


            // Single-call path. Delete calls the data service's Delete; Create calls Update, then
            // reads the orders back by key and publishes the fresh copies.
            if (recurringOrdersToProcess.Count <= this._updateBatchSize)
            {
                bool recurringOrdersProcessingSuccess = false;
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    if (action == ActionType.Delete)
                    {
                        recurringOrdersProcessingSuccess = _recurringOrderDataService.Delete(recurringOrdersToProcess);
                    }
                    else
                    {
                        recurringOrdersProcessingSuccess = _recurringOrderDataService.Update(recurringOrdersToProcess);
                        recurringOrdersProcessed = _recurringOrderDataService.RetrieveEntitiesByKeys(recurringOrdersToProcess.Select(ro => ro.EntityKey).ToList());
                        _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().Publish(recurringOrdersProcessed);
                    }
                });

                // Reports progress 1 and the full input count whether the data service reported
                // success or not.
                _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = 1, RecurringOrdersUpdated = recurringOrdersToProcess.Count});
                return recurringOrdersProcessingSuccess;
            }

            int nbrOfOrdersUpdated = 0;
            List<RecurringOrder> recurringOrdersToUpdateBatch = new List<RecurringOrder>();
            double progress = 0;

            // For example, 250 orders run as 100, 100 and 50, with progress 0.4, 0.8 and 1.0.
            do  //update in batches of 100
            {
                lock (_cancelLock)
                {
                    if (_cancelRequested)
                    {
                        _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = progress, RecurringOrdersUpdated = nbrOfOrdersUpdated, Canceled = true });
                        // Cancel counts as success. Already processed batches stay processed, and
                        // no deleted or updated entity events are published for them.
                        return (true);
                    }
                }

                recurringOrdersToUpdateBatch.Clear();
                // Removes each batch from the front of the working copy, so the loop ends when the
                // copy is empty.
                if (recurringOrdersToProcess.Count > _updateBatchSize)
                {
                    recurringOrdersToUpdateBatch.AddRange(recurringOrdersToProcess.GetRange(0, _updateBatchSize));
                    recurringOrdersToProcess.RemoveRange(0, _updateBatchSize);
                }
                else
                {
                    recurringOrdersToUpdateBatch.AddRange(recurringOrdersToProcess);
                    recurringOrdersToProcess.Clear();
                }

                //To prevent system from going to read-only mode. 
                _recurringOrderDataService.IsRunningInBackground = true;

                bool recurringOrderUpdatingSuccess = false;
                // Keeps the current timeout so it can be put back after the 2-minute window used
                // for this batch.
                TimeSpan operationTimeout = ((IClientChannel)_container.Resolve<IRoutingService>()).OperationTimeout;
                IRoutingService routingService = _container.Resolve<IRoutingService>();
                ((IClientChannel)routingService).OperationTimeout = TimeSpan.FromMinutes(2);

                if (action == ActionType.Delete)
                {
                    // Only a fully successful delete adds the batch to the processed list that is
                    // later published.
                    recurringOrderUpdatingSuccess = _recurringOrderDataService.Delete(recurringOrdersToUpdateBatch);

                    if (recurringOrderUpdatingSuccess)
                    {
                        recurringOrdersProcessed.AddRange(recurringOrdersToUpdateBatch);
                    }
                }
                else
                {
                    //If a usage summary discrepancy exception occurrs, this would mean that one or more of the orders in
                    //the batch was unable to be saved. Instead of returning false, thinking it was complete failure, check the 
                    //processed orders for those that failed to save
                    List<RecurringOrder> processedRecurringOrders = _recurringOrderDataService.SaveOrder(recurringOrdersToUpdateBatch);
                    // SaveOrder returns the orders it saved, so a shorter list means some orders
                    // in the batch failed; the saved ones are still kept as processed.
                    recurringOrderUpdatingSuccess = (recurringOrdersToUpdateBatch.Count == processedRecurringOrders.Count());
                    recurringOrdersProcessed.AddRange(processedRecurringOrders);
                }

                ((IClientChannel)routingService).OperationTimeout = operationTimeout;

                // Ends the run on the first failing batch and turns off background mode; batches
                // before it stay applied.
                if (!recurringOrderUpdatingSuccess)
                {
                    _recurringOrderDataService.IsRunningInBackground = false;
                    return false;
                }

                nbrOfOrdersUpdated += recurringOrdersToUpdateBatch.Count;
                progress = Convert.ToDouble(nbrOfOrdersUpdated) / Convert.ToDouble(recurringOrders.Count);

                _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = progress, RecurringOrdersUpdated = nbrOfOrdersUpdated });

                //To provide some time to the UI to refresh, sleeping for 0.4 seconds.
                System.Threading.Thread.Sleep(400);

            } while (recurringOrdersToProcess.Any());

            // Announces the results once, on the UI thread, after all batches: deleted orders as a
            // delete event, or saved ones as an update event.
            ThreadHelper.RunOnUIAndWait(() =>
            {
                if (action == ActionType.Delete)
                {
                    _eventAggregator.GetEvent<EntitiesDeletedEvent<RecurringOrder>>().Publish(recurringOrdersProcessed);
                }
                else
                {
                    // Fewer than 100 saved orders are published directly. Otherwise the territory
                    // tree is asked to refresh, instead of pushing many entities through the
                    // event.
                    if (recurringOrdersProcessed.Count < this._updateBatchSize)
                    {
                        _eventAggregator.GetEvent<EntitiesUpdatedEvent<RecurringOrder>>().Publish(recurringOrdersProcessed);
                    }
                    else
                    {
                        //otherwise inefficient to pub the entities here. Only inefficient decision will be made. 
                        //Select the only up to date we know, fires the select again and update the UI after it. Since the number here is large we will definitely need to refresh.
                        _territoryDataStore.CheckToRefreshTree(true);
                    }
                }
            });

            _recurringOrderDataService.IsRunningInBackground = false;

            return true;
        }

        private List<RecurringOrder> ValidateRecurringOrdersForDelete(List<RecurringOrder> recurringOrders)
        {
            // Any order in a state other than New is rejected.
            List<RecurringOrder> recurringOrdersFailedDelete = recurringOrders.Where(ro => ro.State != OrderState.New).ToList();

            if (recurringOrdersFailedDelete.Count > 0)
            {
                // Shows at most three rejected orders, one per line, using their string form. For
                // example, 2 non-New orders out of 10 give a message with 2, 10 and those two
                // orders.
                string showRecurringOrders = String.Join("\r\n", recurringOrdersFailedDelete.Take(3));
                string msg = String.Format(ProjectResources.DeleteRecurringOrderErrorMessageAssignedToTerritory, recurringOrdersFailedDelete.Count, recurringOrders.Count, showRecurringOrders);
                _userMessageService.ShowErrorMessage(msg, ProjectResources.DeleteRecurringOrderError);
            }

            // Keeps input order.
            return recurringOrders.Where(ro => ro.State == OrderState.New).ToList();
        }

        /// <summary>
        /// Moves orders onto a new service pattern described by placement and returns true when no
        /// order still failed after a single-order retry. An order's territories count when it is
        /// Completed, Active or ManualRouteChanged.
        /// </summary>
        public bool SwitchRecurringOrderServicePatterns(List<RecurringOrder> recurringOrders, RecurringOrderPlacement placement)
        {
            lock (_cancelLock)
            {
                _cancelRequested = false;
            }

            List<RecurringOrder> failedOrders = new List<RecurringOrder>();
            List<RecurringOrder> recurringOrdersToUpdate = new List<RecurringOrder>();
            recurringOrdersToUpdate.AddRange(recurringOrders);

            //evaluate territories from recurring orders
            List<Territory> territories = recurringOrders
                .Where(ro => ro.State == OrderState.Completed || ro.State == OrderState.Active || ro.State == OrderState.ManualRouteChanged)
                .SelectMany(ro => ro.Territories)
                .Distinct()
                .ToList();


            // Same single-call rule as unrouting: one territory and at most 40 orders go to the
            // manipulation service in one call on the UI thread, and success means every order
            // came back.
            if (territories.Count == 1 && recurringOrders.Count <= _manipulationBatchSize)
            {
                List<RecurringOrder> switchOrdersServicePatternResult = new List<RecurringOrder>();

                ThreadHelper.RunOnUIAndWait(() =>
                {
                    switchOrdersServicePatternResult = _territoryManipulationService.SwitchRecurringOrderServicePattern(recurringOrders, placement, ref failedOrders, true);
                });

                _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = 1, RecurringOrdersUpdated = switchOrdersServicePatternResult?.Count ?? 0 });

                // On this path failedOrders is filled by the service but not read or retried.
                return switchOrdersServicePatternResult != null && switchOrdersServicePatternResult.Count == recurringOrders.Count;

            }

            int nbrOfOrdersUpdated = 0;
            List<RecurringOrder> recurringOrdersToSwitchBatch = new List<RecurringOrder>();
            double progress = 0;
            int error = 0;
            List<RecurringOrder> recurringOrdersSwitched = new List<RecurringOrder>();
            //publish an event here containing the Job bear
            _eventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(0);
            // Orders are picked per territory by TerritoryEntityKeys, then grouped by current
            // service pattern key, with orders that have no pattern forming their own null-key
            // group.
            territories.ForEach(t =>
            {

                //only if orders have a service pattern, also not only long ones but also short ones
                List<RecurringOrder> recurringOrdersToSwitchForTerritory = 
                    recurringOrders.Where(ro => ro.TerritoryEntityKeys.Any(tek => tek == t.EntityKey)).ToList();

                //first filter all orders of current territory, then take the orders we determined before
                List<long?> currentServicePatternKeys = recurringOrdersToSwitchForTerritory.Select(ro => ro.CurrentServicePattern?.EntityKey).Distinct().ToList();
                //for each service pattern, switch all orders in batches to a new pattern
                currentServicePatternKeys.ForEach(spKey =>
                {
                    // A null spKey matches only orders with no current pattern; otherwise the
                    // pattern keys must be equal.
                    List<RecurringOrder> recurringOrdersToSwitchForServicePattern = recurringOrdersToSwitchForTerritory.Where(ro =>
                                                                                    ro.CurrentServicePattern == null ?
                                                                                    spKey == null :
                                                                                    ro.CurrentServicePattern.EntityKey == spKey).ToList();

                    //make sure the placement is the one we switch to and not the one we switch from
                    OnSwitchServicePatternPlacement switchPlacement = placement as OnSwitchServicePatternPlacement; 
                    // The caller's placement object itself is changed here, so after the call its
                    // TerritoryEntityKey holds the last territory set, whether here or in the
                    // retry below.
                    if(switchPlacement != null)
                    {
                        switchPlacement.TerritoryEntityKey = t.EntityKey;
                    }

                    while (true) //update in batches of 40
                    {
                        lock (_cancelLock)
                        {
                            if (_cancelRequested)
                            {
                                _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(0);
                                _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUI(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = progress, RecurringOrdersUpdated = nbrOfOrdersUpdated, Canceled = true });
                                // Leaves only this pattern group's loop; each later group and
                                // territory meets the flag at its first check.
                                break;
                            }
                        }

                        recurringOrdersToSwitchBatch.Clear();
                        if (recurringOrdersToSwitchForServicePattern.Count > _manipulationBatchSize)
                        {
                            recurringOrdersToSwitchBatch.AddRange(recurringOrdersToSwitchForServicePattern.GetRange(0, _manipulationBatchSize));
                            recurringOrdersToSwitchForServicePattern.RemoveRange(0, _manipulationBatchSize);
                        }
                        else
                        {
                            recurringOrdersToSwitchBatch.AddRange(recurringOrdersToSwitchForServicePattern);
                            recurringOrdersToSwitchForServicePattern.Clear();
                        }
                        recurringOrdersToUpdate.RemoveAll(ro => recurringOrdersToSwitchBatch.Contains(ro));

                        List<RecurringOrder> batchSwitched = null;

                        // Orders the service cannot switch are appended to failedOrders through
                        // the ref argument and retried one by one after all territories.
                        batchSwitched = _territoryManipulationService.SwitchRecurringOrderServicePattern(recurringOrdersToSwitchBatch, placement, ref failedOrders, false);

                        // A null result adds nothing, so those orders only count if they reach the
                        // retry and succeed there.
                        if(batchSwitched != null) { 
                            recurringOrdersSwitched.AddRange(batchSwitched);
                            nbrOfOrdersUpdated += batchSwitched.Count();
                        }

                        progress = Convert.ToDouble(nbrOfOrdersUpdated) / Convert.ToDouble(recurringOrders.Count);

                        _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = progress, RecurringOrdersUpdated = nbrOfOrdersUpdated });

                        //To provide some time to the UI to refresh, sleeping for 0.4 seconds.
                        System.Threading.Thread.Sleep(400);
                        if (recurringOrdersToSwitchForServicePattern.Count() <= 0)
                            break;
                    }
                });



            });
            // Re-reads the orders from the territory data store and treats as not switched those
            // that still have a pattern, are not already in failedOrders, and whose pattern
            // differs from the target key. This applies only when placement is an
            // OnSwitchServicePatternPlacement; for other placements the list is always empty.
            List<RecurringOrder> recurringOrdersNotSwitched = _territoryDataStore.GetRecurringOrders().Where(ro => recurringOrders.Contains(ro)).ToList()
                                        .Where(ro => ro.CurrentServicePattern != null
                                                     && !failedOrders.Select(fo => fo.EntityKey).ToList().Contains(ro.EntityKey)
                                                     && placement is OnSwitchServicePatternPlacement
                                                     && ro.CurrentServicePattern.EntityKey != (placement as OnSwitchServicePatternPlacement).ServicePatternEntityKey)
                                        .ToList();
            
            // Orders the service counted as switched but which still carry another pattern are
            // taken back out of the count and added to the retry list.
            nbrOfOrdersUpdated = nbrOfOrdersUpdated - recurringOrdersNotSwitched.Count();
            failedOrders.AddRange(recurringOrdersNotSwitched);
            if (failedOrders.Any()) 
            {
                
                List<RecurringOrder> secondAttemptFailedOrders = new List<RecurringOrder>();
                // Each failed order is retried on its own, and its first territory key is set on
                // the placement.
                failedOrders.ForEach(fo => {
                    lock (_cancelLock)
                    {
                        if (_cancelRequested)
                        {
                            // Cancelling skips only this order; every later order in the list hits
                            // the same check and is skipped too.
                            return;
                        }
                    }
                    OnSwitchServicePatternPlacement switchPlacement = placement as OnSwitchServicePatternPlacement;
                    if (switchPlacement != null)
                    {
                        switchPlacement.TerritoryEntityKey = fo.TerritoryEntityKeys.First();
                    }
                    // Orders that fail again go to secondAttemptFailedOrders, which decides the
                    // return value.
                    List<RecurringOrder> batchSwitched = _territoryManipulationService.SwitchRecurringOrderServicePattern(new List<RecurringOrder> { fo }, placement, ref secondAttemptFailedOrders, false);
                    if (batchSwitched != null && batchSwitched.Any())
                    {
                        recurringOrdersSwitched.AddRange(batchSwitched);
                        nbrOfOrdersUpdated++;
                    }
                    // Progress is raised only, never lowered, so the shown value does not step
                    // back after the count was reduced above.
                    if(Convert.ToDouble(nbrOfOrdersUpdated) / Convert.ToDouble(recurringOrders.Count) > progress)
                    {
                        progress = Convert.ToDouble(nbrOfOrdersUpdated) / Convert.ToDouble(recurringOrders.Count);
                    }

                    _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().PublishOnUIAndWait(new RecurringOrderBatchUpdateProgressUpdatedEventArgs { Progress = progress, RecurringOrdersUpdated = nbrOfOrdersUpdated });

                    //To provide some time to the UI to refresh, sleeping for 0.4 seconds.
                    System.Threading.Thread.Sleep(400);
                });
                // Orders still failing after the retry are shown to the user in the manipulation
                // error dialog, on the UI thread.
                if (secondAttemptFailedOrders.Any())
                {
                    error = secondAttemptFailedOrders.Count;
                    ThreadHelper.RunOnUIAndWait(() => {
                        _territoryManipulationService.ShowManipulationErrorsDialog(secondAttemptFailedOrders);
                    });
                }
            }
            _eventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(0);
            // First-pass failures fixed by the retry do not count as errors.
            return (error == 0);//return true when no errors occurred
        }

        /// <summary>
        /// Resolves UserSession on each call, so every request carries the session current at that
        /// moment.
        /// </summary>
        private SessionHeader GetSessionHeader()
        {
            return new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };
        }
    }
}
