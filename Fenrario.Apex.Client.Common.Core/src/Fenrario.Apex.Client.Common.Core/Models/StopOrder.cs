using log4net;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Rebuilds an order from the actions of one stop. Order-level values come from the action with
	/// the highest Sequence.
	/// </summary>
	[Serializable]
	public class StopOrder : Order 
    {
		#region Fields
		private Route _route;
	    private readonly StopAction _latestAction;
        private readonly StopAction _pickupAction;
        private readonly StopAction _deliveryAction;
        private List<LineItem> _lineItems;
        private List<StopActionLineItemQuantities> _lineItemQuantities;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(StopOrder));

        #endregion
		
		#region Constructors

	    /// <summary>
	    /// Leaves every action field null. Location stays unset, so ToString cannot be used on such
	    /// an instance.
	    /// </summary>
	    public StopOrder() 
        {
		}

		/// <summary>
		/// stopActions must be non-empty, or First throws, and every action needs a Task. For
		/// sequences 1, 3 and 2, the action with 3 is the latest. On ties, the first in list order
		/// wins because the sort is stable.
		/// </summary>
		public StopOrder(List<StopAction> stopActions)
		{
			_latestAction = stopActions.OrderByDescending(a => a.Sequence).First();
		    
			StopActions = stopActions;

			CreatedBy = _latestAction.OrderCreatedBy;
			CreatedTime = _latestAction.OrderCreatedTime;
			ModifiedBy = _latestAction.OrderModifiedBy;
			ModifiedTime = _latestAction.OrderModifiedTime;
			ServiceableStop = _latestAction.ServiceableStop;
			Location = _latestAction.Task.Location;
			Identifier = _latestAction.OrderIdentifier;
			EntityKey = _latestAction.OrderEntityKey;
			Version = _latestAction.OrderVersion;
			State = _latestAction.OrderState;
			Type = _latestAction.OrderType;
			OrderClassEntityKey = _latestAction.OrderClassEntityKey;
			EntryMethod = _latestAction.OrderEntryMethod;
			AdditionalServiceTime = _latestAction.OrderAdditionalServiceTime;
			SpecialInstructions = _latestAction.OrderSpecialInstructions;			
			BeginDate = _latestAction.OrderBeginDate;
			EndDate = _latestAction.OrderEndDate;			
			Selector = _latestAction.OrderSelector;
			UploadSelector = _latestAction.OrderUploadSelector;
			ServiceWindowDetails = _latestAction.OrderServiceWindowDetails;
			OpenCloseDetails = _latestAction.OrderOpenCloseDetails;	
			RequiredRouteOriginEntityKey = _latestAction.OrderRequiredRouteOriginEntityKey;
			ForceBulkServiceTime = _latestAction.OrderForceBulkServiceTime;
			Urgency = _latestAction.OrderUrgency;
			Coordinate = _latestAction.OrderCoordinate;
			TakenBy = _latestAction.OrderTakenBy;
			ManagedByUserEntityKey = _latestAction.OrderManagedByUserEntityKey;
			NumberOfLineItems = _latestAction.OrderNumberOfLineItems;
			HazmatTypeFlags = _latestAction.OrderHazmatTypeFlags;
            PreferredRouteIdentifier = _latestAction.OrderPreferredRouteIdentifier;
            PreferredRouteIdentifierOverride = _latestAction.OrderPreferredRouteIdentifierOverride;

		    // Only ever set to true here, never reset.
		    if (_latestAction.Task.CoordinateOverride != null)
		    {
                HasCoordinateOverride = true;
		    }
			// A task priority override wins. Otherwise the serviceable stop's location priority is
			// used. If neither exists, Priority keeps its prior value.
			HasPriorityOverride = _latestAction.Task.PriorityOverride.HasValue;
			if (HasPriorityOverride)
			{
				Priority = _latestAction.Task.PriorityOverride;
			}

			if (_latestAction.ServiceableStop != null)
			{
				if (!HasPriorityOverride)
				{
					Priority = _latestAction.ServiceableStop.ServiceLocationPriority;
				}

				if (_latestAction.ServiceableStop.Route != null)
				{
					RouteIdentifier = _latestAction.ServiceableStop.Route.Identifier;
					RouteDescription = _latestAction.ServiceableStop.Route.Description;
				}
			}

		    Session = _latestAction.OrderSession;
			Route = _latestAction.Route;
            IsCurrent = _latestAction.IsCurrent;
		    IsCancelled = _latestAction.Task.IsCancelled;
            // Shown as "Identifier - Description".
            if(_latestAction.Task.OrderCancelReasonCode != null)
            {
                OrderCancelReasonCode = _latestAction.Task.OrderCancelReasonCode.Identifier + " - " + _latestAction.Task.OrderCancelReasonCode.Description;
            }         

			PlannedDeliveryCategory1Quantities = _latestAction.OrderPlannedDeliveryCategory1Quantities;
			PlannedDeliveryCategory2Quantities = _latestAction.OrderPlannedDeliveryCategory2Quantities;
			PlannedDeliveryCategory3Quantities = _latestAction.OrderPlannedDeliveryCategory3Quantities;
			PlannedPickupCategory1Quantities = _latestAction.OrderPlannedPickupCategory1Quantities;
			PlannedPickupCategory2Quantities = _latestAction.OrderPlannedPickupCategory2Quantities;
			PlannedPickupCategory3Quantities = _latestAction.OrderPlannedPickupCategory3Quantities;

			// The first action of each type in list order, not by Sequence, so it can differ from
			// the latest action.
			_pickupAction = stopActions.FirstOrDefault(a => a.Type == StopActionType.Pickup);
			_deliveryAction = stopActions.FirstOrDefault(a => a.Type == StopActionType.Delivery);

			// A missing pickup or delivery action leaves the matching quantities null.
			PlannedPickupQuantities = _pickupAction != null ? _pickupAction.PlannedQuantities : null;
			PickupQuantities = _pickupAction != null ? _pickupAction.Quantities : null;
			
			PlannedDeliveryQuantities = _deliveryAction != null? _deliveryAction.PlannedQuantities : null;
			DeliveryQuantities = _deliveryAction != null ? _deliveryAction.Quantities : null;
			OverDeliveryQuantities = _deliveryAction != null ? _deliveryAction.OverQuantities : null;
			ShortDeliveryQuantities = _deliveryAction != null ? _deliveryAction.ShortQuantities : null;
			DamagedDeliveryQuantities = _deliveryAction != null ? _deliveryAction.DamagedQuantities : null;
			OverPickupQuantities = _pickupAction != null ? _pickupAction.OverQuantities : null;
			ShortPickupQuantities = _pickupAction != null ? _pickupAction.ShortQuantities : null;
			DamagedPickupQuantities = _pickupAction != null ? _pickupAction.DamagedQuantities : null;
		    
			// make sure that the order is set properly for all of the actions' tasks
			stopActions.ForEach(sa => sa.Task.Order = this);

			// make sure that the route is set properly for all line item quantities
			if (_pickupAction != null && _pickupAction.StopActionLineItemQuantities != null)
			{
				// Back-links each quantity to its action and points the line item at that action's
				// route and task. Pickup runs before delivery, so a line item object shared by
				// both ends with the delivery's route and task.
				foreach (var lineItemQuantity in _pickupAction.StopActionLineItemQuantities)
				{
					lineItemQuantity.StopAction = _pickupAction;
					lineItemQuantity.LineItem.Route = _pickupAction.Route;
					lineItemQuantity.LineItem.Task = _pickupAction.Task;
				}
			}
			if (_deliveryAction != null && _deliveryAction.StopActionLineItemQuantities != null)
			{
				foreach (var lineItemQuantity in _deliveryAction.StopActionLineItemQuantities)
				{
					lineItemQuantity.StopAction = _deliveryAction;
					lineItemQuantity.LineItem.Route = _deliveryAction.Route;
					lineItemQuantity.LineItem.Task = _deliveryAction.Task;
				}
			}

			// Tasks keep the order of stopActions, not sequence order.
			Tasks = stopActions.Select(sa => sa.Task).ToArray();
			ServiceLocationCustomProperties = _latestAction.ServiceLocationCustomProperties;

            //
		    // there is a concept in the web of net revenue that is different from transfers than other orders, tasks have a flag for it that is not
            // implemented in our phone. If it is a transfer, then we want to overwrite it with the delivery action net revenue, because thats the 
            // correct value in the Order Details shell, anything else is the planned net revenue, which will be null for a transfer
            // 
			NetRevenue = (_latestAction.OrderType == OrderType.Transfer)
				? _deliveryAction?.OrderNetRevenue
				: _latestAction.OrderNetRevenue;

            //
            // there is a requirement to remove Apex properties from the CustomProperties object before sending off entity version info
            // because we don't know what these are until runtime, the only thing we can do is pull off the properties that are in the 
            // incoming object, because those values are the correct order values for those property values and ther incoming object from the 
            // action_orderproperties table have stale values at best (because the stop action is stale), and at worst have zeroes in a place
            // where zeroes are not allowed and will be errors on the server
            //
            if (_latestAction.OrderCustomProperties != null && CustomProperties != null)
		    {
		        // The keys are copied first, because assigning into the dictionary while
		        // enumerating its live Keys would throw.
		        foreach (string key in new List<string>(CustomProperties.Keys))
		        {
		            // Keys are matched by their string form. Only a match with a non-null value
		            // overwrites the existing entry.
		            var matchingCustomPropertyPair = _latestAction.OrderCustomProperties.Where(sel => sel.Key?.ToString() == key).FirstOrDefault();
                    if (matchingCustomPropertyPair.Value != null)
                    {
                        CustomProperties[key] = matchingCustomPropertyPair.Value;
                    }
                }
            }

            // set the restrictiveness when required
            Restrictiveness = _latestAction.Restrictiveness;
            // Both values come from the latest action, regardless of whether the stop is assigned.
            UnassignedRestrictiveness = _latestAction.UnassignedRestrictiveness;
        }
		#endregion
		
		#region Methods
		//------------------------------------------------------------------------------
		public override string ToString()
		{
			// Falls back to the raw BeginDate text when no parsed date value is present.
			string date = (!BeginDateValue.HasValue) ? BeginDate : BeginDateValue.Value.ToShortDateString();
			// Location must be set, which only the action-list constructor does.
			return string.Format(ProjectResources.OrderDescriptorCaption, Identifier, date, Location.ToString());
		}	
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the route the order's task is running on.
		/// </summary>
		public Route Route
		{
			get { return _route; }
			set
			{
				_route = value;
				// Listeners bound to Route rely on this notification. Assigning the same route
				// again still raises it.
				RaisePropertyChanged("Route");
			}
		}

		public ServiceableStop ServiceableStop { get; private set; }

		public List<StopAction> StopActions { get; private set; }

		public Location Location { get; private set; }

		public string RouteIdentifier { get; private set; }
		public string RouteDescription { get; private set; }
		/// <summary>
		/// a list of line items (partial demand) grouped by planned and actual quantities
		/// there is no spec'd way to match new delivery results to pickup results, so iterate over the total list
		/// of delivery results, and the total list of pickup results, in order
		/// </summary>
		public List<StopActionLineItemQuantities> LineItemQuantities 
        {
			// Built once, with delivery entries before pickup entries. When neither action has
			// quantities, this returns null and is re-checked on every read.
			get
			{
                if (_lineItemQuantities == null && HasLineItems() )
                {
                    _lineItemQuantities = new List<StopActionLineItemQuantities>();
                    if (_deliveryAction != null && _deliveryAction.StopActionLineItemQuantities != null)
                    {
                        _lineItemQuantities.AddRange(_deliveryAction.StopActionLineItemQuantities);
                    }
                    if (_pickupAction != null && _pickupAction.StopActionLineItemQuantities != null)
                    {
                        _lineItemQuantities.AddRange(_pickupAction.StopActionLineItemQuantities);
                    }
                }
                return _lineItemQuantities;
			}
		}

        public bool IsCurrent { get; set; }

        public bool IsCancelled { get; set; }

        public string OrderCancelReasonCode { get; set; }
        #endregion

        #region Helper Methods

        /// <summary>
        /// True when either the delivery or the pickup action carries line item quantities.
        /// </summary>
        private bool HasLineItems()
        {
            return (_deliveryAction != null && _deliveryAction.StopActionLineItemQuantities != null) ||
                   (_pickupAction != null && _pickupAction.StopActionLineItemQuantities != null);
        }

		/// <summary>
		/// Built once with delivery items before pickup items, and NumberOfLineItems is updated to
		/// their count. Each call returns a new array copy.
		/// </summary>
		private LineItem[] GenerateLineItems()
		{
			if (_lineItems == null)
			{
			    if ( !HasLineItems())
					return null;

				_lineItems = new List<LineItem>();

				if (_deliveryAction != null && _deliveryAction.StopActionLineItemQuantities != null)
				{
					_lineItems.AddRange(CreateLineItemsFromStopAction(_deliveryAction));
				}

				if (_pickupAction != null && _pickupAction.StopActionLineItemQuantities != null)
				{
					_lineItems.AddRange(CreateLineItemsFromStopAction(_pickupAction));
				}

				NumberOfLineItems = _lineItems.Count;
			}

			return _lineItems.ToArray();
		}

		private IEnumerable<LineItem> CreateLineItemsFromStopAction(StopAction stopAction)
		{
			var items = new List<LineItem>();
		    foreach (var actionLineItem in stopAction.StopActionLineItemQuantities)
		    {
		        // SingleOrDefault throws if two task line items share the entity key. An unmatched
		        // entry is logged and skipped, so the result can be shorter than the action's
		        // list.
		        var matchingLineItem = stopAction.Task.LineItems.SingleOrDefault(li => li.EntityKey == actionLineItem.LineItem.EntityKey);
		        if (matchingLineItem == null)
		        {
                    _logger.ErrorFormat("Common.Core.Models.StopOrder: Line Item (Id: {0}, entityKey={1}) not found for Stop Action with entity key {2}",
		                actionLineItem.LineItem?.Identifier, actionLineItem.LineItem?.EntityKey, stopAction?.EntityKey);
		            continue;
		        }
                // Identity, type and route come from the task's line item. All quantities come
                // from the action's entry.
                items.Add(new LineItem
                {
                    EntityKey = matchingLineItem.EntityKey,
                    Type = matchingLineItem.Type,
                    Route = matchingLineItem.Route,
                    Quantities = actionLineItem.Quantities,
                    PlannedQuantities = actionLineItem.PlannedQuantities,
                    OverQuantities = actionLineItem.OverQuantities,
                    ShortQuantities = actionLineItem.ShortQuantities,
                    DamagedQuantities = actionLineItem.DamagedQuantities
                });
            }

			return items;
		}

        #endregion
        #region EntityResources

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.OrderEntityTitlePlural,
			TitleSingular = ProjectResources.OrderEntityTitleSingular,
			IconImageSmall = ProjectResources.OrderIconImageSmall,
			ImportIconImage = ProjectResources.OrderImportIconImage,
			FunctionalGroup = null,
			HasPermissions = false,
			HasImportOptions = false,
			IsCacheable = false
		};
		#endregion
	}
}
