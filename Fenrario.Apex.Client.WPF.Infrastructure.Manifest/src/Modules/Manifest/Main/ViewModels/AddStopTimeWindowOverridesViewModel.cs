/*
 * Dialog view model that collects one set of time-window overrides and applies it to the orders
 * behind a list of serviceable stops. Populate stores the stops and, only when there is exactly
 * one, pre-fills the child detail list with that stop's service windows and its first open/close
 * detail. The add command is enabled only when there are unsaved changes. It reloads routes for
 * stops whose actions were not loaded, looks up each stop's orders by key, writes the list's items
 * onto each transfer or simple order, saves them in one call, and then closes the dialog even if
 * something failed.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class AddStopTimeWindowOverridesViewModel : BaseDialogViewModel
    {
        private readonly OrderDataService _orderDataService;
        private readonly RouteDataService _routeDataService;
        private readonly IUserMessageService _userMessageService;
        private readonly Common.Foundation.Interfaces.ICustomLogger _logger;

        public AddStopTimeWindowOverridesViewModel(
            OrderDataService orderDataService,
            RouteDataService routeDataService,
            IUserMessageService userMessageService,            
            IEntityDetailListViewModel<TimeWindowClientDetail> twOverridesDetailListViewModel,
            Common.Foundation.Interfaces.ICustomLogger logger)
        {
            _orderDataService = orderDataService;
            _routeDataService = routeDataService;
            _userMessageService = userMessageService;
            _logger = logger;

            _logger.SetLoggerName(GetType());

            ServiceWindowOverrideDetailsListViewModel = twOverridesDetailListViewModel;
            // Saving in the child list needs both the order save permission and the service-window
            // permission, and both are read once, at construction.
            ServiceWindowOverrideDetailsListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Order)) && AllowModifyServiceWindow;
            // The child list starts out empty in the Existing state, and it stays that way unless
            // Populate receives exactly one stop.
            twOverridesDetailListViewModel.Populate(new List<TimeWindowClientDetail>(), Presentation.Interfaces.EntityEditState.Existing);
            ServiceWindowOverrideDetailsListViewModel.AllowMultiEdit = false;
            AddChild(twOverridesDetailListViewModel);

            //set title
            TitleInfo.Title = ProjectResources.AddStopServiceWindowTitle;

            InitializeCommands();
        }

        public List<ServiceableStop> ServiceableStops { get; private set; }
        public IEntityDetailListViewModel<TimeWindowClientDetail> ServiceWindowOverrideDetailsListViewModel { get; private set; }
        public ICommand AddServiceWindowCommand { get; private set; }
        public bool AllowModifyServiceWindow => UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow);

        public void Populate(List<ServiceableStop> serviceableStops)
        {
            ServiceableStops = serviceableStops;
            // With zero or several stops nothing is pre-filled, so the user enters the windows
            // from scratch and they are applied to every stop alike.
            if (ServiceableStops.Count == 1)
            {
                ServiceableStop stop = ServiceableStops.Single();

                var list = new List<TimeWindowClientDetail>();
                var serviceWindows = stop.ServiceWindowDetails.Select(sw => sw.DailyTimePeriod).ToList();
                var serviceWindowDetails = new TimeWindowClientDetail { ServiceWindows = new List<ServiceWindowDetail>() };
                // Each DailyTimePeriod is wrapped in a new ServiceWindowDetail rather than reusing
                // the stop's own detail objects.
                serviceWindows.ForEach(sw => serviceWindowDetails.ServiceWindows.Add(new ServiceWindowDetail { DailyTimePeriod = sw }));
                if (stop.OpenCloseDetails != null && stop.OpenCloseDetails.Any())
                {
                    // Only the first open/close detail is carried over; any further entries are
                    // not shown.
                    serviceWindowDetails.OpenCloseDetail = stop.OpenCloseDetails.First();
                }
                list.Add(serviceWindowDetails);
                ServiceWindowOverrideDetailsListViewModel.Populate(list, Presentation.Interfaces.EntityEditState.Existing);
            }
        }

        private void InitializeCommands()
        {
            AddServiceWindowCommand = new DelegateCommandEx(AddServiceWindowExecute, CanAddServiceWindowExecute, _logger);
        }

        private void AddServiceWindowExecute(object o)
        {
            try
            {
                var ordersToSave = new List<Order>();
                if (ServiceableStops.Any())
                {
                    // This must run before the loop, because the loop reads stop.Actions and a
                    // stop loaded without actions would fail there.
                    RefreshServiceableStopsIfNeeded();
                    foreach (var stop in ServiceableStops)
                    {
                        var orderKeys = stop.Actions.Select(sa => sa.Task.OrderEntityKey).ToList();
                        var orders = _orderDataService.RetrieveEntitiesByKeys(orderKeys);
                        foreach (Order order in orders)
                        {
                            switch (order.Type)
                            {
                                case OrderType.Transfer:
                                    var transferOrder = order as TransferOrder;
                                    if (transferOrder != null)
                                    {
                                        // The stop's location decides which side of the transfer
                                        // gets the overrides. For an order moving from A to B, a
                                        // stop at B sets the delivery overrides and a stop at A
                                        // sets the pickup overrides. The order's existing
                                        // open/close and service-window overrides for that side
                                        // are passed back unchanged.
                                        if (transferOrder.DeliveryLocation.Equals(stop.ServiceLocation))
                                        {
                                            // Each order gets its own array, but the
                                            // TimeWindowClientDetail objects in it are the same
                                            // instances shared across all orders.
                                            transferOrder.SetDeliveryTimeWindowClientDetailOverrides(
                                                 new List<TimeWindowClientDetail>(ServiceWindowOverrideDetailsListViewModel.Items).ToArray(),
                                                 transferOrder.DeliveryOpenCloseOverrides,
                                                 transferOrder.DeliveryServiceWindowOverrides);
                                        }
                                        else
                                        {
                                            transferOrder.SetPickupTimeWindowClientDetailOverrides(
                                                 new List<TimeWindowClientDetail>(ServiceWindowOverrideDetailsListViewModel.Items).ToArray(),
                                                 transferOrder.PickupOpenCloseOverrides,
                                                 transferOrder.PickupServiceWindowOverrides);
                                        }

                                        // Nothing is de-duplicated, so an order reached through
                                        // two stops is updated twice and added twice.
                                        ordersToSave.Add(transferOrder);
                                    }
                                    break;
                                // Every non-transfer type falls here, and an order that is not a
                                // SimpleOrder is skipped without notice.
                                default:
                                    var simpleOrder = order as SimpleOrder;
                                    if (simpleOrder != null)
                                    {
                                        simpleOrder.SetTimeWindowClientDetailOverrides(
                                            new List<TimeWindowClientDetail>(ServiceWindowOverrideDetailsListViewModel.Items).ToArray(),
                                            simpleOrder.OpenCloseOverrides,
                                            simpleOrder.ServiceWindowOverrides);
                                        ordersToSave.Add(simpleOrder);
                                    }
                                    break;
                            }
                        }
                    }
                }

                // All updated orders go out in one SaveOrder call, and nothing is saved if no
                // order matched.
                if (ordersToSave.Any())
                {
                    _orderDataService.SaveOrder(ordersToSave);
                }
            }
            catch (System.Exception ex)
            {
                // Failures while reloading, updating or saving all end here, and the user sees
                // only a generic error.
                _logger.LogError("Unexpected error in AddServiceWindowExecute()", ex);
                _userMessageService.ShowErrorMessage(ProjectResources.UnexpectedErrorError);
            }

            // This runs on both success and failure, so the dialog always closes once the command
            // has executed.
            FireRequestClose(o);
        }

        /// <summary>
        /// Only the first serviceable stop of each distinct route is checked to decide whether that
        /// route needs reloading. The flagged routes are then fetched with stops and actions.
        /// ServiceableStops is rebuilt in its original order: stops that already have actions are
        /// kept, and the others are replaced by the same-keyed stop from the reloaded routes. A
        /// stop whose key is found in no reloaded route drops out of the list.
        /// </summary>
        private void RefreshServiceableStopsIfNeeded()
        {
            var retrievalInformation = new Infrastructure.Core.Interfaces.RetrievalInformation();
            // Distinct relies on Route equality, so stops sharing a route trigger one check and at
            // most one reload of that route.
            var routes = ServiceableStops.Select<Stop, Route>(s => s.Route).Distinct<Route>();
            var routesEntityKeysToRetrieve = new List<long>();
            foreach (var route in routes)
            {
                if (route.Stops.OfType<ServiceableStop>().First().Actions == null)
                {
                    routesEntityKeysToRetrieve.Add(route.EntityKey);
                }
            }

            var propertyOptions = ManifestPropertyOptionsTool.RoutesWithStopsWithActions;
            if (routesEntityKeysToRetrieve.Any())
            {
                var retrievedRoutes = _routeDataService.RetrieveEntitiesByKeys(routesEntityKeysToRetrieve, propertyOptions, retrievalInformation);
                var stops = new List<ServiceableStop>();
                foreach (var stop in ServiceableStops)
                {
                    if (stop.Actions == null)
                    {
                        foreach (var route in retrievedRoutes)
                        {
                            foreach (var s in route.ServiceableStops)
                            {
                                if (s.EntityKey == stop.EntityKey)
                                {
                                    stops.Add(s);
                                    // This break leaves only the inner loop, so the search still
                                    // continues through the remaining retrieved routes.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        stops.Add(stop);
                    }
                }
                // The list is replaced only when something was reloaded; otherwise the original
                // stops stay as they were.
                ServiceableStops = stops;
            }
        }

        private bool CanAddServiceWindowExecute(object o)
        {
            // The untouched pre-filled windows cannot be applied until the user edits something.
            return HasUnsavedChanges;
        }
    }
}
