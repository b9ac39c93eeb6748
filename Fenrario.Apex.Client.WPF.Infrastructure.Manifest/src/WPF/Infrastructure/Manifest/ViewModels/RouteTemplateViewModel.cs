/*
 * Edits one route template entity through bindable properties for a WPF form. Populate copies the
 * entity into the properties and into two child list view models, one for workers and one for
 * equipment. It also keeps snapshots of the worker and equipment links it loaded. PrepareItem
 * writes the properties back and compares those snapshots with the current assignments to build
 * link lists tagged Add, Delete or None. Validate runs its checks in a fixed order and returns the
 * first failing result. Several entity properties are paired with a lookup text, so an entered
 * text that never resolved to an entity can be reported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using CoreProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Distance = Fenrario.Base.Measurement.Distance;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
	/// <summary>
	/// Most setters below follow one pattern: store the value and raise a change notification only
	/// when it differs, so assigning the same value again is a no-op.
	/// </summary>
	public class RouteTemplateViewModel : EntityViewModel<RouteTemplate>
	{
		private Depot _destination;
		private Depot _origin;
		private IEntityCache<Worker> _workerCache;
		private IEntityChildrenViewModel<Worker> _workerChildrenViewModel;
		/// <summary>
		/// Worker links as loaded by PopulateWorkersChildrenViewModel; GetAssignedWorkers reads
		/// them to mark removed workers for deletion and never changes them.
		/// </summary>
		private List<RouteTemplateWorker> _previouslyAssignedWorkers;
		private IEntityCache<Equipment> _equipmentCache;
		private IEntityCache<EquipmentType> _equipmentTypeCache;
		private IEntityChildrenViewModel<Equipment> _equipmentChildrenViewModel;
		/// <summary>
		/// Equipment and equipment-type links as loaded; unlike the worker snapshot,
		/// GetAssignedEquipment edits this list in place and returns its contents.
		/// </summary>
		private List<RouteTemplateEquipmentBase> _previouslyAssignedEquipment;
		/// <summary>
		/// The lookup texts hold what was typed or shown for a depot, user or equipment type; the
		/// matching entity setters refresh them straight through the field, without a change
		/// notification for the text property.
		/// </summary>
		private string _destinationLookupText = string.Empty;
		private string _originLookupText = string.Empty;
		private string _identifier = string.Empty;
		private bool _useEquipment;
		private bool _useEquipmentType;
		private string _routerLookupText = string.Empty;
		private string _dispatcherLookupText = string.Empty;
		private string _equipmentTypeLookupText = string.Empty;
		private bool _allowAdditionalOrdersAfterSequence;
		private bool _allowAdditionalOrdersBeforeSequence;
		private bool _allowAdditionalOrdersInBetweenSequence;
		private bool _allowAdditionalOrdersWithNoRouteId;
		private bool _alwaysCreate;
		private bool _startsOnPreviousDay;
		private Color _color;
		private DayOfWeekFlags _deliveryDays;
		private string _description;
		private Distance _distanceToDestination;
		private EquipmentType _equipmentType;
		private bool _helper;
		private bool _isStopSequenceLocked;
		private TimeSpan? _maximumRuntime;
		private TimeSpan? _maximumTravelTime;
		private int _numberOfMidRouteDepotStops;
		private int _numberOfServiceableStops;
		private LoadAction _originLoadAction;
		private TimeSpan? _postRouteTime;
		private TimeSpan? _preRouteTime;
		private TimeSpan? _preferredRuntime;
		private DateTime? _startTime;
		private bool _teamSplit;
		private Distance _totalDistance;
		private RouteTemplateWorker[] _workers;
		private long _regionEntityKey;
		private User _router;
		private User _dispatcher;
		private bool _lastStopIsDestination;
		/// <summary>
		/// Holds the destination cleared when LastStopIsDestination is turned on, so turning it off
		/// again can put it back.
		/// </summary>
		private Depot _previousDestination;
		private IUnityContainer _container;
		private int? _weeklyRoutingDay;
		private short _loadPriority;

		/// <summary>
		/// Stores the caches and registers the day, worker and equipment child view models with
		/// AddChild before building the load action choices.
		/// </summary>
		public RouteTemplateViewModel(IUnityContainer container, ITitleViewModel titleInfo, IDaysOfTheWeekViewModel daysOfTheWeekViewModel, IEntityCache<Worker> workerCache, IEntityChildrenViewModel<Worker> workerChildrenViewModel, IEntityCache<Equipment> equipmentCache, IEntityCache<EquipmentType> equipmentTypeCache, IEntityChildrenViewModel<Equipment> equipmentChildrenViewModel)
		{
			titleInfo.Title = ProjectResources.RouteTemplatesTitle;

			DeliveryDaysViewModel = daysOfTheWeekViewModel;
			AddChild(DeliveryDaysViewModel);
			_container = container;
			_workerCache = workerCache;
			_workerChildrenViewModel = workerChildrenViewModel;
			_workerChildrenViewModel.MaxAssignments = 2; //Max workers for a route is 2.
			AddChild(_workerChildrenViewModel);
			_equipmentCache = equipmentCache;
			_equipmentChildrenViewModel = equipmentChildrenViewModel;
			AddChild(_equipmentChildrenViewModel);
			_equipmentTypeCache = equipmentTypeCache;

			// Pairs every LoadAction value with its localized text for the origin load action
			// choice, in enum declaration order.
			LoadActions = new ObservableCollection<KeyValuePair<LoadAction, string>>();
			foreach (LoadAction loadAction in Enum.GetValues(typeof(LoadAction)))
			{
				// Both is left out, so it can't be picked here, though OriginLoadAction itself can
				// still hold it if the entity has it.
				if (loadAction == LoadAction.Both)
					continue;

				LoadActions.Add(new KeyValuePair<LoadAction, string>(loadAction, loadAction.ToLocalizedString()));
			}
		}

		public bool AllowAdditionalOrdersAfterSequence
		{
			get
			{
				return _allowAdditionalOrdersAfterSequence;
			}
			set
			{
				if (_allowAdditionalOrdersAfterSequence != value)
				{
					_allowAdditionalOrdersAfterSequence = value;
					OnPropertyChanged("AllowAdditionalOrdersAfterSequence");
				}
			}
		}

		public bool AllowAdditionalOrdersBeforeSequence
		{
			get
			{
				return _allowAdditionalOrdersBeforeSequence;
			}
			set
			{
				if (_allowAdditionalOrdersBeforeSequence != value)
				{
					_allowAdditionalOrdersBeforeSequence = value;
					OnPropertyChanged("AllowAdditionalOrdersBeforeSequence");
				}
			}
		}

		public bool AllowAdditionalOrdersInBetweenSequence
		{
			get
			{
				return _allowAdditionalOrdersInBetweenSequence;
			}
			set
			{
				if (_allowAdditionalOrdersInBetweenSequence != value)
				{
					_allowAdditionalOrdersInBetweenSequence = value;
					OnPropertyChanged("AllowAdditionalOrdersInBetweenSequence");
				}
			}
		}

		public bool AllowAdditionalOrdersWithNoRouteId
		{
			get
			{
				return _allowAdditionalOrdersWithNoRouteId;
			}
			set
			{
				if (_allowAdditionalOrdersWithNoRouteId != value)
				{
					_allowAdditionalOrdersWithNoRouteId = value;
					OnPropertyChanged("AllowAdditionalOrdersWithNoRouteId");
				}
			}
		}

		public bool AlwaysCreate
		{
			get
			{
				return _alwaysCreate;
			}
			set
			{
				if (_alwaysCreate != value)
				{
					_alwaysCreate = value;
					OnPropertyChanged("AlwaysCreate");
				}
			}
		}

		public bool StartsOnPreviousDay
		{
			get
			{
				return _startsOnPreviousDay;
			}
			set
			{
				if (_startsOnPreviousDay != value)
				{
					_startsOnPreviousDay = value;
					OnPropertyChanged("StartsOnPreviousDay");
				}
			}
		}

		/// <summary>
		/// Read-only and computed on every read from the current user's purchased features, with no
		/// change notification; the longer caption is used when the no-route-id feature is present.
		/// </summary>
		public string AllowAdditionalOrdersCaption
		{
			get
			{
				if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.RouteTemplatesAllowsAdditionalOrdersWithNoRoute))
					return RouteTemplateGeneralEditView.AllowAdditionalOrdersWithNoRouteIDCaption;
				else
					return RouteTemplateGeneralEditView.AllowAdditionalOrdersCaption;
			}
		}

		public Color Color
		{
			get
			{
				return _color;
			}
			set
			{
				if (_color != value)
				{
					_color = value;
					OnPropertyChanged("Color");
				}
			}
		}

		public DayOfWeekFlags DeliveryDays
		{
			get
			{
				return _deliveryDays;
			}
			set
			{
				if (_deliveryDays != value)
				{
					_deliveryDays = value;
					OnPropertyChanged("DeliveryDays");
				}
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (_description != value)
				{
					_description = value;
					OnPropertyChanged("Description");
				}
			}
		}

		public Distance DistanceToDestination
		{
			get
			{
				return _distanceToDestination;
			}
			set
			{
				if (_distanceToDestination != value)
				{
					_distanceToDestination = value;
					OnPropertyChanged("DistanceToDestination");
				}
			}
		}

		public bool Helper
		{
			get
			{
				return _helper;
			}
			set
			{
				if (_helper != value)
				{
					_helper = value;
					OnPropertyChanged("Helper");
				}
			}
		}

		public string Identifier
		{
			get
			{
				return _identifier;
			}
			set
			{
				if (_identifier != value)
				{
					_identifier = value;
					OnPropertyChanged("Identifier");
				}
			}
		}

		public bool IsStopSequenceLocked
		{
			get
			{
				return _isStopSequenceLocked;
			}
			set
			{
				// Without the lock feature, any incoming value becomes true, including the value
				// copied in by Populate; for example, assigning false stores true and raises a
				// notification only if the field was false.
				if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.RouteTemplatesIsRouteSecquenceLockEnabled))
					value = true;
				if (_isStopSequenceLocked != value)
				{
					_isStopSequenceLocked = value;
					OnPropertyChanged("IsStopSequenceLocked");
				}
			}
		}

		public TimeSpan? MaximumRuntime
		{
			get
			{
				return _maximumRuntime;
			}
			set
			{
				if (_maximumRuntime != value)
				{
					_maximumRuntime = value;
					OnPropertyChanged("MaximumRuntime");
				}
			}
		}

		public TimeSpan? MaximumTravelTime
		{
			get
			{
				return _maximumTravelTime;
			}
			set
			{
				if (_maximumTravelTime != value)
				{
					_maximumTravelTime = value;
					OnPropertyChanged("MaximumTravelTime");
				}
      }
    }

		public int NumberOfMidRouteDepotStops
		{
			get
			{
				return _numberOfMidRouteDepotStops;
			}
			set
			{
				if (_numberOfMidRouteDepotStops != value)
				{
					_numberOfMidRouteDepotStops = value;
					OnPropertyChanged("NumberOfMidRouteDepotStops");
				}
			}
		}

		public int NumberOfServiceableStops
		{
			get
			{
				return _numberOfServiceableStops;
			}
			set
			{
				if (_numberOfServiceableStops != value)
				{
					_numberOfServiceableStops = value;
					OnPropertyChanged("NumberOfServiceableStops");
				}
			}
		}

		public LoadAction OriginLoadAction
		{
			get
			{
				return _originLoadAction;
			}
			set
			{
				if (_originLoadAction != value)
				{
					_originLoadAction = value;
					OnPropertyChanged("OriginLoadAction");
				}
			}
		}

		public TimeSpan? PostRouteTime
		{
			get
			{
				return _postRouteTime;
			}
			set
			{
				if (_postRouteTime != value)
				{
					_postRouteTime = value;
					OnPropertyChanged("PostRouteTime");
				}
			}
		}

		public TimeSpan? PreRouteTime
		{
			get
			{
				return _preRouteTime;
			}
			set
			{
				if (_preRouteTime != value)
				{
					_preRouteTime = value;
					OnPropertyChanged("PreRouteTime");
				}
			}
		}

		public TimeSpan? PreferredRuntime
		{
			get
			{
				return _preferredRuntime;
			}
			set
			{
				if (_preferredRuntime != value)
				{
					_preferredRuntime = value;
					OnPropertyChanged("PreferredRuntime");
				}
			}
		}

		public DateTime? StartTime
		{
			get
			{
				return _startTime;
			}
			set
			{
				if (_startTime != value)
				{
					_startTime = value;
					OnPropertyChanged("StartTime");
				}
			}
		}

		public bool TeamSplit
		{
			get
			{
				return _teamSplit;
			}
			set
			{
				if (_teamSplit != value)
				{
					_teamSplit = value;
					OnPropertyChanged("TeamSplit");
				}
			}
		}

		public Distance TotalDistance
		{
			get
			{
				return _totalDistance;
			}
			set
			{
				if (_totalDistance != value)
				{
					_totalDistance = value;
					OnPropertyChanged("TotalDistance");
				}
			}
		}

		/// <summary>
		/// Populate and PrepareItem both copy this array, but PrepareItem then replaces
		/// item.Workers with the change list from GetAssignedWorkers.
		/// </summary>
		public RouteTemplateWorker[] Workers
		{
			get
			{
				return _workers;
			}
			set
			{
				if (_workers != value)
				{
					_workers = value;
					OnPropertyChanged("Workers");
				}
			}
		}

		public long RegionEntityKey
		{
			get
			{
				return _regionEntityKey;
			}
			set
			{
				if (_regionEntityKey != value)
				{
					_regionEntityKey = value;
					OnPropertyChanged("RegionEntityKey");
				}
			}
		}

		/// <summary>
		/// Plain auto-property with no change notification; Populate sets it to one empty stop for
		/// a new template.
		/// </summary>
		public StopTemplate[] StopTemplates { get; set; }

		public EquipmentType EquipmentType
		{
			get { return _equipmentType; }
			set
			{
				if (_equipmentType != value)
				{
					_equipmentType = value;
					OnPropertyChanged("EquipmentType");
				}
				// Only a non-null type refreshes the lookup text, so clearing the type leaves the
				// old text in place; PopulateEquipmentChildrenViewModel clears it explicitly.
				if (value != null)
					_equipmentTypeLookupText = value.ToString();
			}
		}

		/// <summary>
		/// UseEquipment and UseEquipmentType are kept as opposites. Setting one sets the other to
		/// the negation, and that inner call stops at its change check. For example, setting
		/// UseEquipment true sets UseEquipmentType false, whose setter calls UseEquipment = true
		/// again and finds no change.
		/// </summary>
		public bool UseEquipment
		{
			get { return _useEquipment; }
			set
			{
				if (_useEquipment != value)
				{
					_useEquipment = value;
					// The partner flag is updated before this property's own notification, so
					// listeners hear about UseEquipmentType first.
					if (UseEquipmentType != !value)
						UseEquipmentType = !value;
					OnPropertyChanged("UseEquipment");
				}
			}
		}

		public bool UseEquipmentType
		{
			get { return _useEquipmentType; }
			set
			{
				if (_useEquipmentType != value)
				{
					_useEquipmentType = value;
					if (value)
					{
						// Switching to type mode returns every assigned equipment to the
						// unassigned list and empties the assigned list, so Validate and
						// GetAssignedEquipment then see no individual equipment.
						EquipmentChildrenViewModel.UnassignedEntities.AddRange(EquipmentChildrenViewModel.AssignedEntities, false);
						EquipmentChildrenViewModel.AssignedEntities.Clear();
					}
					if (UseEquipment != !value)
						UseEquipment = !value;
					OnPropertyChanged("UseEquipmentType");
				}
			}
		}

		public User Dispatcher
		{
			get
			{
				return _dispatcher;
			}
			set
			{
				if (_dispatcher != value)
				{
					_dispatcher = value;
					OnPropertyChanged("Dispatcher");
				}
				// As with the other lookup pairs, a null value keeps the previous text, which
				// Validate then reports as an unmatched dispatcher.
				if (value != null)
					_dispatcherLookupText = value.ToString();
			}
		}

		public User Router
		{
			get
			{
				return _router;
			}
			set
			{
				if (_router != value)
				{
					_router = value;
					OnPropertyChanged("Router");
				}
				if (value != null)
					_routerLookupText = value.ToString();
			}
		}

		public string DispatcherLookupText
		{
			get
			{
				return _dispatcherLookupText;
			}
			set
			{
				if (_dispatcherLookupText != value)
				{
					_dispatcherLookupText = value;
					OnPropertyChanged("DispatcherLookupText");
				}
			}
		}

		public string RouterLookupText
		{
			get
			{
				return _routerLookupText;
			}
			set
			{
				if (_routerLookupText != value)
				{
					_routerLookupText = value;
					OnPropertyChanged("RouterLookupText");
				}
			}
		}

		public bool LastStopIsDestination
		{
			get
			{
				return _lastStopIsDestination;
			}
			set
			{
				// Repeated assignment of the same value returns early, so the stash below is not
				// overwritten by a second true.
				if (_lastStopIsDestination == value)
					return;

				_lastStopIsDestination = value;
				OnPropertyChanged("LastStopIsDestination");

				if (_lastStopIsDestination)
				{
					// Turning the flag on stashes the current destination and clears it. Example:
					// Destination D, flag set true gives a stash of D and no destination; flag set
					// false puts D back.
					_previousDestination = Destination;
					Destination = null;
				}
				else
				{
					// If nothing was stashed, for instance after Populate reset the stash, turning
					// the flag off leaves Destination as it is.
					if (_previousDestination != null)
						Destination = _previousDestination;
				}
      }
    }

		public int? WeeklyRoutingDay
		{
			get
			{
				return _weeklyRoutingDay;
			}
			set
			{
				if (_weeklyRoutingDay != value)
				{
					_weeklyRoutingDay = value;
					OnPropertyChanged("WeeklyRoutingDay");
				}
			}
		}

		public short LoadPriority
		{
			get
			{
				return _loadPriority;
			}
			set
			{
				if (_loadPriority != value)
				{
					_loadPriority = value;
					OnPropertyChanged("LoadPriority");
				}
			}
		}

		public IDaysOfTheWeekViewModel DeliveryDaysViewModel { get; set; }

		public Depot Destination
		{
			get
			{
				return _destination;
			}
			set
			{
				if (_destination != value)
				{
					_destination = value;
					OnPropertyChanged("Destination");
				}
				// Clearing the destination, as LastStopIsDestination does, keeps the old lookup
				// text; Validate skips the destination checks while that flag is on, so the
				// leftover text is not reported then.
				if (value != null)
					_destinationLookupText = value.ToString();
			}
		}

		public Depot Origin
		{
			get
			{
				return _origin;
			}
			set
			{
				if (_origin != value)
				{
					_origin = value;
					OnPropertyChanged("Origin");
				}
				if (value != null)
					_originLookupText = value.ToString();
			}
		}

		public IEntityChildrenViewModel<Worker> WorkersChildrenViewModel
		{
			get
			{
				return _workerChildrenViewModel;
			}
			set
			{
				if (_workerChildrenViewModel != value)
				{
					_workerChildrenViewModel = value;
					OnPropertyChanged("WorkerChildrenViewModel");
				}
			}
		}

		public IEntityChildrenViewModel<Equipment> EquipmentChildrenViewModel
		{
			get { return _equipmentChildrenViewModel; }
			set
			{
				if (_equipmentChildrenViewModel != value)
				{
					_equipmentChildrenViewModel = value;
					OnPropertyChanged("EquipmentChildrenViewModel");
				}
			}
		}

		/// <summary>
		/// Carried unchanged from Populate to PrepareItem, with no change notification.
		/// </summary>
		public long RouteTemplateSetCreationKey { get; set; }

		public ObservableCollection<KeyValuePair<LoadAction, string>> LoadActions { get; private set; }

		public string OriginLookupText
		{
			get { return _originLookupText; }
			set
			{
				if (_originLookupText != value)
				{
					_originLookupText = value;
					OnPropertyChanged("OriginLookupText");
				}
			}
		}

		public string DestinationLookupText
		{
			get { return _destinationLookupText; }
			set
			{
				if (_destinationLookupText != value)
				{
					_destinationLookupText = value;
					OnPropertyChanged("DestinationLookupText");
				}
			}
		}
		public string EquipmentTypeLookupText
		{
			get { return _equipmentTypeLookupText; }
			set
			{
				if (_equipmentTypeLookupText != value)
				{
					_equipmentTypeLookupText = value;
					OnPropertyChanged("EquipmentTypeLookupText");
				}
			}
		}

		/// <summary>
		/// Rebuilds both worker lists from the template: stored links are resolved to Worker
		/// entities by key, in link order, as the assigned list. Every cached worker not already in
		/// that list becomes unassigned.
		/// </summary>
		private void PopulateWorkersChildrenViewModel(RouteTemplate item)
		{
			WorkersChildrenViewModel.UnassignedEntities.Clear();
			WorkersChildrenViewModel.AssignedEntities.Clear();

			// A fresh snapshot is created even when the template has no workers, so
			// GetAssignedWorkers can iterate it without a null check.
			_previouslyAssignedWorkers = new List<RouteTemplateWorker>();

			if (item.Workers != null)
			{
				var assignedWorkers = new ObservableCollectionEx<Worker>();
				foreach (var worker in item.Workers)
				{
					Worker assignedWorker = EntityLookupTool.LookupEntityByKey<Worker>(worker.WorkerEntityKey);
					assignedWorkers.Add(assignedWorker);
					_previouslyAssignedWorkers.Add(worker);
				}

				WorkersChildrenViewModel.AssignedEntities.AddRange(assignedWorkers, true);
			}

			foreach (var worker in _workerCache.Cache)
			{
				if (!WorkersChildrenViewModel.AssignedEntities.Contains(worker))
					WorkersChildrenViewModel.UnassignedEntities.Add(worker);
			}
		}

		/// <summary>
		/// Builds the worker change list. Each loaded link is first copied with Action Delete, so
		/// the snapshot itself stays untouched. The assigned list is then walked in display order:
		/// a worker with no copied link gets a new Add link at its position, and a matched link
		/// becomes None with its Index moved to that position. Example: loaded A at 0 and B at 1,
		/// now assigned B and C, gives A Delete, B None at 0 and C Add at 1.
		/// </summary>
		private RouteTemplateWorker[] GetAssignedWorkers()
		{
			var prepedItems = new List<RouteTemplateWorker>();
			foreach (var worker in _previouslyAssignedWorkers)
			{
				var item = new RouteTemplateWorker
				{
					Action = ActionType.Delete,
					EntityKey = worker.EntityKey,
					Index = worker.Index,
					WorkerEntityKey = worker.WorkerEntityKey
				};
				prepedItems.Add(item);
			}

			for (int i = 0; i < WorkersChildrenViewModel.AssignedEntities.Count; i++)
			{
				// Matching is by worker entity key against the link's WorkerEntityKey, and
				// FirstOrDefault takes the first copy if two links name the same worker.
				var matchingItem = prepedItems.FirstOrDefault(w => w.WorkerEntityKey == WorkersChildrenViewModel.AssignedEntities[i].EntityKey);
				if (matchingItem == null)
				{
					prepedItems.Add(new RouteTemplateWorker
					{
						WorkerEntityKey = WorkersChildrenViewModel.AssignedEntities[i].EntityKey,
						Index = i,
						Action = ActionType.Add
					});
				}
				else
				{
					matchingItem.Action = ActionType.None;
					matchingItem.Index = i;
				}
			}

			return prepedItems.ToArray();
		}

		/// <summary>
		/// Resets the equipment type and its text first, so a type from the template shown before
		/// doesn't carry over.
		/// </summary>
		private void PopulateEquipmentChildrenViewModel(RouteTemplate item)
		{
			EquipmentType = null;
			EquipmentTypeLookupText = string.Empty;
			EquipmentChildrenViewModel.UnassignedEntities.Clear();
			EquipmentChildrenViewModel.AssignedEntities.Clear();

			_previouslyAssignedEquipment = new List<RouteTemplateEquipmentBase>();

			if (item.Equipment != null)
			{
				var assignedItems = new ObservableCollectionEx<Equipment>();
				// Individual equipment links go to the assigned list, while a type link sets
				// EquipmentType; with several type links, the last one read wins. Every link, of
				// either kind, enters the snapshot.
				foreach (var routeTemplateEquipmentBase in item.Equipment)
				{
					if (routeTemplateEquipmentBase is RouteTemplateEquipment)
					{
						Equipment assignedEquipment = EntityLookupTool.LookupEntityByKey<Equipment>((routeTemplateEquipmentBase as RouteTemplateEquipment).EquipmentEntityKey);
						assignedItems.Add(assignedEquipment);
					}
					else if (routeTemplateEquipmentBase is RouteTemplateEquipmentType)
					{
						var assignedEquipmentType = EntityLookupTool.LookupEntityByKey<EquipmentType>((routeTemplateEquipmentBase as RouteTemplateEquipmentType).EquipmentTypeEntityKey);
						EquipmentType = assignedEquipmentType;
					}
					_previouslyAssignedEquipment.Add(routeTemplateEquipmentBase);
				}
				EquipmentChildrenViewModel.AssignedEntities.AddRange(assignedItems, true);
			}
			// The mode follows the loaded data: any individual equipment selects equipment mode,
			// otherwise type mode. It is set before the unassigned list is filled, so the move in
			// the UseEquipmentType setter finds nothing to move.
			if (EquipmentChildrenViewModel.AssignedEntities.Count > 0)
			{
				UseEquipment = true;
			}
			else
			{
				UseEquipmentType = true;
			}
			foreach (var eq in _equipmentCache.Cache)
			{
				if (!EquipmentChildrenViewModel.AssignedEntities.Contains(eq))
					EquipmentChildrenViewModel.UnassignedEntities.Add(eq);
			}
		}

		/// <summary>
		/// Turns the equipment snapshot into the link list sent with the template, mutating
		/// _previouslyAssignedEquipment as it goes. Stored links, those with EntityKey above zero,
		/// are marked Delete. Unsaved links are removed and are only added back if still needed, so
		/// repeated calls don't pile up duplicate Add links.
		/// </summary>
		private RouteTemplateEquipmentBase[] GetAssignedEquipment()
		{
			RouteTemplateEquipmentType assignedEquipmentType = null;
			var assignedEquipments = new List<RouteTemplateEquipment>();
			// Iterates a copy because the loop removes entries from the list itself.
			foreach (var routeTemplateEquipmentBase in _previouslyAssignedEquipment.ToArray())
			{
				if (routeTemplateEquipmentBase.EntityKey > 0)
				{
					routeTemplateEquipmentBase.Action = ActionType.Delete;
				}
				else
				{
					_previouslyAssignedEquipment.Remove(routeTemplateEquipmentBase);
				}
				if (routeTemplateEquipmentBase is RouteTemplateEquipmentType)
				{
					// Only a stored type link is remembered for reuse; an unsaved type link was
					// just dropped and will be recreated below if type mode still applies.
					if (routeTemplateEquipmentBase.EntityKey > 0)
						assignedEquipmentType = (routeTemplateEquipmentBase as RouteTemplateEquipmentType);
				}
				else if (routeTemplateEquipmentBase is RouteTemplateEquipment)
				{
					assignedEquipments.Add(routeTemplateEquipmentBase as RouteTemplateEquipment);
				}
			}
			// Each assigned equipment either gets a new Add link, turns its stored link back to
			// None, or has its unsaved link re-appended. Example: stored link for equipment 5 and
			// assigned equipment 5 and 8 gives the stored link None and a new Add link for 8.
			for (int i = 0; i < EquipmentChildrenViewModel.AssignedEntities.Count; i++)
			{
				var matchingEquipment = assignedEquipments.FirstOrDefault(e => e.EquipmentEntityKey == EquipmentChildrenViewModel.AssignedEntities[i].EntityKey);
				if (matchingEquipment == null)
				{
					_previouslyAssignedEquipment.Add(new RouteTemplateEquipment
					{
						EquipmentEntityKey = EquipmentChildrenViewModel.AssignedEntities[i].EntityKey,
						Action = ActionType.Add
					});
				}
				else if (matchingEquipment.EntityKey > 0)
				{
					matchingEquipment.Action = ActionType.None;
				}
				else
				{
					_previouslyAssignedEquipment.Add(matchingEquipment);
				}
			}
			// In equipment mode, or with no type chosen, a stored type link stays marked Delete.
			// Otherwise that stored link is retargeted to the current type and kept, or a new Add
			// link is made.
			if (UseEquipmentType && EquipmentType != null)
			{
				if (assignedEquipmentType == null)
				{
					_previouslyAssignedEquipment.Add(new RouteTemplateEquipmentType
					{
						EquipmentTypeEntityKey = EquipmentType.EntityKey,
						Action = ActionType.Add
					});
				}
				else
				{
					assignedEquipmentType.EquipmentTypeEntityKey = EquipmentType.EntityKey;
					assignedEquipmentType.Action = ActionType.None;
				}
			}
			return _previouslyAssignedEquipment.ToArray();
		}

		/// <summary>
		/// Keeps the IsValid flag and prefixes the message with the General tab title through the
		/// format resource, so the user knows which tab holds the error.
		/// </summary>
		private static ValidationResult CreateGeneralTabValidationResult(ValidationResult result)
		{
			return new ValidationResult(result.IsValid, string.Format(ProjectResources.ValidationErrorWithTabTitleFormat, RouteTemplateEditView.GeneralTabTitle, result.ErrorContent));
		}

		/// <summary>
		/// Copies the entity into the properties after the base population, then rebuilds the
		/// worker and equipment lists. The order of some assignments matters, as noted below.
		/// </summary>
		public override void Populate(RouteTemplate item, EntityEditState editState, Collection<RouteTemplate> existingEntities = null)
		{
			base.Populate(item, editState, existingEntities);

			// Clearing the stash stops a destination from an earlier template being restored by
			// LastStopIsDestination.
			_previousDestination = null;
			AllowAdditionalOrdersAfterSequence = item.AllowAdditionalOrdersAfterSequence;
			AllowAdditionalOrdersBeforeSequence = item.AllowAdditionalOrdersBeforeSequence;
			AllowAdditionalOrdersInBetweenSequence = item.AllowAdditionalOrdersInBetweenSequence;
			AllowAdditionalOrdersWithNoRouteId = item.AllowAdditionalOrdersWithNoRouteId;
			AlwaysCreate = item.AlwaysCreate;
			StartsOnPreviousDay = item.StartsOnPreviousDay;
			// A template without a color is given a randomly chosen one.
			Color = (Color)item.Color ?? Color.ChooseRandomColor(null);
			DeliveryDaysViewModel.DaysOfWeek = item.DeliveryDays;
			Description = item.Description;
			Destination = item.DestinationDepot;
			DistanceToDestination = item.DistanceToDestination;
			Helper = item.Helper;
			// Goes through the feature check in the setter, so the loaded value can come back as
			// true.
			IsStopSequenceLocked = item.IsStopSequenceLocked;
			MaximumRuntime = item.MaximumRuntime;
			MaximumTravelTime = item.MaximumTravelTime;
			NumberOfMidRouteDepotStops = item.NumberOfMidRouteDepotStops;
			NumberOfServiceableStops = item.NumberOfServiceableStops;
			Origin = item.OriginDepot;
			OriginLoadAction = item.OriginLoadAction;
			PostRouteTime = item.PostRouteTime;
			PreRouteTime = item.PreRouteTime;
			PreferredRuntime = item.PreferredRuntime;
			RouteTemplateSetCreationKey = item.RouteTemplateSetCreationKey;
			TeamSplit = item.TeamSplit;
			TotalDistance = item.TotalDistance;
			Workers = item.Workers;
			RegionEntityKey = item.RegionEntityKey;
			// Set after Destination, so that if this flag changes to true it stashes and clears
			// the depot just loaded.
			LastStopIsDestination = item.LastStopIsDestination;
			WeeklyRoutingDay = item.WeeklyRoutingDayNumber;
			LoadPriority = item.LoadPriority;
			Dispatcher = item.Dispatcher;
			Router = item.Router;

			// A stored start is kept. A new template without one starts at 08:00 today, and any
			// other state without one leaves StartTime as it already was.
			if (item.Start != null)
				StartTime = item.Start;
			else if (editState == EntityEditState.New)
				StartTime = DateTime.Today.AddHours(8);

			// Only existing templates keep their identifier; every other edit state starts with an
			// empty one.
			if (editState == EntityEditState.Existing)
				Identifier = item.Identifier ?? string.Empty;
			else
				Identifier = string.Empty;

			// A new template gets one blank stop; otherwise the entity's own stop array is reused,
			// not copied.
			if (editState == EntityEditState.New)
			{
				StopTemplates = new[]
				{
					new StopTemplate()
				};
			}
			else
				StopTemplates = item.Stops;

			PopulateWorkersChildrenViewModel(item);
			PopulateEquipmentChildrenViewModel(item);

			// Reset at the end so the load itself leaves the view model marked as having no
			// unsaved changes.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Writes the properties back onto the entity, turning entity references into keys and
		/// assignment lists into change lists, then clears the unsaved-changes flag.
		/// </summary>
		public override void PrepareItem(ref RouteTemplate item)
		{
			base.PrepareItem(ref item);

			item.AllowAdditionalOrdersAfterSequence = AllowAdditionalOrdersAfterSequence ;
			item.AllowAdditionalOrdersBeforeSequence = AllowAdditionalOrdersBeforeSequence;
			item.AllowAdditionalOrdersInBetweenSequence = AllowAdditionalOrdersInBetweenSequence;
			item.AllowAdditionalOrdersWithNoRouteId = AllowAdditionalOrdersWithNoRouteId;
			item.AlwaysCreate = AlwaysCreate;
			item.StartsOnPreviousDay = StartsOnPreviousDay;
			item.Color = Color.ToMediaColor();
			item.DeliveryDays = DeliveryDaysViewModel.DaysOfWeek;
			item.Description = Description;
			// No destination, for example after LastStopIsDestination cleared it, writes a null
			// key.
			if (Destination != null)
				item.DestinationDepotEntityKey = Destination.EntityKey;
			else
				item.DestinationDepotEntityKey = null;
			item.DistanceToDestination = DistanceToDestination;
			item.Helper = Helper;
			item.Identifier = Identifier;
			item.IsStopSequenceLocked = IsStopSequenceLocked;
			item.MaximumRuntime = MaximumRuntime;
			item.MaximumTravelTime = MaximumTravelTime;
			item.NumberOfMidRouteDepotStops = NumberOfMidRouteDepotStops;
			item.NumberOfServiceableStops = NumberOfServiceableStops;
			// Unlike the destination, a null origin leaves the item's existing origin key
			// untouched.
			if (Origin != null)
				item.OriginDepotEntityKey = Origin.EntityKey;
			item.OriginLoadAction = OriginLoadAction;
			item.PostRouteTime = PostRouteTime;
			item.PreRouteTime = PreRouteTime;
			item.PreferredRuntime = PreferredRuntime;
			item.Start = StartTime;
			item.TeamSplit = TeamSplit;
			item.TotalDistance = TotalDistance;
			item.Workers = Workers;
			item.RegionEntityKey = RegionEntityKey;
			item.RouteTemplateSetCreationKey = RouteTemplateSetCreationKey;
			item.LastStopIsDestination = LastStopIsDestination;
			item.WeeklyRoutingDayNumber = WeeklyRoutingDay;
			item.LoadPriority = LoadPriority;
			item.Stops = StopTemplates;
			// Replaces the Workers array copied above with the Add/Delete/None change list.
			item.Workers = GetAssignedWorkers();
			// Mutates the equipment snapshot, so later calls work from the links left by this one.
			item.Equipment = GetAssignedEquipment();

			if (Dispatcher != null)
				item.DispatcherEntityKey = Dispatcher.EntityKey;
			else
				item.DispatcherEntityKey = null;

			if (Router != null)
				item.RouterEntityKey = Router.EntityKey;
			else
				item.RouterEntityKey = null;

			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Checks run in this order and the first failure is returned. The identifier and
		/// description results come back as the validators give them, while later failures are
		/// wrapped with the General tab title.
		/// </summary>
		public override ValidationResult Validate()
		{
			ValidationResult result = RouteTemplate.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
				return result;

			result = RouteTemplate.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
				return result;

			// Text was entered for the origin but no depot was resolved from it.
			if (Origin == null && !string.IsNullOrEmpty(OriginLookupText))
			{
				return CreateGeneralTabValidationResult(new ValidationResult(false, string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.OriginTitle)));
			}

			result = RouteTemplate.OriginValidator.Validate(Origin, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
				return CreateGeneralTabValidationResult(result);

			// With the last stop as destination there is no separate depot to check, so both
			// destination checks are skipped.
			if (!LastStopIsDestination)
			{
				//LookupText has a value but we didn't find a matching depot
				if (Destination == null && !string.IsNullOrEmpty(DestinationLookupText))
					return CreateGeneralTabValidationResult(new ValidationResult(false, string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.DestinationTitle)));

				// A destination validator failure is reported with the last-stop destination
				// message, not with the validator's own text.
				result = RouteTemplate.DestinationValidator.Validate(Destination, CultureInfo.CurrentUICulture);
				if (!result.IsValid)
					return CreateGeneralTabValidationResult(new ValidationResult(false, ProjectResources.InvalidLastStopDestinationMessage));
			}

			// Both times must be set to compare. Example: preferred 9 hours and maximum 8 hours
			// fails, while a missing maximum skips the check.
			if (PreferredRuntime.HasValue && MaximumRuntime.HasValue && PreferredRuntime.Value > MaximumRuntime.Value)
				return CreateGeneralTabValidationResult(new ValidationResult(false, ProjectResources.PreferredTimeCannotBeGreaterThanMaxTimeError));

			//LookupText has a value but we didn't find a matching router
			if (Router == null && !string.IsNullOrEmpty(RouterLookupText))
				return CreateGeneralTabValidationResult(new ValidationResult(false, string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.RouterTitle)));

			//LookupText has a value but we didn't find a matching dispatcher
			if (Dispatcher == null && !string.IsNullOrEmpty(DispatcherLookupText))
				return CreateGeneralTabValidationResult(new ValidationResult(false, string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.DispatcherTitle)));

			// Unmatched equipment type text matters only in type mode.
			if (UseEquipmentType && EquipmentType == null && !string.IsNullOrEmpty(EquipmentTypeLookupText))
				return CreateGeneralTabValidationResult(new ValidationResult(false, string.Format(CoreProjectResources.InvalidPropertyTitleFormat, CoreProjectResources.EquipmentTypeTitle)));

			// Equipment mode needs at least one assigned equipment.
			if (UseEquipment && (EquipmentChildrenViewModel.AssignedEntities.Count == 0))
				return CreateGeneralTabValidationResult(new ValidationResult(false, ProjectResources.NoEquipmentAssigned));

			// The last check's result is returned as is, valid or not, without the tab prefix.
			result = RouteTemplate.WeeklyRoutingDayNumberValidator.Validate(WeeklyRoutingDay, CultureInfo.CurrentUICulture);

			return result;
		}
	}
}
