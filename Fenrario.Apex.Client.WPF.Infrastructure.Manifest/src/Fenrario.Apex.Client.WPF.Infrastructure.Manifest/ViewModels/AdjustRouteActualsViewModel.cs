using System;

using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

using System.Windows.Input;
using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;

using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

using Fenrario.Apex.Client.WPF.Infrastructure.Services;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;

using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;

using AdjustRouteActualsView = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.AdjustRouteActualsView;
using PresentationProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;
using WorldTimeZone = Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
	/// <summary>
	/// Dialog view model for editing a route's recorded start, departure, arrival and complete
	/// times, its distance and its stop quantities. It is also the drop target for swapping stop
	/// indexes.
	/// </summary>
	public class AdjustRouteActualsViewModel : BaseDialogViewModel, IDropViewModel
	{
		private RouteDataService _routeDataService;
		private IUnityContainer _container;
		private IRouteManipulationService _routeManipulationService;
		
		private IUserMessageService _userMessageService;

		/// <summary>
		/// These fields hold the unrounded times. The public properties round them to the nearest
		/// minute for display, and PrepareItem compares against the unrounded values.
		/// </summary>
		private DateTime? _startTime = null;
		private DateTime? _departureTime = null;
		private DateTime? _arrivalTime = null;
		private DateTime? _completeTime = null;
		private double _distanceToDestination = 0;

		/// <summary>
		/// Raised after a drag and drop has swapped two stop indexes.
		/// </summary>
		public delegate void StopsUpdatedEventHandler();

		public event StopsUpdatedEventHandler StopsUpdatedEvent;

		public AdjustRouteActualsViewModel(IUnityContainer container, RouteDataService routeDataService, IUserMessageService userMessageService, IRouteManipulationService routeManipulationService)
		{
			TitleInfo.Title = AdjustRouteActualsView.WindowTitle;

			_routeDataService = routeDataService;
			_container = container;
			_routeManipulationService = routeManipulationService;
			_userMessageService = userMessageService;

			SaveCommand = new DelegateCommandEx<object>(SaveExecute, SaveCanExecute);

			EditQuantitiesCommand = new DelegateCommandEx<ServiceableStopActuals>(EditQuantitiesExecute, EditQuantitiesCanExecute);
		}

		public void Populate(Route targetEntity)
		{
			// Only the key of the given route is used. The route is loaded again with line items.
			// If nothing is found, the dialog is left unpopulated.
			Route = _routeDataService.RetrieveEntityByKey(targetEntity.EntityKey, ManifestPropertyOptionsTool.RoutesWithLineItems);
			
			if(Route == null)
				return;

			RouteActuals = new RouteActuals(Route);

			// Offset stop index values at display +1 (the base 0 index is more logical and is the proper value stored within RDM)
			for(int si = 0; si < RouteActuals.Stops.Count(); si++)
			{
				// Stored indexes start at 0 and are shown starting at 1. Validation messages
				// therefore quote the 1-based index. For example, stored indexes 0, 1, 2 are shown
				// as 1, 2, 3.
				RouteActuals.Stops[si].Index++;
			}

			// Loaded through the property setters, so the backing fields start equal to the
			// route's own values. PrepareItem then writes back only the times that were edited.
			StartTime = RouteActuals.StartTime;
			ArrivalTime = RouteActuals.ArrivalTime;
			DepartureTime = RouteActuals.DepartureTime;
			CompleteTime = RouteActuals.CompleteTime;
			
			DistanceToDestinationValue = RouteActuals.DistanceToDestination.Value;

			OnPropertyChanged("Stops");

			// Set after loading so the freshly populated dialog starts with no unsaved changes.
			HasUnsavedChanges = false;
		}

		public void PrepareItem(RouteActuals item)
		{
			// If the Route Start time hasn't been changed, don't set it... this issue occurs because display uses rounding whereas save does not:
			//    1) Originally it was entered in RDM as Time: 8:03:21.134 which (for example) gets this translated --> 7/30/2016 8:03:21.134 AM.
			//    2) The Actuals view model displays the value as       --> 7/30/2016 8:03:21 AM.
			//    3) The View shows this in the date/time entry control --> 8:03:21 AM
			//    4) The control prior to giving us back the value rounds to           --> 7/30/2016 8:04:00 AM.
			//    5) This value is persisted to service rounding to the nearest minute --> 7/30/2016 8:04:00 AM.
			if(_startTime != null && _startTime != item.StartTime) 
			{
				item.StartTime = _startTime.Value;
			}

			if(_arrivalTime != null && _arrivalTime != item.ArrivalTime)
			{
				item.ArrivalTime = _arrivalTime.Value;
			}

			if(_departureTime != null && _departureTime != item.DepartureTime)
			{
				item.DepartureTime = _departureTime.Value;
			}

			if(_completeTime != null && _completeTime != item.CompleteTime)
			{
				item.CompleteTime = _completeTime.Value;
			}

			// Distance is always written back, even when it was not edited.
			item.DistanceToDestination.Value = DistanceToDestinationValue;

			// The time zone is set to None here, whatever was assigned through the TimeZone
			// property.
			item.TimeZone = WorldTimeZone.None;

			// Only applies when both the business unit and the region enable line items. The same
			// pair of flags chooses the editor in EditQuantitiesExecute.
			if(UseLineItems && SingleRegionContext.Current.Region.UseLineItemsToCalculateOrderSizes)
			{
				foreach(ServiceableStopActuals ssa in item.Stops.OfType<ServiceableStopActuals>())
				{
					// Only stops with a single delivery or single pickup quantity detail have
					// their order quantities recalculated.
					if(ssa.HasSingleDeliveryQuantityDetail || ssa.HasSinglePickupQuantityDetail)
					{
						foreach(OrderActuals orderActual in ssa.Orders)
						{
							// Update the quantities that are not directly edited on the view.
							// These quanities will get updated into line items when editing the line items.
							orderActual.RecalculateQuantitiesFromLineItems();
						}
					}
				}
			}
		}

		public void UpdateStopsProperty()
		{
			// Triggered from the external AdjustOrderActualsView, letting us know we need to update our stops.
			OnPropertyChanged("Stops");
		}

		#region Public Properties

		public IEnumerable<StopActuals> Stops
		{
			get
			{
				// Passes straight through to RouteActuals, which is null until Populate succeeds.
				return RouteActuals.Stops;
			}
		}

		public Route Route
		{
			get;
			private set;
		}

		#endregion Public Properties

		#region Commands

		public ICommand SaveCommand
		{
			get;
			private set;
		}

		public ICommand EditQuantitiesCommand
		{
			get;
			private set;
		}

		#endregion Commands

		#region Data Properties

		public RouteActuals RouteActuals
		{
			get;
			private set;
		}

		public DateTime? StartTime
		{
			get
			{
				if(_startTime == null) { return null; }

				return _startTime.Value.RoundToNearestMinute();
			}
			set
			{
				// The comparison uses the unrounded stored value. Storing an equal value raises no
				// change notification.
				if(_startTime != value)
				{
					_startTime = value;

					OnPropertyChanged("StartTime");
				}
			}
		}

		public DateTime? DepartureTime
		{
			get
			{
				if(_departureTime == null) { return null; }

				return _departureTime.Value.RoundToNearestMinute();
			}
			set
			{
				if(_departureTime != value)
				{
					_departureTime = value;

					OnPropertyChanged("DepartureTime");
				}
			}
		}

		public DateTime? ArrivalTime
		{
			get
			{
				if(_arrivalTime == null) { return null; }

				return _arrivalTime.Value.RoundToNearestMinute();
			}
			set
			{
				if(_arrivalTime != value)
				{
					_arrivalTime = value;

					OnPropertyChanged("ArrivalTime");
				}
			}
		}

		public DateTime? CompleteTime
		{
			get
			{
				if(_completeTime == null) { return null; }

				return _completeTime.Value.RoundToNearestMinute();
			}
			set
			{
				if(_completeTime != value)
				{
					_completeTime = value;

					OnPropertyChanged("CompleteTime");
				}
			}
		}

		public double DistanceToDestinationValue
		{
			get
			{
				return _distanceToDestination;
			}

			set
			{
				if(_distanceToDestination != value)
				{
					_distanceToDestination = value;
					OnPropertyChanged("DistanceToDestinationValue");
				}
			}
		}
		#endregion Data Properties

		#region View Properties

		public string TotalPickupQuantitiesTitle
		{
			get
			{
				// Every quantity caption is formatted with the business unit's aliased default
				// worker actuals unit.
				return string.Format(ProjectResources.TotalPickupQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit);
			}
		}

		public string TotalDeliveryQuantitiesTitle
		{
			get
			{
				return string.Format(ProjectResources.TotalDeliveryQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit);
			}
		}

		public string TotalDeliveryOverQuantitiesTitle
		{
			get
			{
				return string.Format(ProjectResources.TotalDeliveryOverQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit);
			}
		}

		public string TotalDeliveryShortQuantitiesTitle
		{
			get
			{
				return string.Format(ProjectResources.TotalDeliveryShortQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit);
			}
		}

		public string TotalDeliveryDamagedQuantitiesTitle
		{
			get
			{
				return string.Format(ProjectResources.TotalDeliveryDamagedQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit);
			}
		}

		public string TotalPickupOverQuantitiesTitle
		{
			get
			{
				return string.Format(ProjectResources.TotalPickupOverQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit);
			}
		}

		public string TotalPickupShortQuantitiesTitle
		{
			get
			{
				return string.Format(ProjectResources.TotalPickupShortQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit);
			}
		}

		public string TotalPickupDamagedQuantitiesTitle
		{
			get
			{
				return string.Format(ProjectResources.TotalPickupDamagedQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit);
			}
		}

		public bool UseLineItems
		{
			get
			{
				return SingleRegionContext.Current.BusinessUnit.UseLineItems;
			}
		}

		public bool UseRatioMode
		{
			get
			{
				return SingleRegionContext.Current.Region.MobileDevice.EnableRatioMode;
			}
		}

		public WorldTimeZone TimeZone
		{
			get
			{
				return RouteActuals.TimeZone;
			}
			set
			{
				RouteActuals.TimeZone = value;
				// The notification is raised for "RouteActuals", not for "TimeZone".
				OnPropertyChanged("RouteActuals");
			}
		}

		#endregion

		#region Command Handling

		private void EditQuantitiesExecute(StopActuals stopActuals)
		{
			// A line-item editor is used only when both line-item flags are on. Otherwise the
			// order-level editor is opened.
			if(SingleRegionContext.Current.BusinessUnit.UseLineItems && SingleRegionContext.Current.Region.UseLineItemsToCalculateOrderSizes)
			{
				AdjustLineItemActualsView adjustLineItemActualsView = _container.Resolve<AdjustLineItemActualsView>();
				adjustLineItemActualsView.ViewModel.Populate(stopActuals as ServiceableStopActuals);
				RegionTool.AddView(adjustLineItemActualsView);
			}
			else
			{
				AdjustOrderActualsView adjustOrderActualsView = _container.Resolve<AdjustOrderActualsView>();
				adjustOrderActualsView.ViewModel.Populate(stopActuals as ServiceableStopActuals);
				RegionTool.AddView(adjustOrderActualsView);
			}

			// Since the route quantities are calculated in the domain, and we cannot inform the item of the change, force all
			// the route quantities to be recalcluated in the view models by raising a change event. This only needs to be done 
			// once since the view bindings are configured to go to the domain model which will reflect the correct values once
			// this property is raised.
			// Longer term we should have a design that allows the domain models to be updated and have the view models update
			// accordingly, this would negate the need for raising this event.
			stopActuals.RaisePropertyChanged("TotalPrimaryDeliveryQuantities");
			stopActuals.RaisePropertyChanged("TotalPrimaryPickupQuantities");
			stopActuals.RaisePropertyChanged("TotalPrimaryDeliveryOverQuantities");
			stopActuals.RaisePropertyChanged("TotalPrimaryDeliveryShortQuantities");
			stopActuals.RaisePropertyChanged("TotalPrimaryDeliveryDamagedQuantities");
			stopActuals.RaisePropertyChanged("TotalPrimaryPickupOverQuantities");
			stopActuals.RaisePropertyChanged("TotalPrimaryPickupShortQuantities");
			stopActuals.RaisePropertyChanged("TotalPrimaryPickupDamagedQuantities");

			// The dialog is marked dirty and in need of validation every time an editor has been
			// shown.
			HasUnsavedChanges = true;
			NeedsValidation = true;
		}

		private bool EditQuantitiesCanExecute(StopActuals stopActuals)
		{
			// Quantities can only be edited on serviceable stops.
			return stopActuals is ServiceableStopActuals;
		}

		private void SaveExecute(object view)
		{
			// Ensure that the stop indexes are sequential, this guarentees stops displayed will be in the same order as sent.
			List<StopActuals> sortedByNewArrivalTimeStops = RouteActuals.Stops.OrderBy(s => s.ArrivalTime).ToList();

			for(int i = 0; i < sortedByNewArrivalTimeStops.Count(); i++)
			{
				sortedByNewArrivalTimeStops[i].Index = i;
			}

			// Edited values are copied in after renumbering and before the actuals are sent.
			PrepareItem(RouteActuals);

			using(new ApplicationWaitService())
			{
				_routeManipulationService.AdjustActuals(Route, RouteActuals);
			}

			// The base close is called directly, so the unsaved-changes prompt in the override is
			// skipped after a save.
			base.FireRequestClose(view);
		}

		private bool SaveCanExecute(object view)
		{
			return HasUnsavedChanges && IsValid && UserPermissions.Current.CanSave(typeof(Route));
		}

		#endregion Command Handling

		#region Validation

		public override ValidationResult Validate()
		{
			// Checks run in order, and each failure replaces the earlier result, so the message
			// shown is from the last failing check. Only the permission check returns at once. A
			// comparison with a null time is false, so the ordering checks pass over missing
			// times.
			ValidationResult validationResult = new ValidationResult(true, string.Empty);

			if(!UserPermissions.Current.CanSave(typeof(Route)))
			{
				validationResult = new ValidationResult(false, PresentationProjectResources.YouDoNotHavePermissionToSaveError);

				return validationResult;
			}

			if(_startTime == null)
			{
				validationResult = new ValidationResult(false, AdjustRouteActualsView.StartTimeRequired);
			}

			if(_departureTime == null)
			{
				validationResult = new ValidationResult(false, AdjustRouteActualsView.DepartureTimeRequired);
			}

			if(_arrivalTime == null)
			{
				validationResult = new ValidationResult(false, AdjustRouteActualsView.ArrivalTimeRequired);
			}

			if(_completeTime == null)
			{
				validationResult = new ValidationResult(false, AdjustRouteActualsView.CompleteTimeRequired);
			}

			if(_startTime > _departureTime)
			{
				validationResult = new ValidationResult(false, AdjustRouteActualsView.StartTimeAfterDepartureTimeError);
			}

			if(_departureTime > _arrivalTime)
			{
				validationResult = new ValidationResult(false, AdjustRouteActualsView.DepartureTimeAfterArrivalTimeError);
			}

			if(_arrivalTime > _completeTime)
			{
				validationResult = new ValidationResult(false, AdjustRouteActualsView.ArrivalTimeAfterCompleteTimeError);
			}

			// Check that the stop actuals start and stop times within the route start/stop times (except those that are cancelled, as we don't clear out times in the UI)
			List<StopActuals> activeStops = Stops.Where(s => !s.IsCancelled).ToList();

			if(activeStops.Any())
			{
				// Check for any arrival time that is prior to route depart
				StopActuals firstStop = activeStops.OrderBy(s => s.ArrivalTime).First();

				if(firstStop.ArrivalTime < _departureTime)
				{
					validationResult = new ValidationResult(false, string.Format(AdjustRouteActualsView.StopArrivalAfterRouteDepartureValidationMessage, firstStop.Index));
				}

				// Check for any departure time that is prior to route arrive
				StopActuals lastStop = activeStops.OrderBy(s => s.ArrivalTime).Last();

				if(lastStop.DepartureTime > _arrivalTime)
				{
					validationResult = new ValidationResult(false, string.Format(AdjustRouteActualsView.StopDepartureBeforeRouteArrivalValidationMessage, lastStop.Index));
				}
			}

			// Check that all arrival times are before their relative departure times
			foreach(StopActuals stop in Stops.Where(stop => !stop.IsCancelled && stop.ArrivalTime > stop.DepartureTime))
			{
				validationResult = new ValidationResult(false, string.Format(AdjustRouteActualsView.StopArrivalDepartureTimeValidationMessage, stop.Index));
				// Only the first offending stop is reported by each of these loops.
				break;
			}

			// Check that the relative arrival time comes before the relative service start time
			foreach(ServiceableStopActuals serviceStop in Stops.Where(stop => !stop.IsCancelled && stop.IsServiceableStop).Cast<ServiceableStopActuals>().Where(sstop => sstop.ArrivalTime > sstop.ServiceStartTime))
			{
				validationResult = new ValidationResult(false, string.Format(AdjustRouteActualsView.StopArrivalServiceStartTimeValidationMessage, serviceStop.Index));
				break;
			}

			// Check that the relative service start time comes before the relative departure time
			foreach(ServiceableStopActuals serviceStop in Stops.Where(stop => !stop.IsCancelled && stop.IsServiceableStop).Cast<ServiceableStopActuals>().Where(sstop => sstop.ServiceStartTime > sstop.DepartureTime))
			{
				validationResult = new ValidationResult(false, string.Format(AdjustRouteActualsView.StopServiceStartDepartureTimeValidationMessage, serviceStop.Index));
				break;
			}

			// Check that the stop actuals are not overlapping in terms of their arrival/departure times (except those that are cancelled, as we don't clear out times in the UI)
			StopActuals priorStop = null;

			foreach(StopActuals stop in Stops.Where(stop => !stop.IsCancelled).OrderBy(sa => sa.ArrivalTime))
			{
				// Stops are walked in arrival order. For example, a prior stop departing at 9:15
				// followed by an arrival at 9:10 fails.
				if(priorStop != null && !priorStop.IsCancelled && priorStop.DepartureTime > stop.ArrivalTime)
				{
					validationResult = new ValidationResult(false, string.Format(AdjustRouteActualsView.PriorStopArrivalDepartureValidationMessage, priorStop.Index, stop.Index));
					break;
				}

				priorStop = stop;
			}

			// The following checks actuals against planned quantities - this is only done when the 'ValidateQuantities' setting is true for the 'Mobile Configuration'.
			if(SingleRegionContext.Current.Region.MobileDevice.ValidateQuantities)
			{
				foreach(ServiceableStopActuals stop in Stops.Where(stop => !stop.IsCancelled && stop.IsServiceableStop).Cast<ServiceableStopActuals>())
				{
					// Planned stops are matched by entity key. Actual stops with no planned
					// counterpart are not checked against plan.
					ServiceableStop plannedStop = Route.Stops.FirstOrDefault(s => s.EntityKey == stop.EntityKey) as ServiceableStop;

					if(plannedStop != null)
					{
						foreach(StopAction stopAction in plannedStop.Actions)
						{
							OrderActuals orderActuals = stop.Orders.FirstOrDefault(o => o.EntityKey == stopAction.Task.OrderEntityKey);

							if(orderActuals != null)
							{
								if(SingleRegionContext.Current.BusinessUnit.UseLineItems && SingleRegionContext.Current.Region.UseLineItemsToCalculateOrderSizes && stopAction.Task.LineItems != null)
								{
									foreach(LineItem plannedLineItem in stopAction.Task.LineItems)
									{
										LineItemActuals lineItemActuals = orderActuals.LineItems.FirstOrDefault(li => li.EntityKey == plannedLineItem.EntityKey);
										// Planned line items that carry any reason code are not
										// checked against their planned quantities.
										if(lineItemActuals != null && plannedLineItem.QuantitiesReasonCode == null && plannedLineItem.OverQuantitiesReasonCode == null &&
										   plannedLineItem.ShortQuantitiesReasonCode == null && plannedLineItem.DamagedQuantitiesReasonCode == null &&
										   !Quantities.ValidateQuantities(plannedLineItem.PlannedQuantities,
															  lineItemActuals.Quantities,
															  lineItemActuals.OverQuantities,
															  lineItemActuals.ShortQuantities,
															  lineItemActuals.DamagedQuantities,
															  SingleRegionContext.Current.BusinessUnit.QuantityPrecision))
										{
											validationResult = new ValidationResult(false,
												string.Format(AdjustRouteActualsView.AdjustActualsLineItemQuantityValidationMessage,
															  lineItemActuals.Identifier,
															  orderActuals.Identifier,
															  stop.Index,
															  plannedLineItem.PlannedQuantities.Size1));
										}
									}
								}
								else
								{
									// Any action that is not a Delivery is checked against the
									// pickup quantities.
									bool isDelivery = stopAction.Type == StopActionType.Delivery;

									if(!Quantities.ValidateQuantities(stopAction.PlannedQuantities,
													  isDelivery ? orderActuals.DeliveryQuantity : orderActuals.PickupQuantity,
													  isDelivery ? orderActuals.DeliveryOverQuantity : orderActuals.PickupOverQuantity,
													  isDelivery ? orderActuals.DeliveryShortQuantity : orderActuals.PickupShortQuantity,
													  isDelivery ? orderActuals.DeliveryDamagedQuantity : orderActuals.PickupDamagedQuantity,
													  SingleRegionContext.Current.BusinessUnit.QuantityPrecision))
									{
										validationResult = new ValidationResult(false,
											string.Format((isDelivery ? AdjustRouteActualsView.AdjustActualsDeliveryQuantityValidationMessage : AdjustRouteActualsView.AdjustActualsPickupQuantityValidationMessage),
														  orderActuals.Identifier,
														  stop.Index,
														  stopAction.PlannedQuantities.Size1));
									}
								}
							}
						}
					}
				}
			}

			if(!validationResult.IsValid)
			{
				return validationResult;
			}

			// The base validation runs only when every check here has passed.
			return base.Validate();
		}

		#endregion Validation

		/// <summary>
		/// A chance to prompt for unsaved changes before closing.
		/// </summary>
		/// <param name="o"></param>
		protected override void FireRequestClose(object o)
		{
			if(HasUnsavedChanges)
			{
				MessageBoxResult result = _userMessageService.AskQuestion(PresentationProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage);

				// Only an explicit No keeps the dialog open. Any other answer closes it.
				if(result == MessageBoxResult.No)
				{
					// Go back into the application if "No" (don't let it close - prompting for a save).
					return;
				}
			}

			base.FireRequestClose(o);
		}

		#region Drag and Drop

		public void ExecuteDrop(DropObject dropObject)
		{
			StopActuals targetStop = dropObject.ObjectDroppedOn as StopActuals;
			List<StopActuals> draggedStops = (dropObject.DropData as IList).OfType<StopActuals>().ToList();
			// A swap happens only when exactly one stop is dragged onto a stop. Multi-stop drags
			// do nothing.
			StopActuals draggedStop = draggedStops.Count == 1 ? draggedStops[0] : null;

			if(targetStop != null && draggedStop != null)
			{
				// Swap the indices
				int tempIndex = targetStop.Index;
				// Only the two Index values are exchanged. SaveExecute reassigns all indexes from
				// arrival order anyway.
				targetStop.Index = draggedStop.Index;
				draggedStop.Index = tempIndex;

				// The handler is copied to a local so that a subscriber removed between the null
				// check and the call cannot cause a null invocation.
				StopsUpdatedEventHandler stopsUpdatedHandler = StopsUpdatedEvent;

				if(stopsUpdatedHandler != null)
				{
					stopsUpdatedHandler();
				}
			}
		}

		public bool DropAllowed(DropObject dropObject)
		{
			// Do not allow drops directly on the stop.
			return dropObject.DropPosition != DropPosition.OnTarget;
		}

		public bool PlacementAllowed(DropObject dropObject)
		{
			return true;
		}

		#endregion Drag and Drop
	}
}
