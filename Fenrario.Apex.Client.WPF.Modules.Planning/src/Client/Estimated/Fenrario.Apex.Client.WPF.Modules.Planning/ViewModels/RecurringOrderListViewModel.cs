using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Base.Spatial;
using Viewport = Fenrario.Base.Spatial.Viewport;
using Fenrario.Base.DynamicLinq;
using Fenrario.Base.QueryExpressions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
	/// <summary>
	/// Lists recurring orders for one view type. The view type picks the source list from the data
	/// store and the canned view configuration. A non-null Territory narrows the Unrouted, Routed
	/// and All lists to that territory.
	/// </summary>
	public class RecurringOrderListViewModel :
		EntityListViewModel<RecurringOrder>, IRecurringOrderListViewModel, IStrategicPlanningManifestListViewModel
	{
		#region Fields

		// Canned View Configuration Keys
		public static readonly Guid UnroutedRecurringOrdersViewKey = new Guid("7e091783-9f41-470d-9f85-4bb89ea3f422");
		public static readonly Guid RoutedRecurringOrdersViewKey = new Guid("7e091783-9f41-470d-9f85-4bb89ea3f421");
		public static readonly Guid UnassignedRecurringOrdersViewKey = new Guid("789a5945-5cb8-4f1d-8760-d9b4634eeb4f");
		public static readonly Guid LocationsOriginSummaryViewKey = new Guid("ca61a397-c9bc-4ee5-9874-3d72bbc018aa");
		public static readonly Guid DepotPlanningViewKey = new Guid("67b4cf4d-e07e-42bf-833b-3321ab614744");

		/// <summary>
		/// The data store
		/// </summary>
		private ITerritoryDataStore _dataStore;

		/// <summary>
		/// Service for customer license information
		/// </summary>
		private CustomerLicenseInfoService _customerLicenseInfoService;

		/// <summary>
		/// <see cref="Event Aggregator"/>
		/// </summary>
		private IEventAggregator _eventAggregator;

		/// <summary>
		/// Current view type
		/// </summary>
		private RecurringOrdersViewModel.RecurringOrdersViewType _viewType;

		/// <summary>
		/// Reference to ApplicationStatusService for showing statuses/progress on main window.
		/// </summary>
		private IApplicationStatusService _statusService;

		/// <summary>
		/// Settings for planning from local settings file in My Documents 
		/// </summary>
		private IPlanningPersistableSettings _planningPersistableSettings;

		/// <summary>
		/// Service for batch-updating recurring order information.
		/// </summary>
		private IRecurringOrderBatchUpdateService _recurringOrderBatchUpdateService;

		#endregion Fields

		#region Constructors

		public RecurringOrderListViewModel(
			CustomerLicenseInfoService customerLicenseInfoService,
			IEntityDataService<RecurringOrder> entityDataService,
			ServerPersistableDataService serverPersistableDataService,
			IUnityContainer container,
			IUserMessageService userMessageService,
			CorePersistableSettings coreSettings,
			ICustomLogger customLogger,
			IApplicationStatusService statusService,
			IEventAggregator eventAggregator,
			IPlanningPersistableSettings planningPersistableSettings,
            ITerritoryDataStore dataStore,
			IRecurringOrderBatchUpdateService recurringOrderBatchUpdateService)
			: base(
				entityDataService,
				serverPersistableDataService,
				eventAggregator,
				container,
				coreSettings,
				userMessageService,
				customLogger)
		{
			_customerLicenseInfoService = customerLicenseInfoService;
			_eventAggregator = eventAggregator;
			// Unsubscribed in OnDispose.
			_eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(HandlePlanningSessionContextChangedEvent);
			_statusService = statusService;
			_planningPersistableSettings = planningPersistableSettings;
			// Assigned through the property so the store's event subscriptions are made.
			DataStore = dataStore;
			_recurringOrderBatchUpdateService = recurringOrderBatchUpdateService;	// Service for threaded querying requests for locations data for recurring orders.

			ForceFilter = true;
			// The setter only acts on a change, so the default configuration is also assigned
			// explicitly on the next line.
			ViewType = RecurringOrdersViewModel.RecurringOrdersViewType.All;
			ActiveViewConfiguration = GetDefaultCannedViewConfiguration();
			ViewportsToFilter = new List<Viewport>();
			ShowProgress = false;
			FitOnMapCommand = new DelegateCommandEx<bool>(FitOnMapExecute, FitOnMapCanExecute, customLogger, false);
		}

		#endregion Constructors

		#region Delegates and Events

		public event EventHandler ActiveViewConfigurationChanging;

		#endregion Delegates and Events

		#region Properties

		public ITerritoryDataStore DataStore
		{
			get { return _dataStore; }
			// The old store is unsubscribed before the reference is replaced, so a replaced store
			// no longer calls into this instance. Both events go to the same handler. Assigning
			// null only detaches.
			set
			{
				if (_dataStore != null)
				{
					_dataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(HandleDataTreeUpdatedEvent);
					_dataStore.LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Unsubscribe(HandleDataTreeUpdatedEvent);
				}

				_dataStore = value;

				if (_dataStore != null)
				{
                    _dataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(HandleDataTreeUpdatedEvent);
                    _dataStore.LocalEventAggregator.GetEvent<RefreshRecurringOrdersEvent>().Subscribe(HandleDataTreeUpdatedEvent);
				}
			}
		}

		public List<Viewport> ViewportsToFilter { get; set; }

		public RecurringOrdersViewModel.RecurringOrdersViewType ViewType
		{
			get { return _viewType; }
			set
			{
				// Assigning the current type again does nothing, so the canned configurations are
				// not rebuilt or re-selected.
				if (value != _viewType)
				{
					// _viewType is assigned before the canned configuration is built.
					// BuildCannedViewConfiguration and the ActiveViewConfigurations filter both
					// read ViewType and must already see the new type.
					_viewType = value;
					OnPropertyChanged("ViewType");
					// Cleared first so only the canned configuration for the new type is offered.
					ClearActiveCannedViewConfigurations();

					if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.Unrouted)
					{
						AddCannedViewConfiguration(UnroutedRecurringOrdersViewKey, ProjectResources.UnroutedRecurringOrderConfigTitle, GetUnroutedRecurringOrderViewConfiguration());
						// A configuration whose Identifier matches the title is preferred, with
						// the canned override key as fallback. The lookup goes through the
						// filtered ActiveViewConfigurations. If neither matches,
						// ActiveViewConfiguration is set to null.
						var viewConfiguration = ActiveViewConfigurations.FirstOrDefault(c => c.Identifier == ProjectResources.UnroutedRecurringOrderConfigTitle) ??
												ActiveViewConfigurations.FirstOrDefault(c => c.CannedOverrideKey == UnroutedRecurringOrdersViewKey);
						ActiveViewConfiguration = viewConfiguration;
					}
					else if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.Routed)
					{
						AddCannedViewConfiguration(RoutedRecurringOrdersViewKey, ProjectResources.RoutedRecurringOrderConfigTitle, GetRoutedRecurringOrderViewConfiguration());
						var viewConfiguration = ActiveViewConfigurations.FirstOrDefault(c => c.Identifier == ProjectResources.RoutedRecurringOrderConfigTitle) ??
												ActiveViewConfigurations.FirstOrDefault(c => c.CannedOverrideKey == RoutedRecurringOrdersViewKey);
						ActiveViewConfiguration = viewConfiguration;
					}
					else if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.Unassigneds)
					{
						AddCannedViewConfiguration(UnassignedRecurringOrdersViewKey, ProjectResources.UnassignedRecurringOrderConfigTitle, GetUnassignedRecurringOrderViewConfiguration());
                        var viewConfiguration = ActiveViewConfigurations.FirstOrDefault(c => c.Identifier == ProjectResources.UnassignedRecurringOrderConfigTitle) ??
                                                ActiveViewConfigurations.FirstOrDefault(c => c.CannedOverrideKey == UnassignedRecurringOrdersViewKey);
                        ActiveViewConfiguration = viewConfiguration;
					}
					else if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.LocationsOriginSummary)
					{
						AddCannedViewConfiguration(LocationsOriginSummaryViewKey, ProjectResources.RecurringOrdersOriginSummaryConfigTitle, GetLocationsOriginSummaryViewConfiguration());
						// Only this branch and DepotPlanning change BaseTitle.
						BaseTitle = ProjectResources.RecurringOrdersOriginSummaryTitle;
						var viewConfiguration = ActiveViewConfigurations.FirstOrDefault(c => c.Identifier == ProjectResources.RecurringOrdersOriginSummaryConfigTitle) ??
												ActiveViewConfigurations.FirstOrDefault(c => c.CannedOverrideKey == LocationsOriginSummaryViewKey);
						ActiveViewConfiguration = viewConfiguration;
					}
					else if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.DepotPlanning)
					{
						// DepotPlanning reuses LocationOriginSummaryConfigTitle both as the
						// configuration title and as the base title.
						AddCannedViewConfiguration(DepotPlanningViewKey, ProjectResources.LocationOriginSummaryConfigTitle, GetDepotPlanningViewConfiguration());
						BaseTitle = ProjectResources.LocationOriginSummaryConfigTitle;
						var viewConfiguration = ActiveViewConfigurations.FirstOrDefault(c => c.Identifier == ProjectResources.LocationOriginSummaryConfigTitle) ??
												ActiveViewConfigurations.FirstOrDefault(c => c.CannedOverrideKey == DepotPlanningViewKey);
						ActiveViewConfiguration = viewConfiguration;
						// DepotPlanning is the only type that turns refreshing off.
						AllowRefresh = false;
					}
					else
					{
                        AddCannedViewConfiguration(DefaultViewConfigurationKey, null, null);
                        ActiveViewConfiguration = GetDefaultCannedViewConfiguration();
                    }
				}
			}
		}

		public Territory Territory { get; set; }

		public Func<bool> TryCloseView { get; set; }

		#endregion Properties

		#region Methods

		public override void Initialize()
		{
			base.Initialize();

			// The tree is refreshed only when no PlanningManifestView is in either region.
			if(!RegionTool.ViewTypeExistsInRegion(typeof(PlanningManifestView), "WorkspaceRegion") &&
				!RegionTool.ViewTypeExistsInRegion(typeof(PlanningManifestView), "PeripheralRegion"))
			{
				DataStore.CheckToRefreshTree(false);
			}
		}

		#region IRecurringOrderListViewModel Interface Methods and Properties

		/// <summary>
		/// Overriding the method to be able to raise events on active view configurations changing
		/// </summary>
		public override EntityViewConfiguration<RecurringOrder> ActiveViewConfiguration
		{
			get
			{
				return base.ActiveViewConfiguration;
			}

			set
			{
				// Raised before the base value changes, with the incoming configuration (possibly
				// null) as sender. Handlers still read the old value from the base. It is raised
				// even when the value does not change.
				if (ActiveViewConfigurationChanging != null)
				{
					ActiveViewConfigurationChanging(value, new EventArgs());
				}

				base.ActiveViewConfiguration = value;
			}
		}

		/// <summary>
		/// Gets the View Configurations, excluding Routed Recurring Order View if Planning is restricted to the unrouted collection
		/// </summary>
		public override IEnumerable<EntityViewConfiguration<RecurringOrder>> ActiveViewConfigurations
		{
			get
			{
				var activeVCs = base.ActiveViewConfigurations;

				// This getter can change persisted settings. In the Routed type it adds default
				// routed grid settings for any configuration that overrides the routed canned key
				// and has no entry yet.
				var gridSettingsByViewConfiguration = _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration;

				// fix view configuration if off(RouteId is no longer part of the view configuration)
				if (gridSettingsByViewConfiguration != null)
				{
					if (ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.Routed)
					{
						foreach (EntityViewConfiguration<RecurringOrder> avc in activeVCs)
						{
							if (!gridSettingsByViewConfiguration.ContainsKey(avc.Key) && avc.CannedOverrideKey == RoutedRecurringOrdersViewKey)
							{
								gridSettingsByViewConfiguration.Add(avc.Key, new RecurringOrderGridSettings
								{
									WeeksFormat = RecurringOrderGridSettings.WeeksColumnFormat.Routed,
									DaysFormat = RecurringOrderGridSettings.DaysColumnFormat.RouteId,
									WeekStartDay = RecurringOrderGridSettings.WeeksColumnStartDay.Monday,
									AppendRoutedDayColumns = true
								});
							}
						}
					}

					if (ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.Routed)
					{
						// Routed shows only configurations judged routed, and every other type
						// shows the rest. The result is a lazy Where, so the test runs again on
						// each enumeration.
						return activeVCs.Where(avc => IsRoutedRecurringOrderViewConfiguration(gridSettingsByViewConfiguration, avc));
					}

					return
						activeVCs.Where(
							avc => !IsRoutedRecurringOrderViewConfiguration(gridSettingsByViewConfiguration, avc));
				}

				// no flag set, just return all active's
				return activeVCs;
			}
		}

		/// <summary>
		/// True only in the All view type with the routed canned configuration active.
		/// </summary>
		public bool RoutedViewConfigurationIsActive => ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.All && ActiveViewConfiguration != null && ActiveViewConfiguration.Key == RoutedRecurringOrdersViewKey;

		public ICommand FitOnMapCommand { get; set; }

		#endregion IRecurringOrderListViewModel Interface Methods and Properties

		#region Overrides

		protected override void OnDispose()
		{
            base.OnDispose();

			// Setting null goes through the setter, which unsubscribes from the store's events.
			DataStore = null;
			_eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(HandlePlanningSessionContextChangedEvent);

			// Cancellation is tied to the LocationsOriginSummary type.
			if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.LocationsOriginSummary)
			{
				_recurringOrderBatchUpdateService.CancelUpdate();
			}
		}

		/// <summary>
		/// Method to retrieve and filter the data for the list.
		/// </summary>
		/// <returns>EntityListViewModel{RecurringOrder}.<see cref="EntityListViewModel{RecurringOrder}.DataLoadResult"/> reference.</returns>
		protected override EntityListViewModel<RecurringOrder>.DataLoadResult GetData()
		{
			EntityListViewModel<RecurringOrder>.DataLoadResult result = new EntityListViewModel<RecurringOrder>.DataLoadResult();
			result.entities = new List<RecurringOrder>();

			// With no expressions the unfiltered list is returned. Otherwise all expressions must
			// hold, combined with AND.
			SimpleExpressionBase[] expressionArray = GetQueryExpressions();
			if (expressionArray != null && expressionArray.Any())
            {
				result.entities.AddRange(
                    GetRecurringOrders().AsQueryable().Where(
						                    new AndExpression
						                    {
							                    Expressions = expressionArray
						                    }));
            }
			else
			{
				result.entities.AddRange(GetRecurringOrders());
			}

			return result;
		}

		protected override List<RecurringOrder> GetCache()
		{
			return GetRecurringOrders();
		}

		protected override void SetPagingMode()
		{
			PageMode = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.PagingMode.Recurring;
		}

		/// <summary>
		/// Runs only after the user confirms. The configuration is rebuilt from defaults for the
		/// current view type and then saved. The All type rebuilds the base canned configuration
		/// with the same key and name.
		/// </summary>
		protected override void RestoreViewExecute(object obj)
		{
			var viewConfiguration = obj as EntityViewConfiguration<RecurringOrder>;

			if (viewConfiguration != null)
			{
				if (UserMessageService.AskQuestion(Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.RestoreDefaultEntityViewConfigurationMessage + "\r\n\r\n" + viewConfiguration, Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.RestoreEntityViewConfigurationCaption, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					// Replaced in every branch below.
					EntityViewConfiguration<RecurringOrder> vc = new EntityViewConfiguration<RecurringOrder>();
					if (ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.Unrouted)
					{
						vc = GetUnroutedRecurringOrderViewConfiguration(true);
					}
					else if (ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.Unassigneds)
					{
						vc = GetUnassignedRecurringOrderViewConfiguration(true);
					}
					else if (ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.Routed)
					{
						vc = GetRoutedRecurringOrderViewConfiguration(true);
					}
					else if (ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.LocationsOriginSummary)
					{
						vc = GetLocationsOriginSummaryViewConfiguration(true);
					}
					else if(ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.DepotPlanning)
					{
						vc = GetDepotPlanningViewConfiguration(true);
					}
					else
					{
						vc = BuildCannedViewConfiguration(viewConfiguration.Key, viewConfiguration.Name);
					}

					SaveViewConfiguration(vc);
				}
			}
		}

		protected override void PrepareViewConfigurationViewModelForEditing(IEntityViewConfigurationViewModel<RecurringOrder> entityViewConfigurationViewModel)
		{
			var recurringOrderVCViewModel = entityViewConfigurationViewModel as RecurringOrderViewConfigurationViewModel;
			// Only the Routed view type marks the editing view model as routed. Other types leave
			// it unchanged.
			if (ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.Routed)
			{
				if (recurringOrderVCViewModel != null)
				{
					recurringOrderVCViewModel.IsRoutedViewConfiguration = true;
				}
			}
		}

		protected override EntityViewConfiguration<RecurringOrder> BuildCannedViewConfiguration(Guid key, string name = null)
		{
			var viewConfiguration = base.BuildCannedViewConfiguration(key, name);

			// Only Unassigneds changes the base canned configuration. Every other type gets it as
			// built by the base.
			if (ViewType == RecurringOrdersViewModel.RecurringOrdersViewType.Unassigneds)
			{
				// override viewConfigurations list columns, we're assuming all cannedview configurations start as empty
				var descriptorList = viewConfiguration.EntityPropertyDescriptorList as RecurringOrderPropertyDescriptorList;
				if (descriptorList != null)
				{
					descriptorList.RemoveColumnsForUnassignedViewType();
				}

				viewConfiguration.ContainerMappingName = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.PlanningManifestView.UnassignedResolutionString;
				viewConfiguration.Initialize();
			}
			return viewConfiguration;
		}

		#endregion Overrides

		#endregion Methods

		#region Private

		/// <summary>
		/// Stays false until a batch location summary call succeeds. A failed call is retried on
		/// the next load. No shown code resets it, so after one success the summary is not fetched
		/// again by this instance. LocationsOriginSummary and DepotPlanning share this flag.
		/// </summary>
		private bool IsOriginSummaryLoadedSuccessfully { get; set; }

		private List<RecurringOrder> GetRecurringOrders()
		{
			var operationResult = new List<RecurringOrder>();

			// show all recurring orders if view model is used in ALL view type 
			if(_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.Unassigneds)
			{
				// An order inside several viewports is added once per viewport, and Distinct then
				// removes repeats. For example, order A inside two overlapping viewports is added
				// twice and kept once. A null or empty viewport list means every unassigned order.
				if (ViewportsToFilter != null && ViewportsToFilter.Any())
				{
					foreach (var viewport in ViewportsToFilter)
					{
						operationResult.AddRange(DataStore.GetUnassignedRecurringOrders().Where(ro => viewport.Contains(ro.Coordinate.ToSpatial())));
					}

					operationResult = operationResult.Distinct().ToList();
				}
				else
				{
					operationResult = DataStore.GetUnassignedRecurringOrders().ToList();
				}
			}
			else if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.Unrouted)
			{
				if(Territory == null)
				{
					operationResult = DataStore.GetUnroutedRecurringOrders().ToList();
				}
				else
				{
					operationResult = Territory.UnroutedRecurringOrders;
				}
			}
			else if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.Routed)
			{
				if(Territory == null)
				{
					operationResult = DataStore.GetRoutedRecurringOrders().ToList();
				}
				else
				{
					operationResult = Territory.RoutedRecurringOrders;
				}
			}
			else if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.LocationsOriginSummary)
			{
				operationResult = DataStore.GetRecurringOrders().ToList();

				// to be able to retry if failed
				if(!IsOriginSummaryLoadedSuccessfully)
				{
					// Records whether progress was started so only progress this call began is
					// ended.
					bool progressStarted = false;
					if (ParentViewModel != null)
					{
						_statusService.ChangeStatusForView(ParentViewModel,
							ProjectResources.GettingRecurringOrdersOriginSummaryCaption);
						_statusService.StartProgressForView(ParentViewModel, false, 0, 1);
						progressStarted = true;
					}

					IsOriginSummaryLoadedSuccessfully = _recurringOrderBatchUpdateService.GetRecurringOrdersLocationSummary(operationResult, ParentViewModel);
					
                    // Ending progress is marshalled to the UI thread, and it is skipped if the
                    // parent view is no longer available.
                    ThreadHelper.RunOnUI(() =>
					{
						if (ParentViewModel != null && progressStarted && _statusService.IsViewAvailable(ParentViewModel))
						{
							_statusService.EndProgressForView(ParentViewModel);
							_statusService.ChangeStatusForView(ParentViewModel, string.Empty);
						}
					});
				}
			}
			else if (_viewType == RecurringOrdersViewModel.RecurringOrdersViewType.DepotPlanning)
			{
				operationResult = DataStore.GetRecurringOrders().ToList();

				// to be able to retry if failed
				if (!IsOriginSummaryLoadedSuccessfully)
				{
					// Same summary fetch as LocationsOriginSummary but without status or progress
					// updates.
					IsOriginSummaryLoadedSuccessfully = _recurringOrderBatchUpdateService.GetRecurringOrdersLocationSummary(operationResult, ParentViewModel);
				}
			}
			else
			{
				if(Territory == null)
				{
					operationResult = DataStore.GetRecurringOrders().ToList();
				}
				else
				{
					operationResult = Territory.RecurringOrders;
				}
			}

			return operationResult;
		}

		/// <summary>
		/// Returns the default Unrouted Recurring Order View Descriptor from Persisted View Configurations or a default one.
		/// </summary>
		/// <param name="restoreDefaults">if true, will ignore persisted data and restore the view config to default.</param>
		/// <returns>EntityViewConfiguration{RecurringOrder}.</returns>
		private EntityViewConfiguration<RecurringOrder> GetUnroutedRecurringOrderViewConfiguration(bool restoreDefaults = false)
		{
			EntityViewConfiguration<RecurringOrder> result = new EntityViewConfiguration<RecurringOrder>();

			// Get persisted config settings for the main grid, if any
			var persistedViewConfiguration =
				PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == UnroutedRecurringOrdersViewKey);

			// Unlike the other builders, column formatting is applied to a persisted configuration
			// too. The cast throws if the descriptor list is of another type.
			if (persistedViewConfiguration == null || restoreDefaults)
			{
				// We have no persisted view configuration for unrouted route.  Build one from scratch and pass back.
				result = ViewConfigurationTool.BuildCannedViewConfiguration<RecurringOrder>(UnroutedRecurringOrdersViewKey, ProjectResources.UnroutedRecurringOrderConfigTitle);
			}
			else
			{
				result = persistedViewConfiguration;
			}

			// Check to see if we're overriding any column properties defined in the descriptor list, or substituting descriptor lists altogether.
			var descriptor = (RecurringOrderPropertyDescriptorList)result.EntityPropertyDescriptorList;
			descriptor.FormatUnroutedColumns();
			result.EntityPropertyDescriptorList = descriptor;
			result.SyncWithPropertyDescriptorList();

			return result;
		}

		/// <summary>
		/// Returns the default Routed Recurring Order View Descriptor from Persisted View Settings or a default one.
		/// </summary>
		/// <param name="restoreDefaults">if true, will ignore persisted data and restore the view config to default.</param>
		/// <returns>EntityViewConfiguration{RecurringOrder}.</returns>
		private EntityViewConfiguration<RecurringOrder> GetRoutedRecurringOrderViewConfiguration(bool restoreDefaults = false)
		{
			EntityViewConfiguration<RecurringOrder> result = new EntityViewConfiguration<RecurringOrder>();

			// Get persisted config settings for the main grid, if any
			var persistedViewConfiguration =
				PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == RoutedRecurringOrdersViewKey);

			// The formatted list is used only when a new canned configuration is built. A
			// persisted configuration is returned as it stands.
			RecurringOrderPropertyDescriptorList descriptorList = Container.Resolve<EntityPropertyDescriptorList<RecurringOrder>>() as RecurringOrderPropertyDescriptorList;
			descriptorList.FormatRoutedColumns();

			var gridSettingsByViewConfiguration = _planningPersistableSettings.RecurringOrderGridSettingsByViewConfiguration;

			// Do we have a settings object specific to this view configuration?
			if (!gridSettingsByViewConfiguration.ContainsKey(RoutedRecurringOrdersViewKey))
			{
				// No - create a default one and save it
				RecurringOrderGridSettings gridSettings = new RecurringOrderGridSettings
				{
					WeeksFormat = RecurringOrderGridSettings.WeeksColumnFormat.Routed,
					DaysFormat = RecurringOrderGridSettings.DaysColumnFormat.RouteId,
					WeekStartDay = RecurringOrderGridSettings.WeeksColumnStartDay.Monday,
					AppendRoutedDayColumns = true
				};
				// Ensures routed grid settings exist for the routed key. With restoreDefaults an
				// existing entry is overwritten with the same defaults.
				gridSettingsByViewConfiguration.Add(RoutedRecurringOrdersViewKey, gridSettings);
			}
			// It's there - should we be restoring defaults?
			else if (restoreDefaults)
			{
				var gridSettings = new RecurringOrderGridSettings
				{
					WeeksFormat = RecurringOrderGridSettings.WeeksColumnFormat.Routed,
					DaysFormat = RecurringOrderGridSettings.DaysColumnFormat.RouteId,
					WeekStartDay = RecurringOrderGridSettings.WeeksColumnStartDay.Monday,
					AppendRoutedDayColumns = true
				};

				gridSettingsByViewConfiguration[RoutedRecurringOrdersViewKey] = gridSettings;
			}

			if (persistedViewConfiguration != null && !restoreDefaults)
			{
				result = persistedViewConfiguration;
			}
			else
			{
				result = ViewConfigurationTool.BuildCannedViewConfiguration<RecurringOrder>(RoutedRecurringOrdersViewKey, ProjectResources.RoutedRecurringOrderConfigTitle, descriptorList);
			}
			return result;
		}

		/// <summary>
		/// Returns the default Unassigned Recurring Order View Descriptor from Persisted View Configurations or a default one.
		/// </summary>
		/// <param name="restoreDefaults">if true, will ignore persisted data and restore the view config to default.</param>
		/// <returns>EntityViewConfiguration{RecurringOrder}.</returns>
		private EntityViewConfiguration<RecurringOrder> GetUnassignedRecurringOrderViewConfiguration(bool restoreDefaults = false)
		{
			// Get persisted config settings for the main grid, if any
			var persistedViewConfiguration =
				PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == UnassignedRecurringOrdersViewKey);

			if (persistedViewConfiguration != null && !restoreDefaults)
			{
				return persistedViewConfiguration;
			}
			else
			{
				return BuildCannedViewConfiguration(UnassignedRecurringOrdersViewKey, ProjectResources.UnassignedRecurringOrderConfigTitle);
			}
		}

		/// <summary>
		/// Returns the Locations Origins Summary configuration.
		/// </summary>
		/// <param name="restoreDefaults">If true, returns a standard configuration</param>
		/// <returns>View Configuration</returns>
		private EntityViewConfiguration<RecurringOrder> GetLocationsOriginSummaryViewConfiguration(bool restoreDefaults = false)
		{
			// This configuration only supplies a descriptor list through ContainerMappingName. It
			// is not returned itself.
			EntityViewConfiguration<RecurringOrder> viewConfiguration = new EntityViewConfiguration<RecurringOrder>();
			viewConfiguration.ContainerMappingName = "RecurringOrderOriginSummaryPropertyDescriptorList";

			// Get persisted config settings for the main grid, if any
			var persistedViewConfiguration = PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == LocationsOriginSummaryViewKey);

			RecurringOrderOriginSummaryPropertyDescriptorList descriptorList = (RecurringOrderOriginSummaryPropertyDescriptorList)viewConfiguration.EntityPropertyDescriptorList;
			descriptorList.FormatLocationsOriginSummaryColumns();

			if (persistedViewConfiguration != null && !restoreDefaults)
			{
				return persistedViewConfiguration;
			}
			else
			{
				return ViewConfigurationTool.BuildCannedViewConfiguration<RecurringOrder>(LocationsOriginSummaryViewKey, ProjectResources.RecurringOrdersOriginSummaryConfigTitle, descriptorList, viewConfiguration.ContainerMappingName);
			}
		}

		/// <summary>
		/// Returns the View Configuration for Depot Planning Tool
		/// </summary>
		/// <param name="restoreDefaults">If True, returns a new/default instance of the View Configuration.</param>
		/// <returns>View Configuration</returns>
		private EntityViewConfiguration<RecurringOrder> GetDepotPlanningViewConfiguration(bool restoreDefaults = false)
		{
			// As for the origin summary, this configuration only supplies the descriptor list for
			// a new canned build.
			EntityViewConfiguration<RecurringOrder> viewConfiguration = new EntityViewConfiguration<RecurringOrder>();
			viewConfiguration.ContainerMappingName = "RecurringOrderDepotPlanningPropertyDescriptorList";

			// Get persisted config settings for the main grid, if any
			var persistedViewConfiguration = PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == DepotPlanningViewKey);

			RecurringOrderDepotPlanningPropertyDescriptorList descriptorList = (RecurringOrderDepotPlanningPropertyDescriptorList)viewConfiguration.EntityPropertyDescriptorList;
			descriptorList.FormatColumns();

			if (persistedViewConfiguration != null && !restoreDefaults)
			{
				return persistedViewConfiguration;
			}
			else
			{
				return ViewConfigurationTool.BuildCannedViewConfiguration<RecurringOrder>(DepotPlanningViewKey, ProjectResources.LocationOriginSummaryConfigTitle, descriptorList, viewConfiguration.ContainerMappingName);
			}
		}

		private void HandlePlanningSessionContextChangedEvent(object o)
		{
			// As in Initialize, the tree is refreshed only when no PlanningManifestView is in
			// either region.
			if (!RegionTool.ViewTypeExistsInRegion(typeof(PlanningManifestView), "WorkspaceRegion") &&
				!RegionTool.ViewTypeExistsInRegion(typeof(PlanningManifestView), "PeripheralRegion"))
			{
				// Need to refresh the tree; remodel will have retrieved everything
				DataStore.CheckToRefreshTree(false);
			}
		}

		/// <summary>
		/// Handles the data tree updated event. This method will update the Territory if this class is consuming it.
		/// </summary>
		private void HandleDataTreeUpdatedEvent(object o)
		{
			// The Territory is looked up again by EntityKey in the new tree. If it is gone and
			// TryCloseView returns true, the refresh is skipped. Otherwise Territory is now null
			// and the refresh falls back to the data store's full lists.
			if(Territory != null)
			{
				// Update the Territory object from the most recent DataTree
				Territory = DataStore.GetAllTerritories().FirstOrDefault(x => x.EntityKey == Territory.EntityKey);

				// If the Territory has been removed (split/merge) close the workspace! It is no longer valid.
				if(Territory == null && TryCloseView != null)
				{
					if(TryCloseView())
					{
						return;
					}
				}
			}
			Refresh(true, false);
		}

		/// <summary>
		/// Checks if the provided recurringOrderViewConfiguration relates to the Routed Recurring order Functionality.  Used to Show/Hide the configuration in the Unrouted View.
		/// </summary>
		/// <param name="recurringOrderGridSettingsByViewConfiguration">Stores the settings for a given viewconfiguration key.  By default it should contain RoutedRecurringOrdersViewKey when the user has looked at it before.  The AppendRoutedDayColumns parameter is used to indicate that the view is for a routed settings.</param>
		/// <param name="recurringOrderViewConfiguration">ViewConfiguration of the RecurringOrderView.  Used to determine the key for the grid settings or if a defined RoutedRecurringOrderViewKey is set.</param>
		/// <returns>True = is Routed Configuration (should be hidden) | False = Is Unrouted and should be shown</returns>
		private bool IsRoutedRecurringOrderViewConfiguration(Dictionary<Guid, RecurringOrderGridSettings> recurringOrderGridSettingsByViewConfiguration, EntityViewConfiguration<RecurringOrder> recurringOrderViewConfiguration)
		{
			// A grid settings entry takes precedence over the canned key. For example, a
			// configuration overriding RoutedRecurringOrdersViewKey whose entry has
			// AppendRoutedDayColumns false counts as unrouted.
			if (recurringOrderGridSettingsByViewConfiguration.ContainsKey(recurringOrderViewConfiguration.Key))
			{
				return recurringOrderGridSettingsByViewConfiguration[recurringOrderViewConfiguration.Key].AppendRoutedDayColumns;
			}

			return recurringOrderViewConfiguration.CannedOverrideKey == RoutedRecurringOrdersViewKey;
		}

		private bool FitOnMapCanExecute(bool fitInNewMap)
		{
			// The parameter is ignored. The command is enabled whenever something is selected.
			return SelectedItems.Count > 0;
		}

		private void FitOnMapExecute(bool fitInNewMap)
		{
			// The preview event is always published first, then exactly one of the new-map or
			// current-map requests.
			DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Publish(SelectedItems);
			if (fitInNewMap)
			{
				DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Publish(SelectedItems);
			}
			else
			{
				DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Publish(SelectedItems);
			}
		}

		#endregion Private
	}
}
