/*
 * Runs a panel that creates a simple order and places it on an existing route relative to a
 * clicked stop. Populate either copies a StopOrder into a fresh SimpleOrder or starts a blank one,
 * then feeds it to the embedded InsertSimpleOrderViewModel, which holds the editable fields;
 * several properties here just forward to that child. The create command saves the order through
 * OrderDataService and moves it onto the route with IRouteManipulationService, depending on the
 * stop. It then re-reads the route to find the sequence number to report, sets EntitySavedMessage,
 * publishes refresh events and refills the child for the next entry. _repopulatingView is set
 * around the child Populate calls, so the child's change notifications don't clear the message or
 * recompute InsertingOrder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public sealed class CreateRoutedSimpleOrderViewModel : EditableViewModel,
        ICreateRoutedSimpleOrderViewModel
    {
        /// <summary>
        /// When set, each create turns IsNewOrder off on the child afterwards.
        /// </summary>
        private bool _addOrdersMode;
        private readonly InsertSimpleOrderViewModel _insertSimpleOrderViewModel;
        /// <summary>
        /// Notification text shown after a save; it is cleared whenever the child reports a change
        /// to any property other than IsNewOrder.
        /// </summary>
        private string _entitySavedMessage;
        /// <summary>
        /// The order last shown or saved. Its TimeWindowClientDetailOverrides are copied into each
        /// order being saved, and after a save it holds that saved order so the next entry can be
        /// cloned from it.
        /// </summary>
        private SimpleOrder _simpleOrder;
        /// <summary>
        /// True when the new order should join AssociatedStop rather than form a new stop; it also
        /// selects ButtonText.
        /// </summary>
        private bool _insertingOrder;
        /// <summary>
        /// Guard that makes InsertSimpleOrderViewModelOnPropertyChanged ignore notifications raised
        /// while the child is being refilled.
        /// </summary>
        private bool _repopulatingView;

        private readonly RoutePropertyOptions _routePropertyOptions;
        private readonly bool _combineOrdersEnabled;

        private readonly OrderDataService _orderDataService;
        private readonly RouteDataService _routeDataService;
        private readonly IRouteManipulationService _routeManipulationService;
        private readonly IEventAggregator _eventAggregator;

        public CreateRoutedSimpleOrderViewModel(IRouteManipulationService routeManipulationService,
            OrderDataService orderDataService, InsertSimpleOrderViewModel insertSimpleOrderViewModel, IEventAggregator eventAggregator,
            RouteDataService routeDataService, ICustomLogger customLogger)
        {
            // Setup the title for the entity panel
            TitleInfo.Title = ProjectResources.CreateRoutedSimpleOrderTitle;
            _routeManipulationService = routeManipulationService;
            _orderDataService = orderDataService;
            _insertSimpleOrderViewModel = insertSimpleOrderViewModel;
            _eventAggregator = eventAggregator;
            _routeDataService = routeDataService;

            // Read once from the region; when enabled, an order whose service location equals the
            // clicked stop's location is placed on that stop.
            _combineOrdersEnabled = SingleRegionContext.Current.Region.CombineOrders.Enabled;

            // The route is fetched with stops and the origin depot key, which is what the stop
            // counting and sequence lookup read.
            _routePropertyOptions = new RoutePropertyOptions
            {
                Stops = true,
                OriginDepotEntityKey = true,
            };

            var customLoggerViewModel = customLogger;
            customLoggerViewModel.SetLoggerName(GetType());

            CreateAndAddCommand = new DelegateCommandEx(CreateAndAddSimpleOrderExecute,
                CanCreateAndAddSimpleOrderExecute, customLoggerViewModel);
            Close = new DelegateCommandEx(CancelExecute,
                CanCancelExecute, customLoggerViewModel);

            InsertingOrder = false;
            _repopulatingView = false;

            _insertSimpleOrderViewModel.PropertyChanged += InsertSimpleOrderViewModelOnPropertyChanged;
        }

        private void InsertSimpleOrderViewModelOnPropertyChanged(object sender,
            PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Refills set many child properties; without this guard each one would clear
            // EntitySavedMessage.
            if (_repopulatingView)
                return;

            if (propertyChangedEventArgs.PropertyName.Equals("ServiceLocation"))
            {
                // For example, picking the clicked stop's own location makes InsertingOrder true
                // and the button reads as an order insert; any other location makes it false (a
                // new stop). The static Equals tolerates a null location.
                InsertingOrder = Equals(_insertSimpleOrderViewModel.ServiceLocation, AssociatedStop.Location);
                OnPropertyChanged("ButtonText");
            }
            // Any user edit except toggling IsNewOrder hides the message from the previous save.
            if (!propertyChangedEventArgs.PropertyName.Equals("IsNewOrder"))
                EntitySavedMessage = string.Empty;
        }

        #region Commands

        public ICommand CreateAndAddCommand { get; set; }
        public ICommand Close { get; set; }

        #endregion

        public Stop AssociatedStop { get; set; }

        public event Action<object> RequestClose;

        /// <summary>
        /// Because the InsertingOrder branch returns early, the routing session and the
        /// HasUnsavedChanges reset at the end are reached only when a blank order is started.
        /// </summary>
        public void Populate(Route route, Placement placement)
        {
            // If we have an assigned order, then go ahead and populate it.
            if (InsertingOrder)
            {
                if (Order != null)
                {
                    _simpleOrder = new SimpleOrder();
                    _simpleOrder.Session = Order.Session;
                    _simpleOrder.ServiceLocation = Order.ServiceableStop.ServiceLocation;
                    _simpleOrder.BeginDate = Order.BeginDate;
                    _simpleOrder.EndDate = Order.EndDate;
                    _simpleOrder.RegionEntityKey = Order.RegionEntityKey;
                    _simpleOrder.OrderClass = Order.OrderClass;
                    _simpleOrder.Selector = Order.Selector;
                    _simpleOrder.LineItems = Order.LineItems;
                    _simpleOrder.RequiredRouteOrigin = Order.RequiredRouteOrigin;
                    _simpleOrder.PreferredRouteIdentifierOverride = Order.PreferredRouteIdentifierOverride;

                    // A second SimpleOrder built from the StopOrder supplies the time window
                    // client detail overrides; the open/close and service window overrides passed
                    // alongside are the fresh order's own.
                    var simpleOrderFromOrder = new SimpleOrder(Order);
                    _simpleOrder.SetTimeWindowClientDetailOverrides(simpleOrderFromOrder.TimeWindowClientDetailOverrides,
                        _simpleOrder.OpenCloseOverrides, _simpleOrder.ServiceWindowOverrides);

                    // A RegionEntityKey of 0 is treated as unset and replaced with the current
                    // region's key from the service locator.
                    if (_simpleOrder.RegionEntityKey == 0)
                    {
                        SingleRegionContext regionContext = ServiceLocator.Current.GetInstance<SingleRegionContext>();
                        _simpleOrder.RegionEntityKey = regionContext.RegionEntityKey.Value;
                    }

                    _repopulatingView = true;
                    _insertSimpleOrderViewModel.Populate(_simpleOrder, EntityEditState.New, null);
                    _repopulatingView = false;
                }
                else
                {
                    _repopulatingView = true;
                    // With no source order, the child is refilled from the kept _simpleOrder, such
                    // as the one saved by the previous create.
                    _insertSimpleOrderViewModel.Populate(_simpleOrder, EntityEditState.New, null);
                    _repopulatingView = false;
                }
                return;
            }
            else
            {
                _simpleOrder = new SimpleOrder();
                _repopulatingView = true;
                _insertSimpleOrderViewModel.Populate(_simpleOrder, EntityEditState.New, null);
                _repopulatingView = false;
            }

            // Need to set the routing session in the VM before populating it
            if (route.RoutingSession != null)
                _insertSimpleOrderViewModel.RoutingSession = (DailyRoutingSession) route.RoutingSession;

            // Cleared after the child has been filled so the panel opens without pending changes.
            HasUnsavedChanges = false;
        }

        public IEntityViewModel<SimpleOrder> SimpleOrderViewModel
        {
            get { return _insertSimpleOrderViewModel; }
        }

        /// <summary>
        /// Validation is delegated entirely to the child. Its error content is shown only when it
        /// is a string; otherwise ValidationInfoString becomes null.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = _insertSimpleOrderViewModel.Validate();
            ValidationInfoString = result.ErrorContent as string;
            return result;
        }

        /// <summary>
        /// The create button is enabled only while the base IsValid reports the panel valid.
        /// </summary>
        private bool CanCreateAndAddSimpleOrderExecute(object o)
        {
            return IsValid;
        }

        /// <summary>
        /// Forwarded so the base validation machinery drives the child's validation flag directly.
        /// </summary>
        public override bool NeedsValidation
        {
            get { return _insertSimpleOrderViewModel.NeedsValidation; }
            set { _insertSimpleOrderViewModel.NeedsValidation = value; }
        }

        public bool IsNewOrder
        {
            get { return _insertSimpleOrderViewModel.IsNewOrder; }
            set { _insertSimpleOrderViewModel.IsNewOrder = value; }
        }

        public ServiceLocation ServiceLocation
        {
            get { return _insertSimpleOrderViewModel.ServiceLocation; }
            set { _insertSimpleOrderViewModel.ServiceLocation = value; }
        }

        public bool InsertingOrder
        {
            get { return _insertingOrder; }
            set
            {
                if (_insertingOrder == value)
                    return;
                _insertingOrder = value;
                OnPropertyChanged("InsertingOrder");
                OnPropertyChanged("ButtonText");
            }
        }

        public StopOrder Order { get; set; }

        #region Properties

        public string Title
        {
            get { return TitleInfo.Title; }
            set { TitleInfo.Title = value; }
        }

        /// <summary>
        /// Switches between the insert-order and insert-stop captions; the InsertingOrder setter
        /// and the ServiceLocation handler raise its change notification.
        /// </summary>
        public string ButtonText
        {
            get
            {
                if (InsertingOrder)
                    return CreateRoutedSimpleOrderView.InsertOrderCaption;
                else
                    return CreateRoutedSimpleOrderView.InsertStopCaption;
            }
        }

        public string EntitySavedMessage
        {
            get { return _entitySavedMessage; }
            set
            {
                if (_entitySavedMessage != value)
                {
                    _entitySavedMessage = value;
                    OnPropertyChanged("EntitySavedMessage");
                }
            }
        }

        #endregion

        private void CreateAndAddSimpleOrderExecute(object o)
        {
            // On a successful save, CreateAndAddSimpleOrderToRoute sets InsertingOrder to true, so
            // the Cloned branch below is then taken. If the save didn't return exactly one result,
            // InsertingOrder keeps its prior value.
            CreateAndAddSimpleOrderToRoute();

            // After adding a new order, repopulate with an entity representing a simple order with the same attributes (status)
            // as the one that was just added
            if (InsertingOrder)
            {
                _repopulatingView = true;
                _insertSimpleOrderViewModel.Populate(_simpleOrder, EntityEditState.Cloned, null);
                _repopulatingView = false;
                InsertingOrder = true;
                OnPropertyChanged("ButtonText");
            }
            else
            {
                // A blank order replaces the kept one, so the next entry starts empty.
                _simpleOrder = new SimpleOrder();
                _repopulatingView = true;
                _insertSimpleOrderViewModel.Populate(_simpleOrder, EntityEditState.New, null);
                _repopulatingView = false;
            }

            // In add-orders mode, each entry after a create is marked as not a new order.
            if (AddOrdersMode)
                IsNewOrder = false;
        }

        public bool AddOrdersMode
        {
            get { return _addOrdersMode; }
            set
            {
                if (_addOrdersMode == value)
                    return;
                _addOrdersMode = value;
                OnPropertyChanged("AddOrdersMode");
            }
        }

        private void CreateAndAddSimpleOrderToRoute()
        {
            // gather values from view to submit
            var simpleOrder = new SimpleOrder();
            // The child's current field values are written into a new SimpleOrder rather than into
            // _simpleOrder, so the kept order is untouched until the save succeeds.
            _insertSimpleOrderViewModel.PrepareItem(ref simpleOrder);
            simpleOrder.SetTimeWindowClientDetailOverrides(_simpleOrder.TimeWindowClientDetailOverrides,
                simpleOrder.OpenCloseOverrides, simpleOrder.ServiceWindowOverrides);
            simpleOrder.Action = ActionType.Create;

            // save order
            string orderIdentifier = simpleOrder.Identifier;
            var orderList = new List<Order> {simpleOrder};
            // Define PropertyOptions here because we want certain values to be populatedin the future (LineItems, Quantities)
            var opts = new OrderPropertyOptions();
            opts.EnableAllProperties();
            var results = _orderDataService.SaveOrder(orderList);

            // Any count other than exactly one ends the method here, with no placement, message,
            // refresh or state change.
            if (results.Count != 1)
                return; // just assume that it saved okay.

            // The saved order is kept, with its quantities and line items emptied, so a clone of
            // it for the next entry carries over the other attributes only.
            _simpleOrder = simpleOrder;
            _simpleOrder.DeliveryQuantities = new Quantities();
            _simpleOrder.PickupQuantities = new Quantities();
            _simpleOrder.LineItems = new List<LineItem>().ToArray();

            // The route is read before the move so the stop count can later show whether a new
            // stop was created; a missing route counts as zero stops.
            var route = _routeDataService.RetrieveEntityByKey(AssociatedStop.Route.EntityKey, _routePropertyOptions);

            int routeStopCount = 0;
            if (route != null)
                routeStopCount = route.Stops.Length;

            // insert the order where we clicked, or at the end of route.
            OnStopPlacement onStopPlacement = null;
            // Placement is chosen in order: the insert-order case goes after the clicked stop; a
            // matching location with combining enabled also goes after it; a clicked departure
            // depot sends the order to the start of the route; anything else goes after the stop
            // as a new stop. Only the first two cases set onStopPlacement, which selects the
            // sequence search below.
            if (InsertingOrder)
            {
                onStopPlacement = new OnStopPlacement
                {
                    StopEntityKey = AssociatedStop.EntityKey,
                    Place = OnStopPlacement.Position.After
                };
                onStopPlacement.RouteInstance = AssociatedStop.Route.DomainInstance;
                _routeManipulationService.MoveOrders(results, onStopPlacement, AssociatedStop.Route);
            }
            else if (AssociatedStop.Location != null && AssociatedStop.Location.Equals(_insertSimpleOrderViewModel.ServiceLocation) && _combineOrdersEnabled)
            {
                onStopPlacement = new OnStopPlacement
                {
                    StopEntityKey = AssociatedStop.EntityKey,
                    Place = OnStopPlacement.Position.After
                };
                onStopPlacement.RouteInstance = AssociatedStop.Route.DomainInstance;
                _routeManipulationService.MoveOrders(results, onStopPlacement, AssociatedStop.Route);                
            }
            else if (AssociatedStop.Type == ClientStopType.DepartureDepotStop)
            {
                _routeManipulationService.MoveOrdersToStartOfRoute(results, AssociatedStop.Route);
            }
            else
            {
                _routeManipulationService.MoveOrdersAfterStop(results, AssociatedStop);
            }
            // retrieve the route again.
            var reroute = _routeDataService.RetrieveEntityByKey(AssociatedStop.Route.EntityKey, _routePropertyOptions);
            if (reroute == null)
                return;

            int followingSequence = 0;
            // This check comes before the placement kind, so a clicked stop at the origin depot
            // always resolves to the first stop of the refreshed route.
            if (reroute.OriginDepot.Equals((AssociatedStop.Location)))  // insert-at-depot scanario
                AssociatedStop = reroute.Stops[0];
            else if (onStopPlacement != null && onStopPlacement.Place == OnStopPlacement.Position.After)
            {
                // we need to find the stop with the just-inserted order on it - order called the service
                foreach (var stop in reroute.Stops)
                {
                    // AssociatedStop is swapped for the refreshed instance that equals it, so
                    // later reads see the post-move data.
                    if (AssociatedStop.Equals(stop))
                    {
                        AssociatedStop = stop;
                        break;
                    }
                }
                // let's increment the physical sequence while there's not another stop there - possible for Selectable routes
                var associatedSequenceNumber = ((ServiceableStop)AssociatedStop).SequenceNumber;
                if (associatedSequenceNumber.HasValue)
                {
                    for (int i = associatedSequenceNumber.Value - 1; i < reroute.Stops.Length; i++)
                    {
                        var stop = reroute.Stops[i] as ServiceableStop;
                        if (stop != null)
                        {
                            // The double negation means "some order on this stop has the saved
                            // identifier".
                            if (!stop.StopOrders.All(order => order.Identifier != orderIdentifier))
                            {
                                // we found the order being added to the stop
                                followingSequence = stop.SequenceNumber != null ? stop.SequenceNumber.GetValueOrDefault() : i + 1;
                                break;
                            }
                        }
                    }
                }
            }
            else {
                // find the destination stop physically for the anchor stop passed in.  The anchor stop doesn't have the order
                for (int i = 0; i < reroute.Stops.Length; i++)
                {
                    if (AssociatedStop.Equals(reroute.Stops[i]))
                    {
                        if (i < reroute.Stops.Length - 1)
                        {
                            i++;
                        }
                        AssociatedStop = reroute.Stops[i];
                        break;
                    }
                }
            }

            // find the sequence to display to the user.
            int moveToSequence = -1;
            var serviceableStop = AssociatedStop as ServiceableStop;
            if (serviceableStop != null && serviceableStop.PlannedSequenceNumber != null)
            {
                moveToSequence = serviceableStop.PlannedSequenceNumber.Value;
            }
            if (moveToSequence < followingSequence)
                moveToSequence = followingSequence;

            // show notification bar
            if (routeStopCount < reroute.Stops.Length)
            {
                EntitySavedMessage = string.Format(CreateRoutedSimpleOrderView.NewStopCaption, moveToSequence,
                    _insertSimpleOrderViewModel.ServiceLocation, _insertSimpleOrderViewModel.Identifier);
            }
            else
            {
                EntitySavedMessage = string.Format(CreateRoutedSimpleOrderView.NewOrderCaption,
                    _insertSimpleOrderViewModel.Identifier, moveToSequence, _insertSimpleOrderViewModel.ServiceLocation);
            }

            // After a save the panel stays in insert mode with no source order, so the next
            // Populate refills the child from the saved _simpleOrder.
            InsertingOrder = true;
            Order = null;

            // Refresh unassigned orders and unassigned order groups
            _eventAggregator.GetEvent<RefreshOrdersEvent>().Publish(null);
            _eventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().Publish(null);
        }

        private bool CanCancelExecute(object o)
        {
            return true;
        }

        private void CancelExecute(object o)
        {
            FireRequestClose(o);
        }

        /// <summary>
        /// RequestClose is raised before Dispose, so subscribers see the view model before it is
        /// disposed; it should not be used after closing.
        /// </summary>
        private void FireRequestClose(object o)
        {
            if (RequestClose != null)
                RequestClose(o);

            Dispose();
        }
    }
}
