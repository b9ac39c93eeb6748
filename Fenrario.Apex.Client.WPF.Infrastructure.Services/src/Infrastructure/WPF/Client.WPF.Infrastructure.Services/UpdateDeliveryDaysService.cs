/*
 * Applies delivery-day changes from recurring orders to their service locations. Orders are
 * grouped into one preview per location, whose new days are the union of those orders' days; a
 * preview list can be built and applied in one call, or built first and passed back later.
 * Applying works on a copy of the previews and runs on a background thread. It saves locations in
 * batches of up to 100, runs each save on the UI thread and waits for it, records a result on
 * every preview and publishes a progress event after each batch. CancelUpdateDeliveryDays sets a
 * flag that the loop checks before each batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Exceptions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class UpdateDeliveryDaysService : IUpdateDeliveryDaysService
    {
        /// <summary>
        /// A preview starts at Ready, the default value, until a save marks it Succeeded or Failed;
        /// AlreadyMatched is not assigned in this class.
        /// </summary>
        public enum UpdateLocationDeliveryDaysResult : int
        {
            Ready = 0,
            Succeeded,
            Failed,
            AlreadyMatched
        }

        /// <summary>
        /// Groups the orders that share one service location; NewDeliveryDays starts from the first
        /// order's days and takes in the others as they are added.
        /// </summary>
        public class UpdateLocationDeliveryDaysPreview
        {
            public UpdateLocationDeliveryDaysPreview(SimpleRecurringOrder simpleRecurringOrder)
            {
                Orders = new List<SimpleRecurringOrder> { simpleRecurringOrder };
                Location = simpleRecurringOrder.ServiceLocation;
                NewDeliveryDays = simpleRecurringOrder.DeliveryDays;
            }
            public List<SimpleRecurringOrder> Orders { get; set; }
            public ServiceLocation Location { get; set; }
            public DayOfWeekFlags NewDeliveryDays { get; set; }
            public UpdateLocationDeliveryDaysResult Result { get; set; }
            public string ResultDetail { get; set; }
        }

        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private readonly IEntityDataService<ServiceLocation> _serviceLocationDataService; 
        private readonly RecurringOrderDataService _recurringOrderDataService; 
        /// <summary>
        /// Written by CancelUpdateDeliveryDays, possibly from another thread, and read under
        /// _cancelLock by the background loop before each batch.
        /// </summary>
        private bool _cancelRequested;
        /// <summary>
        /// The largest number of locations sent in one Update call.
        /// </summary>
        private int _updateBatchSize = 100;
        private object _cancelLock = new object();

        public UpdateDeliveryDaysService(IEventAggregator eventAggregator, ICustomLogger logger, IUnityContainer container, RecurringOrderDataService recurringOrderDataService, IEntityDataService<ServiceLocation> serviceLocationDataService)
        {
            _logger = logger;
            _logger.SetLoggerName(GetType());
            _container = container;
            _eventAggregator = eventAggregator;
            _serviceLocationDataService = serviceLocationDataService;
            _recurringOrderDataService = recurringOrderDataService;

            //avoid overhead of unneeded cache reinitialization after location update.
            _serviceLocationDataService.ReinitializeCacheAfterNonCacheableItemUpdate = false; 
        }

        /// <summary>
        /// Builds the per-location preview and applies it at once, without a chance to inspect it.
        /// </summary>
        public void UpdateDeliveryDays(List<RecurringOrder> recurringOrders)
        {
            var locationsUpdatePreviews = CreateUpdateDeliveryDaysPreview(recurringOrders);
            UpdateDeliveryDaysFromPreview(locationsUpdatePreviews);
        }

        /// <summary>
        /// Applies the given previews as they are; the list is copied rather than emptied, and each
        /// entry receives its Result and ResultDetail.
        /// </summary>
        public void UpdateDeliveryDays(List<UpdateLocationDeliveryDaysPreview> updateLocationsDeliveryDaysPreview)
        {
            UpdateDeliveryDaysFromPreview(updateLocationsDeliveryDaysPreview);

        }

        public List<UpdateLocationDeliveryDaysPreview> CreateUpdateDeliveryDaysPreview(List<RecurringOrder> recurringOrders)
        {
            // Orders without a loaded location are filled in first, because the grouping below
            // reads each order's ServiceLocation.EntityKey.
            var recurringOrderWithMissingLocation = recurringOrders.Where(ro => ro.ServiceLocation == null).ToList();
            if (recurringOrderWithMissingLocation.Any())
                _recurringOrderDataService.AddServiceLocationsToRecurringOrders(recurringOrderWithMissingLocation);
            var simpleRecurringOrders = recurringOrders.Cast<SimpleRecurringOrder>().ToList();
            var updateLocationsDeliveryDaysPreview = new List<UpdateLocationDeliveryDaysPreview>();
            simpleRecurringOrders.ForEach(sro =>
            {
                // The first order for a location creates its preview, and later ones OR their days
                // into it, so orders with Mon|Wed and Fri give one preview with Mon|Wed|Fri.
                // Previews keep the order in which locations first appear.
                if (!updateLocationsDeliveryDaysPreview.Any(uddp => uddp.Location.EntityKey == sro.ServiceLocation.EntityKey))
                    updateLocationsDeliveryDaysPreview.Add(new UpdateLocationDeliveryDaysPreview(sro));
                else
                {
                    UpdateLocationDeliveryDaysPreview locationPreview = updateLocationsDeliveryDaysPreview.FirstOrDefault(uddp => uddp.Location.EntityKey == sro.ServiceLocation.EntityKey);
                    if (locationPreview != null)
                    {
                        locationPreview.NewDeliveryDays = locationPreview.NewDeliveryDays | sro.DeliveryDays;
                        locationPreview.Orders.Add(sro);
                    }
                }
            });
            return updateLocationsDeliveryDaysPreview;
        }

        /// <summary>
        /// This only sets the flag: the batch being saved finishes, and the loop stops before the
        /// next one.
        /// </summary>
        public void CancelUpdateDeliveryDays()
        {
            lock (_cancelLock)
            {
                _cancelRequested = true;
            }
        }

        private void UpdateDeliveryDaysFromPreview(List<UpdateLocationDeliveryDaysPreview> updateLocationsDeliveryDaysPreview)
        {
            ServiceLocationPropertyOptions updateDeliveryDaysOptions = new ServiceLocationPropertyOptions();
            updateDeliveryDaysOptions.DeliveryDays = true;
            List<UpdateLocationDeliveryDaysPreview> locationUpdatesToSave = new List<UpdateLocationDeliveryDaysPreview>();
            // A working copy that is drained batch by batch, so the caller's list stays intact for
            // reading results.
            locationUpdatesToSave.AddRange(updateLocationsDeliveryDaysPreview);
            int locationsUpdated = 0;
            List<UpdateLocationDeliveryDaysPreview> locationUpdatesToSaveBatch = new List<UpdateLocationDeliveryDaysPreview>();
            double progress = 0.0;
            // Cleared before the background work starts, so a cancel left from an earlier run does
            // not stop this one.
            _cancelRequested = false;
            ThreadHelper.RunInBackground(() =>
            {
                do
                {
                    lock (_cancelLock)
                    {
                        if (_cancelRequested)
                        {
                            // The cancel event reports the progress and success count of the
                            // batches already finished.
                            _eventAggregator.GetEvent<UpdateDeliveryDaysProgressUpdatedEvent>().PublishOnUI(new UpdateDeliveryDaysProgressUpdatedEventArgs { Progress = progress, LocationsUpdated = locationsUpdated, Canceled = true });
                            break;
                        }
                    }

                    locationUpdatesToSaveBatch.Clear();
                    // Takes up to _updateBatchSize previews from the front; 250 previews give
                    // batches of 100, 100 and 50.
                    if (locationUpdatesToSave.Count > _updateBatchSize)
                    {
                        locationUpdatesToSaveBatch.AddRange(locationUpdatesToSave.GetRange(0, _updateBatchSize));
                        locationUpdatesToSave.RemoveRange(0, _updateBatchSize);
                    }
                    else
                    {
                        locationUpdatesToSaveBatch.AddRange(locationUpdatesToSave);
                        locationUpdatesToSave.Clear();
                    }

                    // Location instances are retrieved by key, and only their DeliveryDays is
                    // overwritten; the ServiceLocation objects held in the previews are not
                    // modified.
                    List<ServiceLocation> locationsToSaveBatch = _serviceLocationDataService.RetrieveEntitiesByKeys(locationUpdatesToSaveBatch.Select(lu=> lu.Location.EntityKey).ToList());
                    locationsToSaveBatch.ForEach(l =>
                    {
                        UpdateLocationDeliveryDaysPreview lPreview = locationUpdatesToSaveBatch.FirstOrDefault(lu => lu.Location.EntityKey == l.EntityKey);
                        l.DeliveryDays = lPreview.NewDeliveryDays;
                    });

                    // Switched off for this batch's save and restored to its previous value
                    // afterwards.
                    bool handledServerErrors = _serviceLocationDataService.HandleServerErrors;
                    _serviceLocationDataService.HandleServerErrors = false;
                    List<SaveResult> failureResults = new List<SaveResult>();
                    string batchError = null;

                    // The save runs on the UI thread while the background loop waits, so
                    // failureResults and batchError are set before results are assigned below.
                    ThreadHelper.RunOnUIAndWait(() =>
                    {
                        try
                        {
                            _serviceLocationDataService.Update(locationsToSaveBatch, updateDeliveryDaysOptions);
                        }
                        catch (SaveFailureException ex)
                        {
                            // Per-location failures; locations in the batch that are not listed
                            // here count as saved.
                            failureResults.AddRange(ex.FailureResults);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception marks every location in the batch as failed with
                            // this message.
                            batchError = ex.Message;
                            ServiceTool.HandleServerException(ex, "RoutingService.Save", ActionType.Update.GetActionErrorTitle(), _logger, true);
                        }
                    });

                    _serviceLocationDataService.HandleServerErrors = handledServerErrors;

                    locationUpdatesToSaveBatch.ForEach(lu =>
                    {
                        SaveResult failureResult = failureResults.FirstOrDefault(fr => fr.EntityKey == lu.Location.EntityKey);
                        // A per-location failure takes precedence over a batch error; only
                        // locations with neither count toward locationsUpdated.
                        if (failureResult != null)
                        {
                            lu.Result = UpdateLocationDeliveryDaysResult.Failed;
                            lu.ResultDetail = failureResult.Error.ToString();
                        }
                        else if (batchError != null)
                        {
                            lu.Result = UpdateLocationDeliveryDaysResult.Failed;
                            lu.ResultDetail = batchError;
                        }
                        else
                        {
                            lu.Result = UpdateLocationDeliveryDaysResult.Succeeded;
                            lu.ResultDetail = ProjectResources.SuccessResult;
                            locationsUpdated++;
                        }
                    });

                    //Calculate % Done
                    progress = Convert.ToDouble((updateLocationsDeliveryDaysPreview.Count - locationUpdatesToSave.Count)) / Convert.ToDouble(updateLocationsDeliveryDaysPreview.Count);
                    // Progress is the share of all previews taken from the working copy so far;
                    // 250 previews give 0.4, 0.8 and 1.0 after the three batches.
                    _eventAggregator.GetEvent<UpdateDeliveryDaysProgressUpdatedEvent>().PublishOnUI(new UpdateDeliveryDaysProgressUpdatedEventArgs { Progress = progress, LocationsUpdated = locationsUpdated });
                } while (locationUpdatesToSave.Any());

            }, true);

        }
    }
}
