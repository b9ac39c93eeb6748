/*
 * Builds previews that pair each service location with the route identifier it should take as its
 * preferred route, then applies those previews in background batches. The preview builders walk
 * routes or stops and add one preview per distinct location key. When a second, different route
 * identifier turns up for the same location, they mark that preview Conflict.
 * UpdatePreferredRouteIds copies the previews, takes up to 100 at a time, reloads those locations,
 * sets the new identifier where allowed and saves on the UI thread. It then writes a result onto
 * each preview and publishes a progress event after every batch, while
 * CancelUpdatePreferredRouteIds raises a locked flag the loop checks before each batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Exceptions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class UpdatePreferredRouteIdsService : IUpdatePreferredRouteIdsService
    {
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly IEntityDataService<Route> _routeDataService;
        private readonly IEntityDataService<ServiceLocation> _serviceLocationDataService;

        public UpdatePreferredRouteIdsService(IEventAggregator eventAggregator, ICustomLogger logger, IEntityDataService<ServiceLocation> serviceLocationDataService, IEntityDataService<Route> routeDataService)
        {
            _logger = logger;
            _logger.SetLoggerName(GetType());
            _eventAggregator = eventAggregator;
            _serviceLocationDataService = serviceLocationDataService;
            _routeDataService = routeDataService;
        }

        #region Public Methods

        /// <summary>
        /// Set by CancelUpdatePreferredRouteIds and read at the top of every batch under
        /// _cancelLock; UpdatePreferredRouteIds resets it to false when a run starts.
        /// </summary>
        private bool _cancelRequested;
        /// <summary>
        /// Largest number of previews saved in one Update call; for example 250 previews run as
        /// batches of 100, 100 and 50.
        /// </summary>
        private int _updateBatchSize = 100;
        private object _cancelLock = new object();

        /// <summary>
        /// Only raises the flag. The running loop sees it at the start of its next batch, so a
        /// batch already being saved still finishes, and the Canceled event carries the progress
        /// and count reached so far.
        /// </summary>
        public void CancelUpdatePreferredRouteIds()
        {
            lock (_cancelLock)
                _cancelRequested = true;
        }

        /// <summary>
        /// Returns as soon as the background work is started. Callers learn the outcome from the
        /// progress events and from the Result and ResultDetail written onto the previews they
        /// passed in. overwriteExisting decides whether a location that already has a preferred
        /// route identifier gets the new one.
        /// </summary>
        public void UpdatePreferredRouteIds(List<UpdatePreferredRouteIdsPreview> updatePreferredRouteIdsPreviews, bool overwriteExisting)
        {
            // The options passed to every Update call below have only PreferredRouteIdentifier set
            // here.
            ServiceLocationPropertyOptions propertyOptions = new ServiceLocationPropertyOptions();
            propertyOptions.PreferredRouteIdentifier = true;

            // Working copy that batches are cut from, so the caller's list stays whole and can
            // serve as the denominator for progress.
            var locationUpdatesToSave = new List<UpdatePreferredRouteIdsPreview>();
            locationUpdatesToSave.AddRange(updatePreferredRouteIdsPreviews);
            int locationsUpdated = 0;
            List<UpdatePreferredRouteIdsPreview> locationUpdatesToSaveBatch = new List<UpdatePreferredRouteIdsPreview>();
            double progress = 0;
            // Cleared so a cancel left over from an earlier run does not stop this one at once.
            _cancelRequested = false;

            ThreadHelper.RunInBackground(() =>
            {
                // The do-while runs at least once, so an empty input still makes one pass with an
                // empty batch.
                do
                {
                    lock (_cancelLock)
                    {
                        // Leaving the loop here means previews in batches not yet taken keep
                        // whatever Result they had.
                        if (_cancelRequested)
                        {
                            _eventAggregator.GetEvent<UpdatePreferredRouteIdsProgressUpdatedEvent>().PublishOnUI(new UpdatePreferredRouteIdsProgressUpdatedEventArgs()
                            {
                                Progress = progress,
                                LocationsUpdated = locationsUpdated,
                                Canceled = true
                            });
                            break;
                        }
                    }
                    locationUpdatesToSaveBatch.Clear();
                    // Takes the first 100 previews and removes them from the working list; with
                    // 100 or fewer left, it takes the rest and empties the list, which ends the
                    // loop after this pass.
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

                    // The locations are loaded again by key, and the checks and edits below work
                    // on these returned entities, not on the preview's ServiceLocation.
                    var locationsToSaveBatch = _serviceLocationDataService.RetrieveEntitiesByKeys(locationUpdatesToSaveBatch.Select(lu => lu.ServiceLocation.EntityKey).ToList());
                    locationsToSaveBatch.ForEach(l =>
                    {
                        // Each loaded location is matched to its preview by EntityKey. A Conflict
                        // preview leaves its location unchanged, though the location is still part
                        // of the batch passed to Update.
                        var locationUpdateToSave = locationUpdatesToSaveBatch.FirstOrDefault(lu => lu.ServiceLocation.EntityKey == l.EntityKey);
                        if(locationUpdateToSave != null && locationUpdateToSave.Result != UpdatePreferredRouteIdsResult.Conflict)
                        {
                            // In effect this is "identifier empty, or overwriteExisting". Example:
                            // a location holding R1 with a new value R2 and overwriteExisting
                            // false is marked NoOverwrites and keeps R1.
                            if(string.IsNullOrEmpty(l.PreferredRouteIdentifier) || (overwriteExisting && !string.IsNullOrEmpty(l.PreferredRouteIdentifier)))
                            {
                                l.PreferredRouteIdentifier = locationUpdateToSave.NewPreferredRouteId;
                            }
                            else
                            {
                                locationUpdateToSave.Result = UpdatePreferredRouteIdsResult.NoOverwrites;
                                locationUpdateToSave.ResultDetail = ProjectResources.UpdatePreferredRouteIdNoOverwrites;
                            }
                        }
                    });

                    // Server error handling is switched off for this save and restored right after
                    // it. The catch blocks below turn failures into results on each preview.
                    bool originalHndleServerErrors = _serviceLocationDataService.HandleServerErrors;
                    _serviceLocationDataService.HandleServerErrors = false;
                    var failureResults = new List<SaveResult>();
                    Exception updateException = null;

                    // The save runs on the UI thread while this background thread waits, so
                    // failureResults and updateException are filled before the result loop reads
                    // them.
                    ThreadHelper.RunOnUIAndWait(() =>
                    {
                        try
                        {
                            _serviceLocationDataService.Update(locationsToSaveBatch, propertyOptions);
                        }
                        catch(SaveFailureException sfe)
                        {
                            failureResults.AddRange(sfe.FailureResults);
                        }
                        catch(Exception e)
                        {
                            updateException = e;
                            ServiceTool.HandleServerException(e, "UpdatePreferredRouteIdsService.UpdatePreferredRouteIds", ActionType.Undefined.GetActionErrorTitle(), _logger, true);
                        }
                    });

                    _serviceLocationDataService.HandleServerErrors = originalHndleServerErrors;
                    locationUpdatesToSaveBatch.ForEach(lu =>
                    {
                        // Previews already marked, for example Conflict or NoOverwrites, keep
                        // their result and are not counted as updated.
                        if (lu.Result == UpdatePreferredRouteIdsResult.Undefined)
                        {
                            var failedResult = failureResults.FirstOrDefault(fr => fr.EntityKey == lu.ServiceLocation.EntityKey);
                            // A per-entity failure supplies its own error text; otherwise a
                            // batch-wide exception's message is used.
                            if (failedResult != null || updateException != null)
                            {
                                lu.Result = UpdatePreferredRouteIdsResult.Failed;
                                lu.ResultDetail = failedResult != null ? failedResult.Error.ToString() : updateException.Message;
                            }
                            else
                            {
                                lu.Result = UpdatePreferredRouteIdsResult.Succeeded;
                                lu.ResultDetail = ProjectResources.SuccessResult;
                                locationsUpdated++;
                            }
                        }
                    });

                    // Share of the caller's list already taken into batches. With 250 previews,
                    // after the second batch it is (250 - 50) / 250 = 0.8. An empty list gives 0.0
                    // / 0.0, which is NaN in double arithmetic.
                    progress = Convert.ToDouble(updatePreferredRouteIdsPreviews.Count - locationUpdatesToSave.Count) / Convert.ToDouble(updatePreferredRouteIdsPreviews.Count);
                    _eventAggregator.GetEvent<UpdatePreferredRouteIdsProgressUpdatedEvent>().PublishOnUI(new UpdatePreferredRouteIdsProgressUpdatedEventArgs()
                    {
                        Progress = progress,
                        LocationsUpdated = locationsUpdated
                    });

                } while (locationUpdatesToSave.Any());
            },
            true);
        }

        /// <summary>
        /// A route whose Stops is null is fetched again with stops. Reassigning the lambda
        /// parameter leaves the caller's list holding the original route, and a route that still
        /// has no stops adds nothing.
        /// </summary>
        public List<UpdatePreferredRouteIdsPreview> CreateUpdatePreferredRouteIdsPreview(List<Route> routes)
        {
            var updatePreferredRouteIdsPreviews = new List<UpdatePreferredRouteIdsPreview>();

            routes.ForEach(route =>
            {
                if (route.Stops == null)
                {
                    RoutePropertyOptions routePropertyOptions;

                    routePropertyOptions = ManifestPropertyOptionsTool.RoutesWithStops;

                    route = _routeDataService.RetrieveEntityByKey(route.EntityKey, routePropertyOptions);
                }

                var serviceLocations = route.Stops?.OfType<ServiceableStop>().Select(c => c.ServiceLocation) ?? new List<ServiceLocation>();
                foreach (var serviceLocation in serviceLocations)
                {
                    // The negated All is true when a preview for this location key already exists.
                    // Example: location L on route A, then on route B, gives one preview keeping A
                    // with Result Conflict. L on route A twice is simply ignored.
                    if (!updatePreferredRouteIdsPreviews.All(x => x.ServiceLocation.EntityKey != serviceLocation.EntityKey))
                    {
                        var updatePreferredRouteIdsPreview = updatePreferredRouteIdsPreviews.FirstOrDefault(x => x.ServiceLocation.EntityKey == serviceLocation.EntityKey);
                        if(updatePreferredRouteIdsPreview != null && updatePreferredRouteIdsPreview.NewPreferredRouteId != route.Identifier)
                        {
                            updatePreferredRouteIdsPreview.Result = UpdatePreferredRouteIdsResult.Conflict;
                            updatePreferredRouteIdsPreview.ResultDetail = ProjectResources.UpdatePreferredRouteIdConflictingRouteIdsFound;
                        }
                    }
                    else
                    {
                        updatePreferredRouteIdsPreviews.Add(new UpdatePreferredRouteIdsPreview(serviceLocation, route.Identifier));
                    }
                }
            });
            return updatePreferredRouteIdsPreviews;
        }

        /// <summary>
        /// Same grouping as the route overload, taking the route from each stop. The difference is
        /// that on a conflict this overload also sets NewPreferredRouteId to string.Empty.
        /// </summary>
        public List<UpdatePreferredRouteIdsPreview> CreateUpdatePreferredRouteIdsPreview(List<ServiceableStop> stops)
        {
            var updatePreferredRouteIdsPreviews = new List<UpdatePreferredRouteIdsPreview>();

            stops.ForEach(stop =>
            {
                var serviceLocation = stop.ServiceLocation;
                if (!updatePreferredRouteIdsPreviews.All(x => x.ServiceLocation.EntityKey != serviceLocation.EntityKey))
                {
                    var updatePreferredRouteIdsPreview = updatePreferredRouteIdsPreviews.FirstOrDefault(x => x.ServiceLocation.EntityKey == serviceLocation.EntityKey);
                    if (updatePreferredRouteIdsPreview != null && updatePreferredRouteIdsPreview.NewPreferredRouteId != stop.Route.Identifier)
                    {
                        updatePreferredRouteIdsPreview.NewPreferredRouteId = string.Empty;
                        updatePreferredRouteIdsPreview.Result = UpdatePreferredRouteIdsResult.Conflict;
                        updatePreferredRouteIdsPreview.ResultDetail = ProjectResources.UpdatePreferredRouteIdConflictingRouteIdsFound;
                    }
                }
                else
                {
                    updatePreferredRouteIdsPreviews.Add(new UpdatePreferredRouteIdsPreview(serviceLocation, stop.Route.Identifier));
                }
            });
            return updatePreferredRouteIdsPreviews;
        }

        #endregion

    }
}
