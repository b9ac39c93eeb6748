using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Mapping.Tools;



namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    ///     Responsible for managing working with a collection of entities in a tabular format.
    /// </summary>
    public class SpatialEntityViewModel<T> : EntityViewModel<T>
        where T : DomainEntity
    {
        #region Fields
        /// <summary>
        /// This field is static in a generic class, so each closed SpatialEntityViewModel&lt;T&gt;
        /// keeps its own lazily resolved logger.
        /// </summary>
        private static ICustomLogger _logger = null;
        private bool _isDisposed = false;
        private bool _showServiceLocations = false;
        private bool _showDepots = false;
        private bool _isInitialized;
        private bool _depotsRefreshed;
        private ObservableCollectionEx<Depot> _depots;
        private ObservableCollectionEx<ServiceLocation> _serviceLocations;
        private ApplicationBackgroundWorker _bgLocationRetriever;
        private IServiceLocationDataService _serviceLocationDataService;
        private IMapViewModel _mapViewModel;
        #endregion



        #region Properties

        /// <summary>
        ///     Gets or sets the collection of <see cref="ServiceLocation" /> descriptor.
        /// </summary>
        public ObservableCollectionEx<ServiceLocation> ServiceLocations
        {
            get { return _serviceLocations; }

            set
            {
                _serviceLocations = value;
                OnPropertyChanged(nameof(ServiceLocations));
            }
        }

        /// <summary>
        ///      Gets or sets the collection of <see cref="Depot"/>'s.
        /// </summary>
        public ObservableCollectionEx<Depot> Depots
        {
            get { return _depots; }

            set
            {
                _depots = value;
                OnPropertyChanged(nameof(Depots));
            }
        }

        /// <summary>
        ///     Checks to see whether the current viewport (based on current zoom level), has already retrieved (depending on limits),
        ///     and if it didn't, they add to collection of tooManyServicetLocations, i.e, there are too many locations for this current zoom level and viewport.
        /// </summary>
        public bool TooManyServiceLocations
        {
            get
            {
                // False until InitializeLocations supplies the map view model. After that, it is
                // true only for a valid viewport that the tracker marks as having incomplete
                // results at the current zoom.
                if (_mapViewModel != null)
                {
                    return _mapViewModel.CurrentViewport.IsValid && _spatialTracker.ViewportHasIncompleteResults(_mapViewModel.CurrentViewport, _mapViewModel.CurrentZoomLevel);
                }

                return false;
            }
        }

        #endregion



        #region Methods
        /// <summary>
        ///     Initializes locations to be shown in combination with the map.
        /// </summary>
        /// <param name="mapViewModel">Represents a <see cref="IMapViewModel"/>.</param>
        protected void InitializeLocations(IMapViewModel mapViewModel)
        {
            _mapViewModel = mapViewModel;

            _showServiceLocations = true;

            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            // The registered IEntityDataService<ServiceLocation> must implement
            // IServiceLocationDataService. Otherwise the cast yields null and the next line
            // throws.
            _serviceLocationDataService = container.Resolve<IEntityDataService<ServiceLocation>>() as IServiceLocationDataService;
            _serviceLocationDataService.PerformSpatialQuery = true;

            // Handlers are attached here, and again whenever RefreshServiceLocations replaces a
            // busy worker. The completion handler detaches them from replaced workers.
            _bgLocationRetriever = new ApplicationBackgroundWorker();
            _bgLocationRetriever.WorkerSupportsCancellation = true;
            _bgLocationRetriever.DoWork += BackgroundRetrieverDoWork;
            _bgLocationRetriever.RunWorkerCompleted += BackgroundRetrieverRunWorkerCompleted;

            // Set last. UpdateLocationsForCurrentViewport and RefreshServiceLocations return early
            // until this is true.
            _isInitialized = true;
        }

        /// <summary>
        ///     Refreshes service locations and depots for the current viewport, given the view model is initialized.
        /// </summary>
        protected void UpdateLocationsForCurrentViewport()
        {
            if (!_isInitialized)
            {
                return;
            }

            // Check to see if we have already visited this viewport before and if so don't go looking for it
            // This eliminates wild flopping back and forth that a user can cause by panning just the right amount
            // so as to trigger locations, and zooming just the right amount to overlap the expanded views
            if (_spatialTracker.HasVisited(_mapViewModel.CurrentViewport, _mapViewModel.CurrentZoomLevel))
            {
                // No new query is made, but TooManyServiceLocations is raised again so the view
                // reflects the current viewport.
                OnPropertyChanged(nameof(TooManyServiceLocations));
                return;
            }

            // Below zoom 12, a viewport already known to have incomplete results is not queried
            // again. At 12 and above it is, since retrieval there pages further.
            if (_mapViewModel.CurrentZoomLevel < 12 && TooManyServiceLocations)
            {
                return;
            }

            if (_showServiceLocations)
            {
                RefreshServiceLocations(true);
            }

            if (_showDepots)
            {
                RefreshDepots();
            }
        }

        /// <summary>
        ///     Clears all locations and resets the spatial tracker.
        /// </summary>
        protected void ClearLocations()
        {
            // Stops further refreshes and makes the add, update and delete handlers ignore changes
            // until InitializeLocations runs again.
            _isInitialized = false;
            _showServiceLocations = false;

            ServiceLocations.Clear();

            // A fresh tracker forgets visited viewports, so the next query is not skipped. Its
            // arguments match the field initializer; keep the two in step.
            _spatialTracker = new SpatialTracker(2000, 8000, 12);
        }

        /// <summary>
        ///     Dispose.
        /// </summary>
        protected override void OnDispose()
        {
            // RetrieveFromServer checks this flag, so a retrieval still pending on a worker
            // returns an empty result after disposal.
            _isDisposed = true;
            base.OnDispose();
        }


        /// <summary>
        ///     Refreshes the service locations.<br />
        ///     Service Locations are loaded on a background worker thread.  While that thread is busy, an incremental wait penalty scheme
        ///     is used to avoid loading successive views from the map.<br />
        ///     Views will be loaded quickly after the background worker thread is not busy.
        /// </summary>
        private void RefreshServiceLocations(bool useWaitCursor)
        {
            if (!_isInitialized)
            {
                return;
            }

            // These sleeps block the calling thread. With one retrieval holding a slot the wait is
            // 400 + 1000 ms; with two it is 400 + 2000 ms.
            if (_bgLocationRetriever.IsBusy)
            {
                // This is a little hack-ish.  But, it will set the UI thread free to capture the new viewport (if there is one) and to push to the blocking collection.
                Thread.Sleep(400);

                int waitTime = _retrievalBlockingCollection.Count * 1000; // hacky-like, 1 second for each pending spatial requests
                Logger.LogInfo($"ServiceLocation Retrieval Worker is busy, waiting for {waitTime}ms.");

                // Sleep for a while, giving the background worker time to complete the first query
                Thread.Sleep(waitTime);
            }

            // If the worker is still busy after waiting, it is asked to cancel and left to finish.
            // Its result is still delivered, and the completion handler then disposes it because
            // it is no longer the current worker.
            if (_bgLocationRetriever.IsBusy)
            {
                Logger.LogInfo("ServiceLocation Retrieval Worker is still busy, creating a new worker thread.");

                // The worker thread is still busy, so we create a new one.
                _bgLocationRetriever.CancelAsync(); // cancel the background thread after it's done
                _bgLocationRetriever = new ApplicationBackgroundWorker { WorkerSupportsCancellation = true };
                _bgLocationRetriever.DoWork += BackgroundRetrieverDoWork;
                _bgLocationRetriever.RunWorkerCompleted += BackgroundRetrieverRunWorkerCompleted;
            }

            // useWaitCursor reaches BackgroundRetrieverDoWork as args.Argument.
            _bgLocationRetriever.RunWorkerAsync(useWaitCursor);
        }

        /// <summary>
        ///     Refreshes depots.<br />
        ///     Depots will only be refreshed if the depots haven't already been refreshed.<br />
        ///     Cached depots that are not yet in the list of depots are added to it.
        /// </summary>
        private void RefreshDepots()
        {
            // The flag is set only once new depots were found. An empty or missing depot cache is
            // therefore checked again on the next viewport change.
            if (_depotsRefreshed)
            {
                return;
            }

            ThreadHelper.RunInBackground(() =>
            {
                IEntityCache<Depot> depotCache = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<IEntityCache<Depot>>();

                if (depotCache.Cache != null && depotCache.Cache.Any())
                {
                    // Add new depots to the new list of depots
                    List<Depot> depotsToPlot = depotCache.Cache.Where(c => !Depots.Any(d => d.EntityKey == c.EntityKey)).ToList();

                    if (depotsToPlot.Any())
                    {
                        // Add new depots to the list of depots to be plotted on the map              
                        ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Background, () =>
                            {
                                // Additions to Depots are marshalled to the UI thread at
                                // background priority. The depots to add are chosen on the
                                // background thread beforehand.
                                Depots.AddRange(depotsToPlot, false);
                            });

                        _depotsRefreshed = true;
                    }
                }
            }, false);
        }

        /// <summary>
        ///     This gets called when the background worker starts.<br/>
        ///     It'll immediately call RetrieveFromServer on a background thread.
        /// </summary>
        private void BackgroundRetrieverDoWork(object sender, DoWorkEventArgs args)
        {
            // The argument is the useWaitCursor flag. The wait service is disposed as soon as
            // retrieval finishes.
            if ((bool) args.Argument)
            {
                using (new ApplicationWaitService())
                {
                    args.Result = GetData();
                }
            }
            else
            {
                args.Result = GetData();
            }

            ApplicationBackgroundWorker localWorker = sender as ApplicationBackgroundWorker;

            // Cancellation does not interrupt GetData. A worker cancelled meanwhile still returns
            // its result and is only marked for disposal after that result is processed.
            if (localWorker != null && localWorker.CancellationPending)
            {
                localWorker.DisposeAfterProcessingResult = true;
            }
        }

        /// <summary>
        ///     This gets called when the RetrieveFromServer background thread completes.<br />
        ///     It'll call UpdateMap() with the results.
        /// </summary>
        private void BackgroundRetrieverRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            if (args.Error != null)
            {
                Logger.LogError("Error retrieving entities", args.Error, false);
            }
            else if (args.Cancelled)
            {
                Logger.LogWarning("Worker thread for GetItems in view model cancelled.");

                ApplicationBackgroundWorker localWorker = sender as ApplicationBackgroundWorker;

                // Only a replaced worker is detached and disposed. The current one is kept for
                // reuse.
                if (localWorker != null && _bgLocationRetriever != localWorker)
                {
                    localWorker.DoWork -= BackgroundRetrieverDoWork;
                    localWorker.RunWorkerCompleted -= BackgroundRetrieverRunWorkerCompleted;
                    localWorker.Dispose();
                }
            }
            else
            {
                object result = args.Result;

                if (result is DataLoadResult)
                {
                    DataLoadResult loadResult = (DataLoadResult)result;
                    
                    UpdateMap(loadResult);
                    
                    // Possibly pagination involved, free this old one
                    ApplicationBackgroundWorker localWorker = sender as ApplicationBackgroundWorker;

                    // As with cancellation, only a worker that has since been replaced is
                    // disposed.
                    if (localWorker != null && localWorker.DisposeAfterProcessingResult && _bgLocationRetriever != localWorker)
                    {
                        localWorker.DoWork -= BackgroundRetrieverDoWork;
                        localWorker.RunWorkerCompleted -= BackgroundRetrieverRunWorkerCompleted;
                        localWorker.Dispose();
                    }
                }
            }
        }

        private DataLoadResult GetData()
        {
            return RetrieveFromServer();
        }

        /// <summary>
        ///     Retrieves the items in a view that are on the same screen as in the map.
        /// </summary>
        private DataLoadResult RetrieveFromServer()
        {
            DataLoadResult result = default(DataLoadResult);

            result.TotalItems = 0;
            result.Locations = null;

            try
            {
                // The collection holds at most two items, so at most two retrievals get past this
                // point at once; a third blocks here. Every exit, including the early returns
                // below, passes through the finally block, which takes one item back out.
                _retrievalBlockingCollection.Add(new object());

                if (_retrievalBlockingCollection.Count >= 2)
                {
                    Logger.LogInfo("BlockingCollection releasing Service Location spacial query request.");
                }

                if (!ApplicationPropertiesTool.IsUserLoggedIn || _isDisposed)
                {
                    return result;
                }

                // This resolve ensures that the type is cached so that the first batch of results will be cached in a property list. 
                ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<EntityPropertyDescriptorList<ServiceLocation>>();

                int pageSize = 2000;
                if (_mapViewModel.CurrentZoomLevel >= 12)
                {
                    pageSize = 2000;
                }

                ServiceLocationPropertyOptions propertyOptions = new ServiceLocationPropertyOptions()
                {
                    Identifier = true,
                    Description = true,
                    Coordinate = true
                };
                RetrievalOptions options = new RetrievalOptions()
                {
                    PageIndex = 0,
                    PageSize = pageSize,
                    Paged = true,
                    ReturnTotalItems = false,
                    ReturnTotalPages = false,
                    IncludeDeleted = false,
                    Type = typeof(ServiceLocation).Name,
                    PropertyInclusionMode = PropertyInclusionMode.Include,
                    PropertyOptions = propertyOptions
                };

                // slight hit, but create local copies of things from the viewModel that the UI thread can change.
                var viewport = _mapViewModel.CurrentViewport;
                int zoomLevel = _mapViewModel.CurrentZoomLevel;

                // Check to see if we have already visited this viewport before and if so don't go looking for it
                // This eliminates wild flopping back and forth that a user can cause by panning just the right amount
                // so as to trigger locations, and zooming just the right amount to overlap the expanded views
                if (!viewport.IsValid || _spatialTracker.HasVisited(viewport, zoomLevel))
                {
                    return result;
                }

                // No reason to wildly expand the envelope if far enough away from pin(s) (i.e. not looking at pins, just exlarging the bbox with minimal eyeballrollowout).
                if (zoomLevel >= 14)
                {
                    // Worked numbers: zoom 14 expands the viewport by 6 miles, 15 by 5, and 16 and
                    // above by 4 (the floor). Zoom 12 expands by 16 miles and 13 by 14. Below 12
                    // the viewport is used as is.
                    int expandBy = 20 - zoomLevel;
                    if (expandBy < 4)
                    {
                        expandBy = 4;
                    }

                    viewport.ExpandByMiles(expandBy);
                }
                else if (zoomLevel >= 12)
                {
                    // Expand the viewport further at the higher zooms to cover more of the renavigation space, this to help avoid reposition requerying.
                    int expandBy = (20 - zoomLevel) * 2; // * 2 to go faster
                    viewport.ExpandByMiles(expandBy);
                }

                Stopwatch stopWatch = Stopwatch.StartNew();

                _serviceLocationDataService.SpatialViewport = viewport;
                RetrievalResults results = _serviceLocationDataService.RetrieveResults(options);

                if (_mapViewModel.CurrentZoomLevel >= 12)
                {
                    // Work with it if we need to get hir records
                    List<ServiceLocation> additionalLocations = new List<ServiceLocation>();

                    // Advances the shared options to the next page and collects that page's items.
                    // Once the user is logged out, the model is disposed or locations are cleared,
                    // it returns an empty result without querying.
                    RetrievalResults RetrieveAdditionalResults()
                    {
                        if (!ApplicationPropertiesTool.IsUserLoggedIn || _isDisposed || !_isInitialized)
                        {
                            return new RetrievalResults();
                        }

                        // Service Locations may have Large quantities of pings at the meaningful zoom levels
                        options.PageIndex++;
                        RetrievalResults lResults = _serviceLocationDataService.RetrieveResults(options);

                        if (lResults != null && lResults.Items != null && lResults.Items.Any())
                        {
                            additionalLocations.AddRange(lResults.Items.OfType<ServiceLocation>());
                        }

                        return lResults;
                    }

                    // Paging continues only while pages come back full at 2000 items and no more
                    // than 4000 extra items are held. After a full first page, at most three more
                    // pages are fetched: 2000 + 6000 = 8000 items.
                    if (results != null && results.Items != null && results.Items.Count() == 2000)
                    {
                        RetrievalResults lResults = RetrieveAdditionalResults();
                        while (lResults != null && lResults.Items != null && lResults.Items.Count() == 2000 && additionalLocations.Count <= 4000)
                        {
                            lResults = RetrieveAdditionalResults();
                        }
                    }

                    if (additionalLocations.Any())
                    {
                        results.Items = results.Items.Concat(additionalLocations).ToArray();
                    }
                }

                stopWatch.Stop();

                Logger.LogInfo($"Service Location Retrieval Time: {stopWatch.Elapsed}");

                // The tracker records the expanded viewport and the zoom read at the start, so
                // later HasVisited checks match what this query covered.
                _spatialTracker.Update(viewport, zoomLevel, results.Items.Length);

                
                if (results != null)
                {
                    result.TotalItems = (int)results.TotalItems;
                    result.Locations = new List<ServiceLocation>();

                    foreach (ServiceLocation item in results.Items)
                    {
                        result.Locations.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                // This can happen when the user selects a region while another
                // is still loading.
                Logger.LogError(e.ToString(), false);
            }
            finally
            {
                object temp;
                // Waits up to 100 ms to take back the slot added at the start of the try block.
                _retrievalBlockingCollection.TryTake(out temp, 100);
            }

            return result;
        }

        private void UpdateMap(DataLoadResult result)
        {
            // Results that arrive after ClearLocations are dropped.
            if (result.Locations == null || !_isInitialized)
            {
                return;
            }

            // Only locations whose EntityKey is not already plotted are added. Each result is
            // compared against every plotted location, so the cost grows with both counts.
            IEnumerable<ServiceLocation> newLocations = result.Locations.Where(r => !ServiceLocations.Any(sl => r.EntityKey == sl.EntityKey));

            // Add new service locations to the list of locations to be plotted on the map
            ServiceLocations.AddRange(newLocations, false);
            OnPropertyChanged(nameof(TooManyServiceLocations));
        }

        /// <summary>
        ///     Creates a new <see cref="ServiceLocation"/> from a service call.
        /// </summary>
        /// <param name="newServiceLocations">List of <see cref="ServiceLocation"/> items to be created.</param>
        private void ServiceLocationsCreatedHandler(List<ServiceLocation> newServiceLocations)
        {
            // Change notifications are ignored while the model is not initialized, including after
            // ClearLocations.
            if (_isInitialized)
            {
                // Add new Service Locations
                ServiceLocations.AddRange(newServiceLocations, false);
            }
        }

        /// <summary>
        ///     Updates an existing <see cref="ServiceLocation"/> from a service call.
        /// </summary>
        /// <param name="updatedServiceLocations">Updated <see cref="ServiceLocation" />.</param>
        private void ServiceLocationsUpdatedHandler(List<ServiceLocation> updatedServiceLocations)
        {
            if (_isInitialized)
            {
                ServiceLocations.ReplaceRange(updatedServiceLocations, false);
            }
        }

        /// <summary>
        ///     Deletes an existing <see cref="ServiceLocation"/> from a service call.
        /// </summary>
        /// <param name="deletedServiceLocations">Deleted <see cref="ServiceLocation"/>.</param>
        private void ServiceLocationsDeletedHandler(List<ServiceLocation> deletedServiceLocations)
        {
            if (_isInitialized)
            {
                // Remove deleted Service Locations 
                ServiceLocations.RemoveRange(deletedServiceLocations, false);
            }
        }

        /// <summary>
        ///     Creates new <see cref="Depot"/> from a service call.
        /// </summary>
        /// <param name="newDepots">New <see cref="Depot" />.</param>
        private void DepotsCreatedHandler(List<Depot> newDepots)
        {
            if (_isInitialized)
            {
                // Add new Depots
                Depots.AddRange(newDepots, false);
            }
        }

        /// <summary>
        ///     Updates an existing <see cref="Depot"/> from a service call.
        /// </summary>
        /// <param name="updatedDepots">Updated <see cref="Depot"/>.</param>
        private void DepotsUpdatedHandler(List<Depot> updatedDepots)
        {
            if (_isInitialized)
            {
                Depots.ReplaceRange(updatedDepots, false);
            }
        }

        /// <summary>
        ///     Deletes an existing <see cref="Depot"/> from a service call.
        /// </summary>
        /// <param name="deletedDepots"><see cref="Depot"/> to be retrieved.</param>
        private void DepotsDeletedHandler(List<Depot> deletedDepots)
        {
            if (_isInitialized)
            {
                // Remove deleted Depots 
                Depots.RemoveRange(deletedDepots, false);
            }
        }
        #endregion

        #region Properties

        private static ICustomLogger Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();
                }

                return _logger;
            }
        }
        #endregion

        #region Data
        /// <summary>
        /// These arguments must match the ones ClearLocations uses when resetting.
        /// </summary>
        private SpatialTracker _spatialTracker = new SpatialTracker(2000, 8000, 12);
        /// <summary>
        /// A capacity of 2 caps concurrent retrievals. Its Count also sets the busy wait in
        /// RefreshServiceLocations.
        /// </summary>
        private readonly BlockingCollection<object> _retrievalBlockingCollection = new BlockingCollection<object>(2);
        #endregion

        /// <summary>
        /// The default value has zero items and null Locations, which UpdateMap treats as nothing
        /// to add.
        /// </summary>
        private struct DataLoadResult
        {
            public int TotalItems;
            public List<ServiceLocation> Locations;
        }
    }
}
