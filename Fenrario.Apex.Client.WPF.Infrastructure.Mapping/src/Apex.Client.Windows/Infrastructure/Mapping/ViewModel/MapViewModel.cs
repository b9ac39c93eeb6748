/*
 * A map screen's view model: it gets its services from the Unity container, loads layer flags and
 * tile caches from persisted settings, and exposes bindable state that a map view draws. The map
 * is never moved from here. Fit and CenterOn only record a RequestFitEventArgs in
 * LastRequestFitArgs and raise RequestFit for a handler in the same assembly. Zoom level 12 is the
 * threshold that makes the satellite, traffic and restricted-street layers available. Rush-hour
 * and restricted overlays are fetched again from IMapService on a background thread whenever their
 * show flags, the map options or the network path and polygon entities change. Changes to
 * SelectedItems are passed on through SelectedItemsChanged unless SetSelectedItems is replacing
 * the items.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Linq;
	using System.Windows.Input;
	using System.Windows.Threading;

	using global::Microsoft.Practices.Prism.Events;
	using global::Microsoft.Practices.ServiceLocation;
	using global::Microsoft.Practices.Unity;

	using Fenrario.Apex.Client.WPF.Foundation;
	using Fenrario.Apex.Client.WPF.Foundation.Commands;
	using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
	using Fenrario.Apex.Client.WPF.Foundation.Tools;
	using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
	using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence;
	using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Models;
	using Fenrario.Apex.Client.WPF.Mapping.Models;
	using Fenrario.Base.Spatial;

	using Viewport = Fenrario.Base.Spatial.Viewport;
	using Coordinate = Fenrario.Base.Spatial.Coordinate;
	#endregion

	public class MapViewModel : EditableViewModel, IMapViewModel, ISynchronizedSelectionAware
	{
		#region Constants and Fields

		/// <summary>
		/// Prefix of MapVendorCopyrightAdornment.
		/// </summary>
		private const string _copyrightSymbol = "©";

		private readonly IUnityContainer _container;
		private readonly IEventAggregator _eventAggregator;
		private readonly MapViewSettings _settings;

		/// <summary>
		/// Replaced with a fresh lookup each time MapOptionsChangedEvent fires.
		/// </summary>
		private MapRouteSettings _mapRouteSettings;
		private readonly IMapService _mapService;

		private Viewport _currentViewport;
		private double _backgroundLayerOpacity;

		private int _currentZoomLevel;
		private string _mapVendorCopyrightAdornment;

		private bool _useSatelliteImagery;
		private bool _satelliteImageryEnabled;

		/// <summary>
		/// True exactly when the last CurrentZoomLevel assignment was 12 or more.
		/// </summary>
		private bool _validZoomLevelForSatelliteImagery;

		private bool _showTraffic;
		private bool _trafficEnabled;

		/// <summary>
		/// User setting that allows restricted streets; _showRestrictedStreets is the actual
		/// visibility, which also needs zoom 12 or more.
		/// </summary>
		private bool _restrictedStreetsEnabled;
		private bool _showRestrictedAreasPaths;
		private bool _showRushHourAreasPaths;
		private bool _showRestrictedStreets;

		/// <summary>
		/// Protected so subclasses can suppress SelectedItemsChanged while they rewrite
		/// SelectedItems themselves.
		/// </summary>
		protected bool _selectedItemsUpdateInProgress = false;

		private bool _mapOpacitySliderEnabled;
		private bool _searchEnabled;

		private bool _showPOIs;

		#endregion

		#region Constructors and Destructor

		/// <summary>
		/// The order matters: the overlay collections must exist before RefreshRushHourRestricted
		/// runs, because its else branch clears them on the calling thread.
		/// </summary>
		public MapViewModel()
		{
			_container = ServiceLocator.Current.GetInstance<IUnityContainer>();
			_eventAggregator = _container.Resolve<IEventAggregator>();
			_mapService = _container.Resolve<IMapService>();

			MapRenderingConfiguration mapRenderingConfiguration = _container.Resolve<MapRenderingConfiguration>();
			MapRenderingServerUri = mapRenderingConfiguration.MapRenderingServerUri;
			DefaultTileCache = mapRenderingConfiguration.DefaultTileCache;
			SatelliteTileCache = mapRenderingConfiguration.SatelliteTileCache;
			SatelliteStreetsTileCache = mapRenderingConfiguration.SatelliteStreetsTileCache;
			RestrictedTileCache = mapRenderingConfiguration.RestrictedTileCache;
			TrafficTileCache = mapRenderingConfiguration.TrafficTileCache;
			POITileCache = mapRenderingConfiguration.POITileCache;
			

			SelectedItems = new ObservableCollectionEx<object>();
			SelectedItems.CollectionChanged += SelectedItemsCollectionChangedHandler;

			FitMapToAllItems = new DelegateCommandEx(FitMapToAllItemsExecute, true);

			NetworkRestrictedPaths = new ObservableCollectionEx<NetworkRestrictedPath>();
			NetworkTravelPolygons = new ObservableCollectionEx<NetworkTravelPolygon>();
			SearchResults = new ObservableCollectionEx<MapLocalSearchResultData>();

			CorePersistableSettings sharedPersistableSettings = _container.Resolve<CorePersistableSettings>();
			_mapRouteSettings = GetMapRouteSettings(sharedPersistableSettings);

			// Backing fields are set directly so that only the single explicit refresh below runs;
			// going through the two setters could start a fetch for each one.
			_showRestrictedAreasPaths = _mapRouteSettings.ShowRestrictedAreasPaths;
			_showRushHourAreasPaths = _mapRouteSettings.ShowRushHourAreasPaths;
			RefreshRushHourRestricted();

			// ShowRestrictedStreets is not set here; the zoom level is still 0, so it turns on
			// only once CurrentZoomLevel reaches 12.
			RestrictedStreetsEnabled = _mapRouteSettings.ShowRestrictedStreets;

			MappingPersistableSettings mappingPersistableSettings = _container.Resolve<MappingPersistableSettings>();
			// SaveMapSettings later writes back into this same settings object.
			_settings = mappingPersistableSettings.MapViewSettings;
			BackgroundLayerOpacity = _settings.BackgroundLayersOpacity;
			UseSatelliteImagery = _settings.UseSatelliteImagery;

			SystemInfo systemInfo = _container.Resolve<SystemInfo>();

			// The year comes from the local clock; if MapInfo or Vendor is null, the text ends
			// with a trailing space.
			MapVendorCopyrightAdornment = string.Format(
				"{0} {1} {2}", _copyrightSymbol, DateTime.Now.Year, systemInfo.MapInfo?.Vendor ?? "");

			_searchEnabled = true;
			_mapOpacitySliderEnabled = true;


			_eventAggregator.GetEvent<MapOptionsChangedEvent>().Subscribe(MapOptionsChangedHandler);
			_eventAggregator.GetEvent<MapRefreshRequestEvent>().Subscribe(MapRefreshRequestHandler);

			_eventAggregator.GetEvent<EntitiesCreatedEvent<NetworkTravelPolygon>>().Subscribe(NetworkTravelPolygonUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<NetworkRestrictedPath>>().Subscribe(NetworkRestrictedPathUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<NetworkTravelPolygon>>().Subscribe(NetworkTravelPolygonUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<NetworkRestrictedPath>>().Subscribe(NetworkRestrictedPathUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesDeletedEvent<NetworkTravelPolygon>>().Subscribe(NetworkTravelPolygonUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesDeletedEvent<NetworkRestrictedPath>>().Subscribe(NetworkRestrictedPathUpdatedHandler);

			// No handler can be attached to RequestFit during construction, so this only stores
			// LastRequestFitArgs for a subscriber to read later.
			SetDefaultViewportForRegion();
		}





		#endregion

		#region Implementation of IMapViewModel

		/// <summary>
		/// Does nothing when no handler is attached to RequestRefresh.
		/// </summary>
		public void RefreshMap()
		{
			if (RequestRefresh != null)
			{
				RequestRefresh();
			}
		}

		/// <summary>
		/// LastRequestFitArgs is stored even when nobody listens, so a view that attaches later can
		/// still apply the last request. items may be null; the handler decides what that means.
		/// </summary>
		public virtual void Fit(IEnumerable<object> items, bool expandToFit = false, bool addBuffer = true)
		{
			FitMode fitMode = expandToFit ? FitMode.ExpandToFit : FitMode.Fit;
			LastRequestFitArgs = new RequestFitEventArgs(items, fitMode, addBuffer);
			if (RequestFit != null)
			{
				RequestFit(LastRequestFitArgs);
			}
		}

		/// <summary>
		/// A null item gives a one-element list containing null, not a null sequence.
		/// </summary>
		public void Fit(object item, bool expandToFit = false, bool addBuffer = true)
		{
			Fit(new List<object> { item }, expandToFit, addBuffer);
		}

		public void Fit()
		{
			// null fits both overloads, and C# picks the more specific IEnumerable<object> one, so
			// Items is null with the Fit mode and a buffer.
			Fit(null);
		}

		public void CenterOn(IEnumerable<object> items)
		{
			// Centering never adds a buffer.
			LastRequestFitArgs = new RequestFitEventArgs(items, FitMode.CenterOn, false);
			if (RequestFit != null)
			{
				RequestFit(LastRequestFitArgs);
			}
		}

		public void CenterOn(object item)
		{
			CenterOn(new List<object> { item });
		}

		public void SetCurrentViewport(Viewport viewport)
		{
			// Does not assign CurrentViewport; it issues a fit request with no buffer and the
			// viewport as the only item.
			Fit(viewport, false, false);
		}

		public NetworkArc FindClosestVisualArc(Coordinate coord)
		{
			// Converts the spatial viewport and coordinate into the Common.Core.Models types that
			// IMapService takes.
			return _mapService.RetrieveClosestVisualArc(new Common.Core.Models.Viewport(CurrentViewport), new Common.Core.Models.Coordinate(coord));
		}

		public void SaveMapSettings()
		{
			// Only updates the shared settings object; storing it is left to that object's owner.
			_settings.BackgroundLayersOpacity = BackgroundLayerOpacity;
			_settings.UseSatelliteImagery = UseSatelliteImagery;
		}

		public ObservableCollectionEx<object> SelectedItems { get; set; }

		/// <summary>
		/// Turning this off while the zoom is below 12 also disables satellite imagery. Turning it
		/// on enables nothing; that waits for the zoom setter. PropertyChanged fires even when the
		/// value is unchanged.
		/// </summary>
		public bool UseSatelliteImagery
		{
			get
			{
				return _useSatelliteImagery;
			}
			set
			{
				_useSatelliteImagery = value;

				if (!value && SatelliteImageryEnabled && !ValidZoomLevelForSatelliteImagery)
				{
					SatelliteImageryEnabled = false;
				}

				OnPropertyChanged("UseSatelliteImagery");
			}
		}

		public bool SatelliteImageryEnabled
		{
			get
			{
				return _satelliteImageryEnabled;
			}
			set
			{
				_satelliteImageryEnabled = value;
				OnPropertyChanged("SatelliteImageryEnabled");
			}
		}

		public bool ValidZoomLevelForSatelliteImagery
		{
			get
			{
				return _validZoomLevelForSatelliteImagery;
			}
			set
			{
				_validZoomLevelForSatelliteImagery = value;
				OnPropertyChanged("ValidZoomLevelForSatelliteImagery");
			}
		}

		/// <summary>
		/// Not tied to zoom here; only TrafficEnabled is reset by CurrentZoomLevel.
		/// </summary>
		public bool ShowTraffic
		{
			get { return _showTraffic; }
			set
			{
				_showTraffic = value;
				OnPropertyChanged("ShowTraffic");
			}
		}

		public bool TrafficEnabled
		{
			get { return _trafficEnabled; }
			set
			{
				_trafficEnabled = value;
				OnPropertyChanged("TrafficEnabled");
			}
		}

		public bool RestrictedStreetsEnabled
		{
			get { return _restrictedStreetsEnabled; }
			set
			{
				if (_restrictedStreetsEnabled != value)
				{
					_restrictedStreetsEnabled = value;
					OnPropertyChanged("RestrictedStreetsEnabled");
				}
			}
		}

		public bool MapOpacitySliderEnabled
		{
			get { return _mapOpacitySliderEnabled; }
			set
			{
				_mapOpacitySliderEnabled = value;
				OnPropertyChanged("MapOpacitySliderEnabled");
			}
		}

		public bool SearchEnabled
		{
			get { return _searchEnabled; }
			set
			{
				_searchEnabled = value;
				OnPropertyChanged("SearchEnabled");
			}
		}

		/// <summary>
		/// CurrentViewportChanged is raised before PropertyChanged, and only when the type's !=
		/// operator reports a difference.
		/// </summary>
		public Viewport CurrentViewport
		{
			get
			{
				return _currentViewport;
			}
			set
			{
				if (_currentViewport != value)
				{
					_currentViewport = value;

					if(CurrentViewportChanged != null)
					{ CurrentViewportChanged(); }

					OnPropertyChanged("CurrentViewport");

				}
			}
		}

		public event Action CurrentViewportChanged;

		/// <summary>
		/// Example: going to zoom 11 turns off ValidZoomLevelForSatelliteImagery, TrafficEnabled
		/// and ShowRestrictedStreets, and SatelliteImageryEnabled stays on only if
		/// UseSatelliteImagery is true. Going to 12 turns on the first three and
		/// SatelliteImageryEnabled, but ShowRestrictedStreets only if RestrictedStreetsEnabled.
		/// </summary>
		public int CurrentZoomLevel
		{
			get
			{
				return _currentZoomLevel;
			}

			set
			{
				if (_currentZoomLevel != value)
				{
					_currentZoomLevel = value;

					if (_currentZoomLevel < 12)
					{
						ValidZoomLevelForSatelliteImagery = false;
						if (!UseSatelliteImagery)
						{ SatelliteImageryEnabled = false; }

						TrafficEnabled = false;

						ShowRestrictedStreets = false;
					}
					else
					{
						ValidZoomLevelForSatelliteImagery = true;
						SatelliteImageryEnabled = true;

						TrafficEnabled = true;

						// When RestrictedStreetsEnabled is false, ShowRestrictedStreets is left as
						// it is; MapOptionsChangedHandler is what clears it.
						if (RestrictedStreetsEnabled)
						{ ShowRestrictedStreets = true; }                        
					   
					}

					OnPropertyChanged("CurrentZoomLevel");
				}
			}
		}



		/// <summary>
		/// Compared exactly as a double and not limited to a range here; it is saved back to
		/// _settings by SaveMapSettings.
		/// </summary>
		public double BackgroundLayerOpacity
		{
			get
			{
				return _backgroundLayerOpacity;
			}

			set
			{
				if (_backgroundLayerOpacity != value)
				{
					_backgroundLayerOpacity = value;
					OnPropertyChanged("BackgroundLayerOpacity");
				}
			}
		}

		public ICommand FitMapToAllItems { get; set; }

		/// <summary>
		/// Each real change starts a new overlay fetch.
		/// </summary>
		public bool ShowRestrictedAreasPaths
		{
			get
			{
				return _showRestrictedAreasPaths;
			}

			set
			{
				if (_showRestrictedAreasPaths != value)
				{
					_showRestrictedAreasPaths = value;
					RefreshRushHourRestricted();
					OnPropertyChanged("ShowRestrictedAreasPaths");
				}
			}
		}

		public bool ShowRushHourAreasPaths
		{
			get
			{
				return _showRushHourAreasPaths;
			}
			set
			{
				if (_showRushHourAreasPaths != value)
				{
					_showRushHourAreasPaths = value;
					RefreshRushHourRestricted();
					OnPropertyChanged("ShowRushHourAreasPaths");
				}
			}
		}

		public bool ShowRestrictedStreets
		{
			get
			{
				return _showRestrictedStreets;
			}

			set
			{
				if (_showRestrictedStreets != value)
				{
					_showRestrictedStreets = value;
					OnPropertyChanged("ShowRestrictedStreets");
				}
			}
		}

		public bool ShowPOIs
		{
			get { return _showPOIs; }
			set
			{
				if (_showPOIs != value)
				{
					_showPOIs = value;
					OnPropertyChanged("ShowPOIs");
				}
			}
		}

		public string MapVendorCopyrightAdornment
		{
			get
			{
				return _mapVendorCopyrightAdornment;
			}
			set
			{
				if (_mapVendorCopyrightAdornment != value)
				{
					_mapVendorCopyrightAdornment = value;
					OnPropertyChanged("MapVendorCopyrightAdornment");
				}
			}
		}

		/// <summary>
		/// Overlay collections that RefreshRushHourRestricted clears and refills on the UI thread.
		/// </summary>
		public ObservableCollectionEx<NetworkRestrictedPath> NetworkRestrictedPaths { get; set; }
		public ObservableCollectionEx<NetworkTravelPolygon> NetworkTravelPolygons { get; set; }
		public ObservableCollectionEx<MapLocalSearchResultData> SearchResults { get; set; }

		public string MapRenderingServerUri { get; set; }

		/// <summary>
		/// All six tile caches are copied once from MapRenderingConfiguration in the constructor.
		/// </summary>
		public MapTileCache DefaultTileCache { get; set; }
		public MapTileCache SatelliteTileCache { get; set; }
		public MapTileCache SatelliteStreetsTileCache { get; set; }
		public MapTileCache RestrictedTileCache { get; set; }
		public MapTileCache POITileCache { get; set; }
		public MapTileCache TrafficTileCache { get; set; }

		/// <summary>
		/// Not assigned in this class, so it stays false unless a caller or subclass sets it.
		/// </summary>
		public bool ShowContextMenuForBaseLayers { get; set; }

		#endregion

		#region implementation

		/// <summary>
		/// Settings are copied before the base dispose runs; each Unsubscribe matches a Subscribe
		/// in the constructor.
		/// </summary>
		protected override void OnDispose()
		{
			SaveMapSettings();

			_eventAggregator.GetEvent<MapOptionsChangedEvent>().Unsubscribe(MapOptionsChangedHandler);
			_eventAggregator.GetEvent<MapRefreshRequestEvent>().Unsubscribe(MapRefreshRequestHandler);

			_eventAggregator.GetEvent<EntitiesCreatedEvent<NetworkTravelPolygon>>().Unsubscribe(NetworkTravelPolygonUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<NetworkRestrictedPath>>().Unsubscribe(NetworkRestrictedPathUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<NetworkTravelPolygon>>().Unsubscribe(NetworkTravelPolygonUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<NetworkRestrictedPath>>().Unsubscribe(NetworkRestrictedPathUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesDeletedEvent<NetworkTravelPolygon>>().Unsubscribe(NetworkTravelPolygonUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesDeletedEvent<NetworkRestrictedPath>>().Unsubscribe(NetworkRestrictedPathUpdatedHandler);

			base.OnDispose();
		}

		protected virtual void FitMapToAllItemsExecute()
		{
			Fit();
		}

		/// <summary>
		/// The settings are resolved again so that the latest persisted values are used. Backing
		/// fields are set directly so that only one refresh runs. Example: turning restricted
		/// streets on at zoom 10 sets RestrictedStreetsEnabled but keeps ShowRestrictedStreets
		/// false until zoom 12.
		/// </summary>
		protected virtual void MapOptionsChangedHandler(object o)
		{
			CorePersistableSettings settings = _container.Resolve<CorePersistableSettings>();
			_mapRouteSettings = GetMapRouteSettings(settings);


			_showRestrictedAreasPaths = _mapRouteSettings.ShowRestrictedAreasPaths;
			_showRushHourAreasPaths = _mapRouteSettings.ShowRushHourAreasPaths;
			RefreshRushHourRestricted();

			RestrictedStreetsEnabled = _mapRouteSettings.ShowRestrictedStreets;

			// Same threshold of 12 as the CurrentZoomLevel setter, so the two stay in line.
			if (RestrictedStreetsEnabled && _currentZoomLevel >= 12)
				ShowRestrictedStreets = true;
			else
				ShowRestrictedStreets = false;
		}

		#endregion

		#region RequestFit

		/// <summary>
		/// Internal, so only code in this assembly can receive fit requests.
		/// </summary>
		internal event Action<RequestFitEventArgs> RequestFit;

		internal RequestFitEventArgs LastRequestFitArgs { get; set; }

		internal event Action RequestRefresh;

		#endregion

		#region Support Methods

		/// <summary>
		/// Three cases: a region default depot gives a viewport around it widened by 20 miles;
		/// otherwise all cached depots are bounded and widened by 10 miles; with no depots, a fixed
		/// wide box from the two corner coordinates is used. Each case fits with a buffer.
		/// </summary>
		public void SetDefaultViewportForRegion()
		{
			if (SingleRegionContext.Current.Region.DefaultDepot != null)
			{
				Coordinate depotCoordinate = SingleRegionContext.Current.Region.DefaultDepot.Coordinate.ToSpatial();
				Viewport viewport = new Viewport(depotCoordinate);
				viewport.ExpandByMiles(20);
				Fit(viewport);
			}
			else
			{
				IEntityCache<Depot> depotCache = _container.Resolve<IEntityCache<Depot>>();
				if (depotCache.Cache.Any())
				{
					Viewport viewport = new Viewport();
					foreach (Depot depot in depotCache.Cache)
					{
						viewport.AddPoint(depot.Coordinate.ToSpatial());
					}
					viewport.ExpandByMiles(10);

					Fit(viewport);
				}
				else
				{
					Viewport viewport = new Viewport(new Coordinate(-160, 70), new Coordinate(160, -50));

					Fit(viewport);
				}
			}
		}

		private void SelectedItemsCollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Skipped while SetSelectedItems is replacing the items, so that replacement raises no
			// SelectedItemsChanged.
			if (!_selectedItemsUpdateInProgress && SelectedItemsChanged != null)
			{
				var args = new SelectedItemsChangedEventArgs(SelectedItems);

				// Send is the highest dispatcher priority; the args are built before the call and
				// wrap the live SelectedItems collection.
				ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
					{
						SelectedItemsChanged(this, args);
					});
			}
		}

		private void MapRefreshRequestHandler(object o)
		{
			RefreshMap();
		}

		/// <summary>
		/// Picks the set by the runtime type name, so subclasses named TerritoryMapViewModel,
		/// RouteTemplateMapViewModel or RouteMapViewModel get their own entry when the dictionary
		/// has its key. Any other type, or a missing key or dictionary, falls back to the shared
		/// MapRouteSettings. Renaming one of those subclasses silently moves it to the shared set.
		/// </summary>
		protected MapRouteSettings GetMapRouteSettings(CorePersistableSettings coreSettings)
		{
			string viewModelTypeName = GetType().Name;
			MapRouteSettings mapRouteSettings;
			if (coreSettings.MapRouteSettingsDictionary != null)
			{
				if ((viewModelTypeName == "TerritoryMapViewModel" && coreSettings.MapRouteSettingsDictionary.ContainsKey(MapSettingSetType.StrategicPlanningMapSettingSet.ToString())))
				{
					mapRouteSettings = coreSettings.MapRouteSettingsDictionary[MapSettingSetType.StrategicPlanningMapSettingSet.ToString()];
				}
				else if ((viewModelTypeName == "RouteTemplateMapViewModel" && coreSettings.MapRouteSettingsDictionary.ContainsKey(MapSettingSetType.RouteTemplateMapSettingSet.ToString())))
				{
					mapRouteSettings = coreSettings.MapRouteSettingsDictionary[MapSettingSetType.RouteTemplateMapSettingSet.ToString()];
				}
				else if ((viewModelTypeName == "RouteMapViewModel" && coreSettings.MapRouteSettingsDictionary.ContainsKey(MapSettingSetType.RouteMapSettingSet.ToString())))
				{
					mapRouteSettings = coreSettings.MapRouteSettingsDictionary[MapSettingSetType.RouteMapSettingSet.ToString()];
				}
				else
				{
					mapRouteSettings = coreSettings.MapRouteSettings;
				}
			}
			else
			{
				mapRouteSettings = coreSettings.MapRouteSettings;
			}
			return mapRouteSettings;
		}

		/// <summary>
		/// The payload is ignored; every create, update or delete triggers a full fetch again.
		/// </summary>
		private void NetworkTravelPolygonUpdatedHandler(List<NetworkTravelPolygon> polygons)
		{
			RefreshRushHourRestricted();
		}

		private void NetworkRestrictedPathUpdatedHandler(List<NetworkRestrictedPath> paths)
		{
			RefreshRushHourRestricted();
		}

		/// <summary>
		/// Each call with a flag on starts its own background fetch, and whichever finishes last
		/// sets the final contents. The Where filters run lazily inside AddRange on the UI thread.
		/// </summary>
		private void RefreshRushHourRestricted()
		{
			if (ShowRushHourAreasPaths || ShowRestrictedAreasPaths)
			{
				ThreadHelper.RunInBackground(() =>
				{
					List<NetworkRestrictedPath> paths = new List<NetworkRestrictedPath>();
					List<NetworkTravelPolygon> polygons = new List<NetworkTravelPolygon>();
					_mapService.RetrieveTravelPathsAndPolygons(ref paths, ref polygons);

					IEnumerable<NetworkRestrictedPath> rushHourPaths = paths.Where(tp => tp.Type == NetworkTravelModelType.RushHour);
					IEnumerable<NetworkRestrictedPath> restrictedPaths = paths.Where(tp => tp.Type == NetworkTravelModelType.Restricted);
					IEnumerable<NetworkTravelPolygon> rushHourPolygons = polygons.Where(tp => tp.Type == NetworkTravelModelType.RushHour);
					IEnumerable<NetworkTravelPolygon> restrictedPolygons = polygons.Where(tp => tp.Type == NetworkTravelModelType.Restricted);

					ThreadHelper.RunOnUI(() =>
					{
						NetworkTravelPolygons.Clear();
						NetworkRestrictedPaths.Clear();
						// Purchase flags and the show flags are read when the result is applied,
						// so a flag switched off during the fetch leaves out its type.
						bool f1 = UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.RushHour);
						bool f2 = UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.RestrictedArea);

						// Rush-hour items are added before restricted ones.
						if (ShowRushHourAreasPaths && f1)
						{
							NetworkTravelPolygons.AddRange(rushHourPolygons);
							NetworkRestrictedPaths.AddRange(rushHourPaths);
						}
						if (ShowRestrictedAreasPaths && f2)
						{
							NetworkTravelPolygons.AddRange(restrictedPolygons);
							NetworkRestrictedPaths.AddRange(restrictedPaths);
						}
					});
				});
			}
			else
			{
				// With both flags off, the collections are cleared at once on the calling thread,
				// with no service call.
				NetworkRestrictedPaths.Clear();
				NetworkTravelPolygons.Clear();
			}
		}

		/// <summary>
		/// ExpandToFit is chosen by Fit's expandToFit argument; CenterOn comes only from the
		/// CenterOn methods.
		/// </summary>
		public enum FitMode
		{
			Fit,
			ExpandToFit,
			CenterOn,
		}
		#endregion

		/// <summary>
		/// Immutable after construction; Items may be null, as Fit() passes.
		/// </summary>
		public class RequestFitEventArgs
		{
			public RequestFitEventArgs(IEnumerable<object> items, FitMode fitMode, bool addBuffer)
			{
				Items = items;
				FitMode = fitMode;
				AddBuffer = addBuffer;
			}

			public FitMode FitMode { get; private set; }
			public bool AddBuffer { get; private set; }
			public IEnumerable<object> Items { get; private set; }
		}

		/// <summary>
		/// The flag is set around both the clear and the add so that neither step raises
		/// SelectedItemsChanged.
		/// </summary>
		public virtual void SetSelectedItems(IEnumerable<object> items)
		{
			_selectedItemsUpdateInProgress = true;
			SelectedItems.Clear();
			SelectedItems.AddRange(items, false);
			_selectedItemsUpdateInProgress = false;
		}

		public event SelectedItemsChangedEventHandler SelectedItemsChanged;

	}
}
