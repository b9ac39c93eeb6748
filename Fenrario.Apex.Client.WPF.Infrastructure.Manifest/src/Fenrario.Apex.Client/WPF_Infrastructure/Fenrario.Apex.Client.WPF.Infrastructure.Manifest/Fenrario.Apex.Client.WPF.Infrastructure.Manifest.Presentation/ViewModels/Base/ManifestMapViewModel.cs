/*
 * Provides the shared base for the manifest map screens, covering three concerns. First, a
 * geocoding session: a start command deep-copies a stop, order group, recurring order or depot
 * into a type-specific collection. UpdateGeocodingCoordinate then moves the copy, and apply sends
 * it to a manipulation service while cancel discards it. Second, service locations and depots are
 * plotted for the current viewport through a background worker, a spatial tracker and a two-slot
 * blocking collection that throttles server queries. Third, sketching cells come from an active
 * cell set, and settings are restored and saved. Derived classes must call InitializeGeocoding and
 * InitializeLocations before those features work, and DataStore must be set before the first
 * viewport change.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Tools;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;
using System.Collections.ObjectModel;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using ModelCoordinate = Fenrario.Apex.Client.Common.Core.Models.Coordinate;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  public abstract class ManifestMapViewModel : MapViewModel
  {
    /// <summary>
    /// Page size for each service location query. It is also the "page was full" test that triggers
    /// fetching further pages, and it is passed to the spatial tracker.
    /// </summary>
    private const int RetrieveResultLimit = 2000;
    /// <summary>
    /// Remembers which viewport and zoom combinations have already been queried.
    /// UpdateLocationsForCurrentViewport and RetrieveFromServer skip repeats, and
    /// RetrieveFromServer records each completed query through Update.
    /// </summary>
    private SpatialTracker _spatialTracker = new SpatialTracker(RetrieveResultLimit, 8000, 12);
    /// <summary>
    /// Deep copy of the entity being geocoded. All coordinate edits go to this copy, and the
    /// original entity is untouched until ApplyGeocodeExecute hands the copy to a service.
    /// </summary>
    private DomainEntity _updatedGeocodingEntity;
    /// <summary>
    /// Coordinate exposed through GeocodingUpdatedLatitude and GeocodingUpdatedLongitude.
    /// StartGeocoding seeds it from the original entity and UpdateGeocodingCoordinate replaces it.
    /// </summary>
    private Coordinate _geocodingCoordinate;
    private bool _geocodingModeActive;
    /// <summary>
    /// Set by UpdateGeocodingCoordinate and returned by CanApplyGeocodeExecute, so the apply
    /// command stays disabled until at least one coordinate update has arrived.
    /// </summary>
    private bool _geocodeCoordinateModified;

    /// <summary>
    /// Updates the geocoding with new coordinate properties.
    /// </summary>
    /// <param name="newCoordinate"></param>
    public void UpdateGeocodingCoordinate(Coordinate newCoordinate)
    {
      // The latitude and longitude change notifications are raised here only, so bound views
      // refresh from the new value. The working copy is then moved, and its collection is cleared
      // and refilled with that one item so that map layers bound to the collection see a change.
      _geocodingCoordinate = newCoordinate;
      OnPropertyChanged("GeocodingUpdatedLatitude");
      OnPropertyChanged("GeocodingUpdatedLongitude");
      _geocodeCoordinateModified = true;
      // When no session has been started the field is null, none of the branches match, and only
      // the coordinate and the modified flag change.
      if (_updatedGeocodingEntity is ServiceableStop)
      {
        ((ServiceableStop)_updatedGeocodingEntity).Coordinate = new ModelCoordinate(newCoordinate);
        GeocodingStops.Clear();
        GeocodingStops.Add((ServiceableStop)_updatedGeocodingEntity);
      }
      else if (_updatedGeocodingEntity is UnassignedOrderGroup)
      {
        (_updatedGeocodingEntity as UnassignedOrderGroup).Coordinate = new ModelCoordinate(newCoordinate);
        GeocodingUnassignedOrderGroups.Clear();
        GeocodingUnassignedOrderGroups.Add((UnassignedOrderGroup)_updatedGeocodingEntity);
      }
      else if (_updatedGeocodingEntity is RecurringOrder)
      {
        RecurringOrder updatedOrder = _updatedGeocodingEntity as RecurringOrder;
        updatedOrder.Coordinate = new ModelCoordinate(newCoordinate);
        // The collection is chosen by the order's state, the same test StartGeocoding used.
        // Unassigned and Planned orders go to the unassigned collection, and every other state
        // goes to the assigned one.
        if (updatedOrder.State == OrderState.Unassigned || updatedOrder.State == OrderState.Planned)
        {
          UnassignedGeocodingRecurringOrders.Clear();
          UnassignedGeocodingRecurringOrders.Add(updatedOrder);
        }
        else
        {
          AssignedGeocodingRecurringOrders.Clear();
          AssignedGeocodingRecurringOrders.Add(updatedOrder);
        }
      }
      else if (_updatedGeocodingEntity is Depot)
      {
        (_updatedGeocodingEntity as Depot).Coordinate = new ModelCoordinate(newCoordinate);
        GeocodingDepots.Clear();
        GeocodingDepots.Add((Depot)_updatedGeocodingEntity);
      }
    }

    /// <summary>
    /// cancels geocoding.
    /// </summary>
    public void CancelGeocoding()
    {
      // Nothing is sent to any service. The original entity was never changed because edits went
      // to the deep copy, so clearing the collections removes the only trace of the session.
      GeocodingModeActive = false;
      GeocodingStops.Clear();
      GeocodingUnassignedOrderGroups.Clear();
      UnassignedGeocodingRecurringOrders.Clear();
      AssignedGeocodingRecurringOrders.Clear();
      GeocodingDepots.Clear();
    }

    /// <summary>
    /// Geocoding unassigned order groups
    /// </summary>
    public ObservableCollectionEx<UnassignedOrderGroup> GeocodingUnassignedOrderGroups { get; set; }

    /// <summary>
    /// Geocoding stops.
    /// </summary>
    public ObservableCollectionEx<ServiceableStop> GeocodingStops { get; set; }

    /// <summary>
    /// Unassigned geocoding recurring orders
    /// </summary>
    public ObservableCollectionEx<RecurringOrder> UnassignedGeocodingRecurringOrders { get; set; }


    /// <summary>
    /// Assigned geocoding recurring orders
    /// </summary>
    public ObservableCollectionEx<RecurringOrder> AssignedGeocodingRecurringOrders { get; set; }

    /// <summary>
    /// Geocoding depots.
    /// </summary>
    public ObservableCollectionEx<Depot> GeocodingDepots { get; set; }

    /// <summary>
    /// Applies the geocoding operation
    /// </summary>
    public ICommand ApplyGeocodeCommand { get; private set; }

    /// <summary>
    /// Geocoding cancel command.
    /// </summary>
    public ICommand CancelGeocodeCommand { get; private set; }

    /// <summary>
    /// Start Temporary geocoding
    /// </summary>
    public ICommand StartTemporaryGeocodingCommand { get; private set; }

    /// <summary>
    /// Start Permanent geocoding.
    /// </summary>
    public ICommand StartPermanentGeocodingCommand { get; private set; }


    /// <summary>
    /// Used to dictate view mode for geocoding with message in loading panel.
    /// </summary>
    public bool GeocodingModeActive
    {
      get
      {
        return _geocodingModeActive;
      }
      set
      {
        _geocodingModeActive = value;
        OnPropertyChanged("GeocodingModeActive");
      }
    }

    /// <summary>
    /// The coordinate latitude property.
    /// </summary>
    public double GeocodingUpdatedLatitude
    {
      get
      {
        // Reads the session coordinate. Change notification for this property and its longitude
        // partner is raised only in UpdateGeocodingCoordinate.
        return _geocodingCoordinate.LatitudeAsDouble;
      }
    }

    /// <summary>
    /// The coordinate longitude property.
    /// </summary>
    public double GeocodingUpdatedLongitude
    {
      get
      {
        return _geocodingCoordinate.LongitudeAsDouble;
      }
    }

    /// <summary>
    /// Used in planning when a stop is not on a historical route, and based on current user preferences, an
    /// permanent geocode will always take place
    /// </summary>
    public bool IsPermanent { get; set; }

    /// <summary>
    /// Initializes the geocoding collections, and the start, cancel and geocode commands.
    /// </summary>
    protected void InitializeGeocoding()
    {
      // Everything geocoding uses is created here, so the commands are null and StartGeocoding or
      // UpdateGeocodingCoordinate cannot run until a derived class calls this method.
      GeocodingStops = new ObservableCollectionEx<ServiceableStop>();
      GeocodingUnassignedOrderGroups = new ObservableCollectionEx<UnassignedOrderGroup>();
      UnassignedGeocodingRecurringOrders = new ObservableCollectionEx<RecurringOrder>();
      AssignedGeocodingRecurringOrders = new ObservableCollectionEx<RecurringOrder>();
      GeocodingDepots = new ObservableCollectionEx<Depot>();
      // Apply is gated by CanApplyGeocodeExecute, so it becomes available only after the first
      // coordinate update of a session.
      ApplyGeocodeCommand = new DelegateCommandEx(ApplyGeocodeExecute, CanApplyGeocodeExecute, Logger, true);
      CancelGeocodeCommand = new DelegateCommandEx(CancelGeocoding, Logger, true);
      // The two start commands share one can-execute check. They differ only in the IsPermanent
      // value they set, which ApplyGeocodeExecute reads later to pick the service call.
      StartTemporaryGeocodingCommand = new DelegateCommandEx<DomainEntity>(StartTemporaryGeocodingExecute, StartGeocodingCanExecute, Logger, true);
      StartPermanentGeocodingCommand = new DelegateCommandEx<DomainEntity>(StartPermanentGeocodingExecute, StartGeocodingCanExecute, Logger, true);
    }

    private void StartTemporaryGeocodingExecute(DomainEntity geocodingEntity)
    {
      // The flag is set before the session starts and is kept until apply, so the permanence
      // chosen at start decides which service method runs.
      IsPermanent = false;
      StartGeocoding(geocodingEntity);
    }

    private void StartPermanentGeocodingExecute(DomainEntity geocodingEntity)
    {
      IsPermanent = true;
      StartGeocoding(geocodingEntity);
    }

    /// <summary>
    /// For each supported type it stores a deep copy, shows that copy in its collection, seeds the
    /// coordinate from the original and enters geocoding mode. Any other entity type, or null,
    /// changes nothing and leaves the mode off.
    /// </summary>
    private void StartGeocoding(DomainEntity geocodingEntity)
    {
      if (geocodingEntity is ServiceableStop)
      {
        _updatedGeocodingEntity = geocodingEntity.DeepCopy();
        GeocodingStops.Add((ServiceableStop)_updatedGeocodingEntity);
        _geocodingCoordinate = ((ServiceableStop)geocodingEntity).Coordinate.ToSpatial();
        GeocodingModeActive = true;
      }
      else if (geocodingEntity is UnassignedOrderGroup)
      {
        _updatedGeocodingEntity = geocodingEntity.DeepCopy();
        (_updatedGeocodingEntity as UnassignedOrderGroup).OrderHeaders = new OrderHeader[0];
        (_updatedGeocodingEntity as UnassignedOrderGroup).CoordinateOverride = null;
        GeocodingUnassignedOrderGroups.Add((UnassignedOrderGroup)_updatedGeocodingEntity);
        _geocodingCoordinate = ((UnassignedOrderGroup)geocodingEntity).Coordinate.ToSpatial();
        GeocodingModeActive = true;
      }
      else if (geocodingEntity is RecurringOrder)
      {
        // Recurring orders are split by state exactly as in UpdateGeocodingCoordinate, so later
        // updates land in the same collection the copy was first placed in.
        RecurringOrder originalOrder = geocodingEntity as RecurringOrder;
        _updatedGeocodingEntity = originalOrder.DeepCopy();
        if (originalOrder.State == OrderState.Unassigned || originalOrder.State == OrderState.Planned)
        {
          UnassignedGeocodingRecurringOrders.Add((RecurringOrder)_updatedGeocodingEntity);
        }
        else
        {
          AssignedGeocodingRecurringOrders.Add((RecurringOrder)_updatedGeocodingEntity);
        }
        _geocodingCoordinate = originalOrder.Coordinate.ToSpatial();
        GeocodingModeActive = true;
      }
      else if (geocodingEntity is Depot)
      {
        Depot originalDepot = geocodingEntity as Depot;
        _updatedGeocodingEntity = originalDepot.DeepCopy();
        GeocodingDepots.Add((Depot)_updatedGeocodingEntity);
        _geocodingCoordinate = originalDepot.Coordinate.ToSpatial();
        GeocodingModeActive = true;
      }
    }

    /// <summary>
    /// Inheriting classes can override the start geocoding can execute.
    /// </summary>
    /// <param name="geocodingEntity"></param>
    /// <returns></returns>
    protected virtual bool StartGeocodingCanExecute(DomainEntity geocodingEntity)
    {
      // Returns true for any UnassignedOrderGroup or RecurringOrder. It also returns true for a
      // ServiceableStop whose route is not Complete, whose route phase is not Historical and whose
      // state is Pending. Everything else returns false, including null and Depot. For example, a
      // Pending stop on a Historical route returns false. When the entity is not a stop, the null
      // test short-circuits before Route is read.
      ServiceableStop serviceableStop = geocodingEntity as ServiceableStop;
      UnassignedOrderGroup unassignedOrderGroup = geocodingEntity as UnassignedOrderGroup;
      RecurringOrder recurringOrder = geocodingEntity as RecurringOrder;

      // rules for servicable stop geocoding
      if (serviceableStop == null || (serviceableStop.Route.Status ==
            RouteStatus.Complete || serviceableStop.Route.Phase ==
            RoutePhase.Historical || serviceableStop.State != StopState.Pending))
      {
        // rules for order group geocoding
        if (unassignedOrderGroup == null)
        {
          // rules for recurring order geocoding
          if (recurringOrder == null)
          {
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Geocoding execute method
    /// </summary>
    private void ApplyGeocodeExecute()
    {
      // The service is chosen by type. Stops and order groups use the route service's permanent or
      // temporary method according to IsPermanent, and recurring orders pass IsPermanent to the
      // territory service. Depots always use the permanent depot call whatever IsPermanent says.
      IRouteManipulationService manipulationService = ServiceLocator.Current.GetInstance<IRouteManipulationService>();
      if (_updatedGeocodingEntity is ServiceableStop)
      {
        if (IsPermanent)
        {
          manipulationService.PermanentGeocodeStop(_updatedGeocodingEntity as ServiceableStop);
        }
        else
        {
          manipulationService.GeocodeStop(_updatedGeocodingEntity as ServiceableStop);
        }
      }
      else if (_updatedGeocodingEntity is UnassignedOrderGroup)
      {
        if (IsPermanent)
        {
          manipulationService.PermanentGeocodeUnassignedOrderGroup(_updatedGeocodingEntity as UnassignedOrderGroup);
        }
        else
        {
          manipulationService.GeocodeUnassignedOrderGroup(_updatedGeocodingEntity as UnassignedOrderGroup);
        }
      }
      else if (_updatedGeocodingEntity is RecurringOrder)
      {
        ServiceLocator.Current.GetInstance<ITerritoryManipulationService>().GeocodeRecurringOrder(_updatedGeocodingEntity as RecurringOrder, IsPermanent);
      }
      else if (_updatedGeocodingEntity is Depot)
      {
        ServiceLocator.Current.GetInstance<ITerritoryManipulationService>().PermanentGeocodeDepot(_updatedGeocodingEntity as Depot);
      }
      // Leaves geocoding mode and empties every collection, as CancelGeocoding does. If a service
      // call above throws, these lines do not run and the view stays in geocoding mode.
      GeocodingModeActive = false;
      GeocodingStops.Clear();
      GeocodingUnassignedOrderGroups.Clear();
      UnassignedGeocodingRecurringOrders.Clear();
      AssignedGeocodingRecurringOrders.Clear();
      GeocodingDepots.Clear();
    }

    /// <summary>
    /// Checks coordinate modification
    /// </summary>
    /// <returns></returns>
    private bool CanApplyGeocodeExecute()
    {
      return _geocodeCoordinateModified;
    }

    #region locations

    /// <summary>
    /// Collection of Service Locations.
    /// </summary>
    public ObservableCollectionEx<ServiceLocation> ServiceLocations
    {
      get
      {
        return _serviceLocations;
      }
      set
      {
        _serviceLocations = value;
        OnPropertyChanged("ServiceLocations");
      }
    }

    /// <summary>
    /// Collection of depots.
    /// </summary>
    public ObservableCollectionEx<Depot> Depots
    {
      get
      {
        return _depots;
      }
      set
      {
        _depots = value;
        OnPropertyChanged("Depots");
      }
    }

    /// <summary>
    /// Initializes the Location plotting handler.
    /// </summary>
    protected void InitializeLocations()
    {
      // The data service is resolved and cast with as. Setting PerformSpatialQuery makes
      // retrievals use the SpatialViewport that RetrieveFromServer assigns before each query.
      _serviceLocationDataService = _container.Resolve<IEntityDataService<ServiceLocation>>() as IServiceLocationDataService;
      _serviceLocationDataService.PerformSpatialQuery = true;
      _bgLocationRetriever = new ApplicationBackgroundWorker();
      _bgLocationRetriever.WorkerSupportsCancellation = true;
      _bgLocationRetriever.DoWork += BackgroundRetrieverDoWork;
      _bgLocationRetriever.RunWorkerCompleted += BackgroundRetrieverRunWorkerCompleted;
      // This flag gates viewport-driven loading, RefreshServiceLocations, and every created,
      // updated and deleted handler for locations and depots.
      _isInitialized = true;
    }

    /// <summary>
    /// Updates the service locations for the current Viewport and zoom level.
    /// </summary>
    private void UpdateLocationsForCurrentViewport()
    {
      // Skips viewports already recorded by the tracker. Otherwise it loads only at zoom 12 or
      // above, or when nothing is plotted yet. For example, zoom 9 with locations already shown
      // does nothing, while zoom 9 with an empty collection triggers one load.
      if (_isInitialized && !_spatialTracker.HasVisited(CurrentViewport, CurrentZoomLevel))
      {
        if (CurrentZoomLevel >= 12 || ServiceLocations.Any() == false)
        {
          if ((MapRouteSettings.ShowServiceLocations))
          {
            RefreshServiceLocations(true);
          }
          if (MapRouteSettings.ShowAllDepots)
          {
            RefreshDepots();
          }
        }
      }
    }

    private void RefreshServiceLocations(bool useWaitCursor)
    {
      if (!_isInitialized)
      {
        return;
      }

      // When the worker is busy the caller waits 400 ms, then 1000 ms for each retrieval currently
      // holding a slot in the blocking collection; two in flight means 2000 ms. These sleeps block
      // the calling thread.
      if (_bgLocationRetriever.IsBusy)
      {
        Thread.Sleep(400);

        int queueCount = _retrievalBlockingCollection.Count * 1000;
        Logger.LogInfo(string.Format("ServiceLocation Retrieval Worker is busy, waiting for {0}ms.", queueCount));
        Thread.Sleep(queueCount);
      }
      if (_bgLocationRetriever.IsBusy)
      {
        // The old worker is asked to cancel but keeps running. Its handlers stay attached, and
        // because it is no longer _bgLocationRetriever, the completed handler detaches and
        // disposes it.
        Logger.LogInfo("Worker is busy, cancelling current request and creating a new worker thread.");
        _bgLocationRetriever.CancelAsync();
        _bgLocationRetriever = new ApplicationBackgroundWorker { WorkerSupportsCancellation = true };
        _bgLocationRetriever.DoWork += BackgroundRetrieverDoWork;
        _bgLocationRetriever.RunWorkerCompleted += BackgroundRetrieverRunWorkerCompleted;
      }
      // useWaitCursor travels as the worker argument and is read in BackgroundRetrieverDoWork to
      // decide whether to show the wait service.
      _bgLocationRetriever.RunWorkerAsync(useWaitCursor);
    }

    private void RefreshDepots()
    {
      // The flag is set only after at least one new depot has been queued for adding, so an empty
      // or missing cache allows later calls to try again.
      if (_depotsRefreshed)
      {
        return;
      }

      ThreadHelper.RunInBackground(() =>
      {
        var depotCache = _container.Resolve<IEntityCache<Depot>>();

        if (depotCache.Cache == null || !depotCache.Cache.Any())
        {
          return;
        }
        // Depots already plotted, for example through the created event, are filtered out by
        // EntityKey. The Depots collection is read here on the background thread.
        var depotsToPlot = depotCache.Cache.Where(c => !Depots.Any(d => d.EntityKey == c.EntityKey)).ToList();
        if (depotsToPlot.Any())
        {
          ThreadHelper.RunOnUI(DispatcherPriority.Background, () => Depots.AddRange(depotsToPlot));
          // Set on the background thread right after the UI add is queued, before the dispatcher
          // has necessarily run it.
          _depotsRefreshed = true;
        }
      });

    }
    /// <summary>
    /// Carries one retrieval's locations from the worker to the completed handler. A null Locations
    /// means there is nothing to plot, and UpdateMap returns early.
    /// </summary>
    private struct DataLoadResult
    {
      public int TotalItems;
      public List<ServiceLocation> Locations;
    }

    private void BackgroundRetrieverDoWork(object sender, DoWorkEventArgs args)
    {
      // A true argument wraps the retrieval in ApplicationWaitService, which the using block
      // disposes once GetData returns.
      if (((bool)args.Argument))
      {
        using (new ApplicationWaitService())
          args.Result = GetData();
      }
      else
      {
        args.Result = GetData();
      }

      // Cancellation is not checked during retrieval. A worker that was asked to cancel still
      // produces its result and is marked so the completed handler disposes it after plotting.
      var asyncUpdateWorker = sender as ApplicationBackgroundWorker;
      if (asyncUpdateWorker != null && asyncUpdateWorker.CancellationPending)
      {
        asyncUpdateWorker.DisposeAfterProcessingResult = true;
      }
    }

    /// <summary>
    /// Errors are only logged. For cancelled or flagged workers, the comparison with
    /// _bgLocationRetriever ensures that only a worker that has been replaced is detached and
    /// disposed, never the current one.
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
        ApplicationBackgroundWorker asyncUpdateWorker = sender as ApplicationBackgroundWorker;
        if (asyncUpdateWorker != null && _bgLocationRetriever != asyncUpdateWorker)
        {
          asyncUpdateWorker.DoWork -= BackgroundRetrieverDoWork;
          asyncUpdateWorker.RunWorkerCompleted -= BackgroundRetrieverRunWorkerCompleted;
          asyncUpdateWorker.Dispose();
        }
        return;
      }
      else
      {
        if (args.Result is ManifestMapViewModel.DataLoadResult)
        {
          var resultData = (ManifestMapViewModel.DataLoadResult)args.Result;
          // Results are plotted even when they come from a replaced worker.
          UpdateMap(resultData);

          ApplicationBackgroundWorker asyncUpdateWorker = sender as ApplicationBackgroundWorker;
          if (asyncUpdateWorker != null && asyncUpdateWorker.DisposeAfterProcessingResult && (_bgLocationRetriever != asyncUpdateWorker))
          {
            asyncUpdateWorker.DoWork -= BackgroundRetrieverDoWork;
            asyncUpdateWorker.RunWorkerCompleted -= BackgroundRetrieverRunWorkerCompleted;
            asyncUpdateWorker.Dispose();
          }
        }
      }
    }

    /// <summary>
    /// Bounded to two items. Each retrieval adds a token at its start and removes one in its
    /// finally block, so at most two retrievals proceed at once and a third Add blocks. The count
    /// also scales the wait in RefreshServiceLocations.
    /// </summary>
    private readonly BlockingCollection<object> _retrievalBlockingCollection = new BlockingCollection<object>(2);

    private ManifestMapViewModel.DataLoadResult GetData()
    {
      return RetrieveFromServer();
    }

    private ManifestMapViewModel.DataLoadResult RetrieveFromServer()
    {
      var resultData = new ManifestMapViewModel.DataLoadResult { TotalItems = 0, Locations = null };

      try
      {
        _retrievalBlockingCollection.Add(new object());
        // A count of 2 means this call took the last free slot.
        if (_retrievalBlockingCollection.Count >= 2)
        {
          Logger.LogInfo("BlockingCollection releasing Service Location spacial query request.");
        }

        // The token is already added, and the finally block still removes it when returning early
        // here.
        if (!ApplicationPropertiesTool.IsUserLoggedIn || _isDisposed)
        {
          return resultData;
        }

        // get the results.
        var pageSize = ManifestMapViewModel.RetrieveResultLimit;

        var locationOptions = new ServiceLocationPropertyOptions
        {
          Identifier = true,
          Description = true,
          Coordinate = true
        };

        // The first query asks for page 0 of RetrieveResultLimit items, without total counts and
        // without deleted entities. The helper below advances PageIndex on this same options
        // object.
        RetrievalOptions options = new RetrievalOptions
        {
          PageIndex = 0,
          PageSize = pageSize,
          Paged = true,
          ReturnTotalItems = false,
          ReturnTotalPages = false,
          IncludeDeleted = false,
          Type = typeof(ServiceLocation).Name,
          PropertyInclusionMode = PropertyInclusionMode.Exclude,
          PropertyOptions = locationOptions
        };

        // The viewport and zoom are captured once so the expansion, the query and the tracker
        // update all use the same values. The visited check is repeated because another retrieval
        // may have recorded this viewport since the caller's check.
        var viewport = CurrentViewport;
        var zoomLevel = CurrentZoomLevel;
        if (!viewport.IsValid || _spatialTracker.HasVisited(viewport, zoomLevel))
        {
          return resultData;
        }


        // The viewport is widened by a distance in miles that shrinks as the zoom grows. At zoom
        // 14 or above it is 20 minus zoom with a floor of 4, so 14 gives 6 and 16 or higher gives
        // 4. At zoom 12 and 13 it is (20 minus zoom) times 2, giving 16 and 14. Below 12 there is
        // no expansion.
        if (zoomLevel >= 14)
        {
          var expansionValue = 20 - zoomLevel;
          if (expansionValue < 4)
          {
            expansionValue = 4;
          }
          viewport.ExpandByMiles(expansionValue);
        }
        else if (zoomLevel >= 12)
        {
          var expansionValue = (20 - zoomLevel) * 2;
          viewport.ExpandByMiles(expansionValue);
        }


        var stopWatch = Stopwatch.StartNew();

        _serviceLocationDataService.SpatialViewport = viewport;
        var result = _serviceLocationDataService.RetrieveResults(options);
        if (zoomLevel >= 12)
        {
          var additionalLocations = new List<ServiceLocation>();
          // Each call advances the shared PageIndex and queries the next page, collecting its
          // service locations. If the user is logged out or the view model is disposed, it returns
          // a new RetrievalResults without querying.
          RetrievalResults RetrieveAdditionalResults()
          {
            if (!ApplicationPropertiesTool.IsUserLoggedIn || _isDisposed)
            {
              return new RetrievalResults();
            }
            options.PageIndex++;
            var res = _serviceLocationDataService.RetrieveResults(options);
            if (res != null && res.Items != null && res.Items.Any())
            {
              additionalLocations.AddRange(res.Items.OfType<ServiceLocation>());
            }
            return res;
          }

          // Further pages are fetched only when the first page is exactly full. They continue
          // while each page is full and the extra count is at most 4000. With full pages, extra
          // reaches 2000, then 4000, then 6000 and stops, so a query yields at most 8000
          // locations. A short page ends the loop sooner.
          if (result != null && result.Items != null && result.Items.Count() == ManifestMapViewModel.RetrieveResultLimit)
          {
            var res = RetrieveAdditionalResults();
            while (res != null && res.Items != null && res.Items.Count() == ManifestMapViewModel.RetrieveResultLimit
              && additionalLocations.Count <= ManifestMapViewModel.RetrieveResultLimit * 2)
            {
              res = RetrieveAdditionalResults();
            }
          }

          if (additionalLocations.Any())
          {
            // The extra pages are appended after the first page's items, and the result is rebuilt
            // as an array.
            result.Items = result.Items.Concat(additionalLocations).ToArray();
          }
        }

        stopWatch.Stop();
        Logger.LogInfo(string.Format("Service Location Retrieval Time: {0}", stopWatch.Elapsed));

        // Records the expanded viewport, zoom and item count in the tracker that HasVisited
        // consults on later viewport changes.
        _spatialTracker.Update(viewport, zoomLevel, result.Items.Length);
        if (result != null)
        {
          resultData.TotalItems = (int)result.TotalItems;
          resultData.Locations = new List<ServiceLocation>();

          foreach (ServiceLocation loc in result.Items)
          {
            resultData.Locations.Add(loc);
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure is logged and the partly built result is returned. If the failure came
        // before the copy loop, Locations stays null and nothing is plotted.
        Logger.LogError(ex.ToString(), false);
      }
      finally
      {
        object bo;
        // Releases this retrieval's slot, waiting up to 100 ms for an item.
        _retrievalBlockingCollection.TryTake(out bo, 100);
      }

      return resultData;
    }

    private void UpdateMap(ManifestMapViewModel.DataLoadResult result)
    {
      if (result.Locations == null)
      {
        return;
      }
      // Only locations whose EntityKey is not already plotted are added. The filter is lazy and is
      // evaluated by AddRange, comparing each incoming location against the whole collection.
      var locs = result.Locations.Where(r => !ServiceLocations.Any(sl => r.EntityKey == sl.EntityKey));
      ServiceLocations.AddRange(locs);
    }

    /// <summary>
    /// Service Location Created Handler
    /// </summary>
    /// <param name="newServiceLocations"></param>
    private void ServiceLocationsCreatedHandler(List<ServiceLocation> newServiceLocations)
    {
      // Ignored until InitializeLocations has run. Unlike UpdateMap, created locations are added
      // without an EntityKey check.
      if (_isInitialized)
      {
        ServiceLocations.AddRange(newServiceLocations);
      }
    }

    /// <summary>
    /// Service location updated handler.
    /// </summary>
    /// <param name="updatedServiceLocations"></param>
    private void ServiceLocationsUpdatedHandler(List<ServiceLocation> updatedServiceLocations)
    {
      if (_isInitialized)
      {
        // The updated entities are handed to ReplaceRange on the plotted collection.
        ServiceLocations.ReplaceRange(updatedServiceLocations);
      }
    }

    /// <summary>
    /// Service Location deleted handler.
    /// </summary>
    /// <param name="deletedServiceLocations"></param>
    private void ServiceLocationsDeletedHandler(List<ServiceLocation> deletedServiceLocations)
    {
      if (_isInitialized)
      {
        ServiceLocations.RemoveRange(deletedServiceLocations);
      }
    }

    private void DepotsCreatedHandler(List<Depot> newDepots)
    {
      // The depot handlers follow the same initialization gate as the service location handlers.
      if (_isInitialized)
      {
        Depots.AddRange(newDepots);
      }
    }

    private void DepotsUpdatedHandler(List<Depot> updatedDepots)
    {
      if (_isInitialized)
      {
        Depots.ReplaceRange(updatedDepots);
      }
    }

    private void DepotsDeletedHandler(List<Depot> deletedDepots)
    {
      if (_isInitialized)
      {
        Depots.RemoveRange(deletedDepots);
      }
    }
    #endregion

    /// <summary>
    /// The Sketching cell sets the map will be populated with for editing.
    /// </summary>
    private CellSet _activeCellSet;

    /// <summary>
    /// Defines whether the map view will display the Sketching CellSet Selector for editing.
    /// </summary>
    private bool _showCellSetSelector;

    /// <summary>
    /// Defines whether the map view will allow the user to change the currently selected Cell Set to edit.
    /// </summary>
    private bool _cellSetSelectorEnabled;

    /// <summary>
    /// The Sketching cells the map will be populated with for editing.
    /// </summary>
    private ObservableCollectionEx<Cell> _cells;
    /// <summary>
    /// Token from the fit request subscription made in HandleDataStoreChanged. Unsubscription there
    /// goes by handler, not by this token.
    /// </summary>
    protected SubscriptionToken _requestFitOnMapEventToken;
    #region Constructors

    private readonly IUnityContainer _container;
    private ObservableCollectionEx<Depot> _depots;
    private ObservableCollectionEx<ServiceLocation> _serviceLocations;
    private ApplicationBackgroundWorker _bgLocationRetriever;
    private IServiceLocationDataService _serviceLocationDataService;
    private bool _isInitialized;
    private bool _depotsRefreshed;
    private IDataStore _dataStore;
    private bool _showServiceLocations;
    private bool _showAllDepots;
    private bool _isDisposed;


    /// <summary>
    /// Constructs a map view model
    /// </summary>
    /// <param name="coreSettings"></param>
    /// <param name="manifestSettings"></param>
    /// <param name="eventAggregator"></param>
    /// <param name="logger"></param>
    public ManifestMapViewModel(CorePersistableSettings coreSettings, ManifestPersistableSettings manifestSettings,
                                IEventAggregator eventAggregator, ICustomLogger logger)
    {
      //First, resolve the container
      _container = ServiceLocator.Current.GetInstance<IUnityContainer>();

      // The logger is named after the concrete runtime type, so derived view models log under
      // their own names.
      Logger = logger;
      Logger.SetLoggerName(GetType());
      MapRouteSettings = GetMapRouteSettings(coreSettings);

      RouteMapViewSettings = manifestSettings.RouteMapViewSettings;
      TerritoryMapViewSettings = manifestSettings.TerritoryMapViewSettings;
      // The collections are created before the event subscriptions below, so handlers that fire
      // early have collections to work on.
      Depots = new ObservableCollectionEx<Depot>();
      ServiceLocations = new ObservableCollectionEx<ServiceLocation>();

      Cells = new ObservableCollectionEx<Cell>();

      // Users can change the active cell set unless something turns this off later.
      _cellSetSelectorEnabled = true;

      EventAggregator = eventAggregator;

      EventAggregator.GetEvent<EntitiesUpdatedEvent<CellSet>>().Subscribe(CellSetsUpdatedHandler);

      EventAggregator.GetEvent<EntitiesUpdatedEvent<Cell>>().Subscribe(CellsUpdatedHandler);
      EventAggregator.GetEvent<EntitiesDeletedEvent<Cell>>().Subscribe(CellsDeletedHandler);

      EventAggregator.GetEvent<EntitiesCreatedEvent<ServiceLocation>>().Subscribe(ServiceLocationsCreatedHandler);
      EventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Subscribe(ServiceLocationsUpdatedHandler);
      EventAggregator.GetEvent<EntitiesDeletedEvent<ServiceLocation>>().Subscribe(ServiceLocationsDeletedHandler);

      EventAggregator.GetEvent<EntitiesCreatedEvent<Depot>>().Subscribe(DepotsCreatedHandler);
      EventAggregator.GetEvent<EntitiesUpdatedEvent<Depot>>().Subscribe(DepotsUpdatedHandler);
      EventAggregator.GetEvent<EntitiesDeletedEvent<Depot>>().Subscribe(DepotsDeletedHandler);

      // Every viewport change reaches CurrentViewportChangedHandler, which dereferences DataStore,
      // so DataStore must be assigned before the map first moves.
      CurrentViewportChanged += CurrentViewportChangedHandler;
      UpdateTitle(ProjectResources.ManifestMapViewTitle);
      UnplotAllCommand = new DelegateCommandEx(UnplotAllExecute, UnplotAllCanExecute, Logger);
      MapOptionsCommand = new DelegateCommandEx(MapOptionsExecute, MapOptionsCanExecute, Logger);
    }

    #endregion

    #region MapViewModel override methods

    /// <summary>
    /// Restores the map route settings
    /// </summary>
    public virtual void RestoreSettings()
    {
      // Settings are reloaded first so ShowCellSetSelector is current. Assigning ActiveCellSet
      // refills Cells and may fit the map, and setting the last viewport afterwards can fire a
      // viewport change that loads locations.
      RestoreMapRouteSettings();

      //restore sketching cell set settings if they should be plotted.
      if (ShowCellSetSelector)
      {
        var activeRegionKey = SingleRegionContext.Current.RegionEntityKey;

        ActiveCellSet = RouteMapViewSettings.GetLastCellSetByRegion(activeRegionKey);

      }

      if (RouteMapViewSettings.LastViewport.IsValid)
      {
        SetCurrentViewport(RouteMapViewSettings.LastViewport);
      }
    }

    /// <summary>
    /// Saves the map route settings
    /// </summary>
    public virtual void SaveSettings()
    {
      // The active cell set key is stored per region. With no active set but a known region, that
      // region's entry is cleared; with neither, no cell set entry is written. The viewport is
      // always saved.
      long? activeRegionKey = SingleRegionContext.Current.RegionEntityKey;

      if (ActiveCellSet != null)
      {
        RouteMapViewSettings.SetLastCellSetByRegion(ActiveCellSet.EntityKey, activeRegionKey);
      }
      else if (activeRegionKey.HasValue)
      {
        RouteMapViewSettings.SetLastCellSetByRegion(null, activeRegionKey);
      }

      RouteMapViewSettings.LastViewport = CurrentViewport;
    }

    /// <summary>
    /// Returns a value indicating whether the specified items can be plotted.
    /// </summary>
    public virtual bool CanPlotItems(IEnumerable<DomainEntity> items)
    {
      // The base class plots nothing, so FitOnMap only fits unless a derived class overrides this
      // method.
      return false;
    }

    /// <summary>
    /// Plots the specified items on the map viewModel
    /// </summary>
    public virtual void PlotItems(IEnumerable<DomainEntity> items)
    {
      // Only Cell entities are plotted here, and Contains keeps the same cell from being added
      // twice. Other entity types are left to overrides.
      foreach (DomainEntity entity in items)
      {
        if ((entity is Cell) && !Cells.Contains(entity as Cell))
        {
          Cells.Add(entity as Cell);
        }
      }
    }

    /// <summary>
    /// Unplots the specified items
    /// </summary>
    public virtual void UnplotItems(IEnumerable<DomainEntity> items)
    {
      foreach (DomainEntity entity in items)
      {
        if (entity is Cell)
        {
          Cells.Remove(entity as Cell);
        }
      }
    }

    /// <summary>
    /// Deselects all in the map viewModel
    /// </summary>
    public virtual void DeselectAll()
    {
      // The selection is cleared before listeners are told, so handlers of DeselectAllEvent
      // already see an empty SelectedItems.
      SelectedItems.Clear();
      if (DeselectAllEvent != null)
      {
        DeselectAllEvent(this, new EventArgs());
      }
    }

    private Action _mapOptionsChangedHandler;

    /// <summary>
    /// Only one handler is kept, and each call replaces it. RestoreMapRouteSettings invokes it when
    /// depot or location visibility changes.
    /// </summary>
    public void SetMapOptionsChangedHanddler(Action mapOptionsChangedHandler)
    {
      _mapOptionsChangedHandler = mapOptionsChangedHandler;
    }

    #endregion
    #region Public Properties

    #region Commands

    /// <summary>
    /// Unplot all command
    /// </summary>
    public ICommand UnplotAllCommand { get; private set; }

    /// <summary>
    /// MapOptions Command
    /// </summary>
    public ICommand MapOptionsCommand { get; private set; }

    #endregion

    #region Map and Navigation Settings

    public IDataStore DataStore
    {
      get
      {
        return _dataStore;
      }
      set
      {
        // The old store is captured so HandleDataStoreChanged can unregister from it before the
        // new one is used and the change is announced.
        var oldValue = _dataStore;

        _dataStore = value;

        HandleDataStoreChanged(oldValue, _dataStore);
        OnPropertyChanged("DataStore");
      }
    }

    #endregion

    public ObservableCollectionEx<Cell> Cells
    {
      get
      {
        return _cells;
      }
      private set
      {
        _cells = value;
        OnPropertyChanged("Cells");
      }
    }

    public bool ShowCellSetSelector
    {
      get
      {
        return _showCellSetSelector;
      }
      set
      {
        if (_showCellSetSelector != value)
        {
          _showCellSetSelector = value;
          OnPropertyChanged("ShowCellSetSelector");
        }
      }
    }

    public bool CellSetSelectorEnabled
    {
      get
      {
        return _cellSetSelectorEnabled;
      }
      set
      {
        if (_cellSetSelectorEnabled != value)
        {
          _cellSetSelectorEnabled = value;
          OnPropertyChanged("CellSetSelectorEnabled");
        }
      }
    }

    /// <summary>
    /// What sketching cell set the map's cells will be loaded from.
    /// </summary>
    public CellSet ActiveCellSet
    {
      get
      {
        return _activeCellSet;
      }
      set
      {
        // The comparison is by reference. Cells are cleared whenever the set changes, including to
        // null, and a fit runs only when the new set has at least one cell.
        if (_activeCellSet != value)
        {
          _activeCellSet = value;

          //Clear all the items currently being displayed, regardless if we are switching to a new cell set.
          Cells.Clear();

          if (value != null)
          {
            Cells.AddRange(_activeCellSet.Cells);

            //Perform a fit if there are sketch cells to fit too.
            if (Cells.Any())
            {
              Fit(Cells, false, true);
            }
          }
          OnPropertyChanged("ActiveCellSet");
        }
      }
    }
    #endregion

    public event EventHandler DeselectAllEvent;

    /// <summary>
    /// Page property bound to in the service location controls user settings.
    /// </summary>
    public bool ShowServiceLocations
    {
      get
      {
        return _showServiceLocations;
      }
      set
      {
        if (_showServiceLocations != value)
        {
          _showServiceLocations = value;
          OnPropertyChanged("ShowServiceLocations");
        }
      }
    }

    public bool ShowAllDepots
    {
      get
      {
        return _showAllDepots;
      }
      set
      {
        if (_showAllDepots != value)
        {
          _showAllDepots = value;
          OnPropertyChanged("ShowAllDepots");
        }
      }
    }

    #region Methods

    /// <summary>
    /// Called when this view model is disposed, cleans up Prism event handlers
    /// </summary>
    protected override void OnDispose()
    {
      // Set first so a retrieval already in flight returns early at its logged-in and disposed
      // checks. Settings are saved before the base dispose runs.
      _isDisposed = true;
      //settings must be saved on dispose
      SaveSettings();

      EventAggregator.GetEvent<EntitiesUpdatedEvent<CellSet>>().Unsubscribe(CellSetsUpdatedHandler);
      EventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedHandler);
      EventAggregator.GetEvent<EntitiesCreatedEvent<ServiceLocation>>().Unsubscribe(ServiceLocationsCreatedHandler);
      EventAggregator.GetEvent<EntitiesUpdatedEvent<ServiceLocation>>().Unsubscribe(ServiceLocationsUpdatedHandler);
      EventAggregator.GetEvent<EntitiesDeletedEvent<ServiceLocation>>().Unsubscribe(ServiceLocationsDeletedHandler);

      base.OnDispose();
    }

    /// <summary>
    /// Called when Unplot All command is executed
    /// </summary>
    protected virtual void UnplotAllExecute()
    {
    }

    /// <summary>
    /// Called to determine whether the Unplot All command can be executed
    /// </summary>
    protected virtual bool UnplotAllCanExecute()
    {
      return false;
    }

    /// <summary>
    /// Called when the Map Options command is executed
    /// </summary>
    protected virtual void MapOptionsExecute()
    {
      // The options content is chosen by exact runtime type comparison, not by is, so a subclass
      // of these types matches none of the branches. It then reaches AddView with a view that has
      // not been populated.
      IMapOptionsView view = _container.Resolve<IMapOptionsView>();
      Type t = GetType();

      #region TERRITORY MAP

      if (t == typeof(TerritoryMapViewModel))
      {
        var castedViewModel = (TerritoryMapViewModel)this;

        // Indicates if is Assignment or Standard Territory Map
        if (castedViewModel.MapViewType == TerritoryMapViewType.Standard
            || castedViewModel.MapViewType == TerritoryMapViewType.StandardNavigation)
        {
          view.ViewModel.DynamicUserControlView = _container.Resolve<ITerritoryViewMapOptionsView>();
          view.ViewModel.Populate(MapOptionsViewType.TerritoryView);
        }
        else if (castedViewModel.MapViewType == TerritoryMapViewType.Assignment)
        {
          view.ViewModel.DynamicUserControlView = _container.Resolve<IRouteViewMapOptionsView>();

          view.ViewModel.Populate(MapOptionsViewType.Sketching);
        }
        else
        {
          // A territory map in any other view type returns here, and no options view is added.
          return;
        }
      }

      #endregion

      #region ROUTE TEMPLATE MAP

      else if (t == typeof(RouteTemplateMapViewModel))
      {
        view.ViewModel.DynamicUserControlView = _container.Resolve<IRouteTemplateViewMapOptionsView>();
        view.ViewModel.Populate(MapOptionsViewType.RouteTemplate);
      }

      #endregion

      #region ROUTE MAP

      else if (t == typeof(RouteMapViewModel))
      {

        view.ViewModel.DynamicUserControlView = _container.Resolve<IRouteTemplateViewMapOptionsView>();

        var routeMap = (RouteMapViewModel)(this);
        MapOptionsViewType mapViewType;
        // The first true flag wins: dispatch, then query, then insert on built routes, otherwise
        // the daily route view.
        if (routeMap.IsRouteDispatch)
        {
          mapViewType = MapOptionsViewType.RouteDispatchView;
        }
        else if (routeMap.IsRouteQuery)
        {
          mapViewType = MapOptionsViewType.RouteQueryView;
        }
        else if (routeMap.IsInsertOnBuiltRoutes)
        {
          mapViewType = MapOptionsViewType.InsertOnBuiltRoutesView;
        }
        else
        {
          mapViewType = MapOptionsViewType.DailyRouteView;
        }

        view.ViewModel.Populate(mapViewType);
      }
      #endregion

      RegionTool.AddView(view);
    }

    protected virtual bool MapOptionsCanExecute()
    {
      return true;
    }

    /// <summary>
    /// Handles when the datastore is changed
    /// </summary>
    protected virtual void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue)
    {
      // Selection registration and the fit request subscription move from the old store to the new
      // one, and the new store is given the current viewport. Either value may be null.
      if (oldValue != null)
      {
        oldValue.SelectionManager.Unregister(this);
        oldValue.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Unsubscribe(RequestFitOnMapEventHandler);
      }

      if (newValue != null)
      {
        newValue.SelectionManager.Register(this);
        _requestFitOnMapEventToken = newValue.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Subscribe(RequestFitOnMapEventHandler);

        // update the view port on the targeted map.
        newValue.MapViewport = CurrentViewport;
      }
    }

    protected override void MapOptionsChangedHandler(object o)
    {
      base.MapOptionsChangedHandler(o);
      // The base class handles the change first, then settings are re-read so visibility changes
      // can trigger a reload.
      RestoreMapRouteSettings();
    }

    /// <summary>
    /// Fits the map around the specified items
    /// </summary>
    protected void FitOnMap(IEnumerable<DomainEntity> items)
    {
      // An empty sequence does nothing. Items are plotted only when CanPlotItems allows it, but
      // the fit runs either way.
      if (items.Any())
      {
        if (CanPlotItems(items))
        {
          PlotItems(items);
        }
        Fit(items, false, true);
      }
    }

    #region private properties
    /// <summary>
    /// Gets or sets a reference to the presentation event aggregator
    /// </summary>
    protected IEventAggregator EventAggregator { get; set; }

    /// <summary>
    /// Gets or sets an instance of the custom logger
    /// </summary>
    protected ICustomLogger Logger { get; set; }

    /// <summary>
    /// Map user settings
    /// </summary>
    public MapRouteSettings MapRouteSettings { get; private set; }

    /// <summary>
    /// Route Map user settings
    /// </summary>
    protected RouteMapViewSettings RouteMapViewSettings { get; private set; }

    /// <summary>
    /// Territory Map user settings
    /// </summary>
    protected TerritoryMapViewSettings TerritoryMapViewSettings { get; private set; }
    #endregion
    #endregion
    #region private methods

    /// <summary>
    /// Updates the view model to reflect current map route settings.
    /// </summary>
    private void RestoreMapRouteSettings()
    {
      // Settings are re-read from the container on every call. Only when depot or location
      // visibility differs from the stored flags are the flags updated, the registered handler
      // called and the viewport handler rerun. That reload is still skipped if the tracker has
      // already visited the viewport.
      MapRouteSettings = GetMapRouteSettings(_container.Resolve<CorePersistableSettings>());
      ShowCellSetSelector = MapRouteSettings.ShowCellSetSelector;

      if (ShowAllDepots != MapRouteSettings.ShowAllDepots || ShowServiceLocations != MapRouteSettings.ShowServiceLocations)
      {
        ShowAllDepots = MapRouteSettings.ShowAllDepots;
        ShowServiceLocations = MapRouteSettings.ShowServiceLocations;

        if (_mapOptionsChangedHandler != null)
        {
          _mapOptionsChangedHandler.Invoke();
        }

        CurrentViewportChangedHandler();
      }
    }

    /// <summary>
    /// Sets the data store viewport and publishes the viewport changed event.
    /// </summary>
    private void CurrentViewportChangedHandler()
    {
      // The viewport is pushed to the data store and published on the store's local event
      // aggregator before locations are loaded for it.
      DataStore.MapViewport = CurrentViewport;
      DataStore.LocalEventAggregator.GetEvent<ViewportChangedEvent>().Publish(CurrentViewport);
      UpdateLocationsForCurrentViewport();
    }

    /// <summary>
    /// Route Events
    /// </summary>
    private void RequestFitOnMapEventHandler(IEnumerable<DomainEntity> items)
    {
      FitOnMap(items);
    }

    /// <summary>
    /// Handles when the sketching cell sets are updated that the active cell set is the same one being updated. 
    /// </summary>
    /// <param name="updatedCellSets">A list of the updated cell sets from the update action.</param>
    private void CellSetsUpdatedHandler(List<CellSet> updatedCellSets)
    {
      if (ActiveCellSet != null && updatedCellSets.Contains(ActiveCellSet))
      {
        // The active set is replaced by the matching element of the update list. Because the
        // setter compares references, a different instance makes it reload Cells and fit again.
        ActiveCellSet = updatedCellSets[updatedCellSets.IndexOf(ActiveCellSet)];
      }
    }

    private void CellsUpdatedHandler(List<Cell> updatedCells)
    {
      // All updated cells are handed to ReplaceRange whether or not they belong to the active cell
      // set.
      Cells.ReplaceRange(updatedCells);
    }

    private void CellsDeletedHandler(List<Cell> deletedCells)
    {
      // Deletions go through the virtual UnplotItems so a derived class's unplotting rules apply.
      UnplotItems(deletedCells);
    }
    #endregion
  }
}
