/*
 * Maintains a pick list of map-selected objects, split into seven observable collections:
 * territories, recurring orders, routes, stops, daily orders, route templates and serviceable stop
 * templates. Selections arrive through MapSelectedItemsChangedHandler or SetSelectedItems.
 * SetSelectedItems sorts the items by type and runs exactly one Select* routine, chosen by a
 * priority chain gated by the tab-enabled flags. Each routine prunes its collections to the new
 * selection, keeps only items found in PlottedData, adds the missing ones, picks a tab and clears
 * collections that do not belong with that selection. Selections this class computes itself are
 * sent back out through SelectedItemsChanged, and unplot, deselect and a session context change
 * empty the lists.
 */
using DevExpress.Xpf.CodeView;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class PickListViewModel : BaseViewModel, ISynchronizedSelectionAware, IPickListViewModel
    {
        /// <summary>
        /// Tab flags come in pairs. The ...Enabled flag decides whether SetSelectedItems may route
        /// a selection into that tab's collection. The Show... flag is a separate visibility
        /// property with the same change-only notification.
        /// </summary>
        private bool _territoryTabEnabled;
        private bool _recurringOrderTabEnabled;
        private bool _routeTabEnabled;
        private bool _stopTabEnabled;
        private bool _dailyOrderTabEnabled;
        private bool _showTerritoryTab;
        private bool _showRecurringOrderTab;
        private bool _showRouteTab;
        private bool _showStopTab;
        private bool _showDailyOrderTab;
        private bool _routeTemplateTabEnabled;
        private bool _showRouteTemplateTab;
        private bool _stopTemplateTabEnabled;
        private bool _showStopTemplateTab;
        private int _selectedTabIndex;
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// These are the positions assigned to SelectedTabIndex by the Select* routines, each
        /// naming the collection that routine filled. For example, SelectStops sets StopTabIndex
        /// (3) and SelectStopTemplates sets ServiceableStopTemplateTabIndex (6).
        /// </summary>
        public const int TerritoryTabIndex = 0;
        public const int RecurringOrderTabIndex = 1;
        public const int RouteTabIndex = 2;
        public const int StopTabIndex = 3;
        public const int DailyOrderTabIndex = 4;
        public const int RouteTemplateTabIndex = 5;
        public const int ServiceableStopTemplateTabIndex = 6;

        /// <summary>
        /// This is the reference set of what is currently plotted, and every Select* routine drops
        /// selected items not found here. Stops and stop templates count as plotted when they
        /// appear in the Stops of a plotted route or route template. The constructor creates it
        /// empty, and the internal setter lets other code in the assembly replace it.
        /// </summary>
        internal PlottedData PlottedData { get; set; }
        /// <summary>
        /// The Select* routines edit these collections in place with Remove and Add rather than
        /// replacing them. The instances created in the constructor therefore stay bound and raise
        /// per-item change notifications.
        /// </summary>
        public ObservableCollection<Territory> Territories { get; set; }
        public ObservableCollection<RecurringOrder> RecurringOrders { get; set; }
        public ObservableCollection<Route> Routes { get; set; }
        public ObservableCollection<Stop> Stops { get; set; }
        public ObservableCollection<DailyOrderContainer> DailyOrders { get; set; }
        public ObservableCollection<RouteTemplate> RouteTemplates { get; set; }
        public ObservableCollection<ServiceableStopTemplate> ServiceableStopTemplates { get; set; }

        /// <summary>
        /// The setter raises PropertyChanged only on an actual change, so routines can assign the
        /// same index again without a redundant notification.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return _selectedTabIndex; }
            set
            {
                if (value != _selectedTabIndex)
                {
                    _selectedTabIndex = value;
                    OnPropertyChanged(nameof(SelectedTabIndex));
                }
            }
        }

        /// <summary>
        /// When false, selected territories skip both territory branches of SetSelectedItems and
        /// fall through to later branches or to the final clear.
        /// </summary>
        public bool TerritoryTabEnabled
        {
            get
            {
                return _territoryTabEnabled;
            }
            set
            {
                if (_territoryTabEnabled != value)
                {
                    _territoryTabEnabled = value;
                    OnPropertyChanged(nameof(TerritoryTabEnabled));
                }
            }
        }

        public bool ShowTerritoryTab
        {
            get
            {
                return _showTerritoryTab;
            }
            set
            {
                if (_showTerritoryTab != value)
                {
                    _showTerritoryTab = value;
                    OnPropertyChanged(nameof(ShowTerritoryTab));
                }
            }
        }

        /// <summary>
        /// This flag gates both recurring-order pair branches and the single recurring-order branch
        /// of SetSelectedItems.
        /// </summary>
        public bool RecurringOrderTabEnabled
        {
            get
            {
                return _recurringOrderTabEnabled;
            }
            set
            {
                if (_recurringOrderTabEnabled != value)
                {
                    _recurringOrderTabEnabled = value;
                    OnPropertyChanged(nameof(RecurringOrderTabEnabled));
                }
            }
        }

        public bool ShowRecurringOrderTab
        {
            get
            {
                return _showRecurringOrderTab;
            }
            set
            {
                if (_showRecurringOrderTab != value)
                {
                    _showRecurringOrderTab = value;
                    OnPropertyChanged(nameof(ShowRecurringOrderTab));
                }
            }
        }

        /// <summary>
        /// This flag gates the route+stop branch and the route-only branch.
        /// </summary>
        public bool RouteTabEnabled
        {
            get
            {
                return _routeTabEnabled;
            }
            set
            {
                if (_routeTabEnabled != value)
                {
                    _routeTabEnabled = value;
                    OnPropertyChanged(nameof(RouteTabEnabled));
                }
            }
        }

        public bool ShowRouteTab
        {
            get
            {
                return _showRouteTab;
            }
            set
            {
                if (_showRouteTab != value)
                {
                    _showRouteTab = value;
                    OnPropertyChanged(nameof(ShowRouteTab));
                }
            }
        }

        /// <summary>
        /// This flag gates the recurring order+stop branch, the stop-only branch and the map-point
        /// fallback to recurring stops.
        /// </summary>
        public bool StopTabEnabled
        {
            get
            {
                return _stopTabEnabled;
            }
            set
            {
                if (_stopTabEnabled != value)
                {
                    _stopTabEnabled = value;
                    OnPropertyChanged(nameof(StopTabEnabled));
                }
            }
        }

        public bool ShowStopTab
        {
            get
            {
                return _showStopTab;
            }
            set
            {
                if (_showStopTab != value)
                {
                    _showStopTab = value;
                    OnPropertyChanged(nameof(ShowStopTab));
                }
            }
        }

        /// <summary>
        /// This flag gates the route+stop branch, the stop/unassigned branch, the container branch
        /// and the first map-point branch.
        /// </summary>
        public bool DailyOrderTabEnabled
        {
            get
            {
                return _dailyOrderTabEnabled;
            }
            set
            {
                if (_dailyOrderTabEnabled != value)
                {
                    _dailyOrderTabEnabled = value;
                    OnPropertyChanged(nameof(DailyOrderTabEnabled));
                }
            }
        }

        public bool ShowDailyOrderTab
        {
            get
            {
                return _showDailyOrderTab;
            }
            set
            {
                if (_showDailyOrderTab != value)
                {
                    _showDailyOrderTab = value;
                    OnPropertyChanged(nameof(ShowDailyOrderTab));
                }
            }
        }

        /// <summary>
        /// This flag gates the route template+stop template pair branch and the route-template-only
        /// branch.
        /// </summary>
        public bool RouteTemplateTabEnabled
        {
            get => _routeTemplateTabEnabled;
            set
            {
                if (_routeTemplateTabEnabled != value)
                {
                    _routeTemplateTabEnabled = value;
                    OnPropertyChanged(nameof(RouteTemplateTabEnabled));
                }
            }
        }

        public bool ShowRouteTemplateTab
        {
            get 
            {
                return _showRouteTemplateTab; 
            }
            set
            {
                if(_showRouteTemplateTab != value)
                {
                    _showRouteTemplateTab = value;
                    OnPropertyChanged(nameof(ShowRouteTemplateTab));
                }
            }
        }

        /// <summary>
        /// This flag gates the pair branch and the stop-template-only branch.
        /// </summary>
        public bool StopTemplateTabEnabled
        {
            get => _stopTemplateTabEnabled;
            set
            {
                if (_stopTemplateTabEnabled != value)
                {
                    _stopTemplateTabEnabled = value;
                    OnPropertyChanged(nameof(StopTemplateTabEnabled));
                }
            }
        }

        public bool ShowStopTemplateTab
        {
            get
            {
                return _showStopTemplateTab;
            }
            set
            {
                if (_showStopTemplateTab != value)
                {
                    _showStopTemplateTab = value;
                    OnPropertyChanged(nameof(ShowStopTemplateTab));
                }
            }
        }

        /// <summary>
        /// Raised at the end of every SetSelectedItems call, whichever branch ran, including the
        /// branch that clears everything.
        /// </summary>
        public event EventHandler ItemsUpdated;

        /// <summary>
        /// Wraps the items in SelectedItemsChangedEventArgs and raises SelectedItemsChanged,
        /// reporting a selection this class derived itself (after unplot, or from map points).
        /// Nothing happens when no handler is attached.
        /// </summary>
        public void UpdateSelectedItems(IEnumerable<object> selectedItems)
        {
            SelectedItemsChangedEventArgs eventArgs = new SelectedItemsChangedEventArgs(selectedItems);
            SelectedItemsChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Adapts a collection-change notification from the map selection into a SetSelectedItems
        /// call.
        /// </summary>
        public void MapSelectedItemsChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
        {
            IList<object> selectedItems = null;

            // Add and Replace pass the new items, and Remove passes the items that were removed.
            // Reset, Move and any other action produce null, and the pick list is left as it is.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Replace:
                    selectedItems = e.NewItems.Cast<object>().ToList();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    selectedItems = e.OldItems.Cast<object>().ToList();
                    break;
                default:
                    selectedItems = null;
                    break;
            }

            if (selectedItems != null)
            {
                SetSelectedItems(selectedItems);
            }
        }

        /// <summary>
        /// Unplot-all clears territories, routes, stops and both template collections outright. It
        /// keeps recurring orders still in the Unassigned state and containers wrapping an
        /// UnassignedOrderGroup, then reports those kept items as the new selection.
        /// </summary>
        public void MapUnplotAllHandler(object sender, EventArgs e)
        {
            var remainingSelectedItems = new List<object>();

            Territories.Clear();
            Routes.Clear();
            Stops.Clear();
            RouteTemplates.Clear();
            ServiceableStopTemplates.Clear();

            if (RecurringOrders.Any())
            {
                // The survivors are copied to a list before Clear. The Where query is lazy and
                // would otherwise be evaluated against the already emptied collection.
                List<RecurringOrder> plottedUnassignedRecurringOrders = RecurringOrders.Where(ro => ro.State.Equals(OrderState.Unassigned)).ToList();

                RecurringOrders.Clear();

                if (plottedUnassignedRecurringOrders.Any())
                {
                    RecurringOrders.AddRange(plottedUnassignedRecurringOrders);
                    remainingSelectedItems.AddRange(plottedUnassignedRecurringOrders);
                }
            }

            if (DailyOrders.Any())
            {
                // We only want to keep any unassigned order groups
                List<DailyOrderContainer> unassignedDailyOrders = DailyOrders.Where(doc => doc.Item is UnassignedOrderGroup).ToList();

                // Clear followed by AddRange rebuilds the collection so only unassigned-group
                // containers remain.
                DailyOrders.Clear();

                if (unassignedDailyOrders.Any())
                {
                    DailyOrders.AddRange(unassignedDailyOrders);
                    // The selection receives the wrapped UnassignedOrderGroup objects rather than
                    // their containers. This is the same type SetSelectedItems sorts into
                    // unassignedOrderGroups.
                    remainingSelectedItems.AddRange(unassignedDailyOrders.Select(i => i.Item).ToList());
                }
            }

            // The dispatch goes through ThreadHelper.RunOnUI at Send, the highest dispatcher
            // priority. The list is always passed, so an unplot with nothing unassigned reports an
            // empty selection.
            ThreadHelper.RunOnUI(DispatcherPriority.Send, () =>
            {
                UpdateSelectedItems(remainingSelectedItems);
            });
        }

        /// <summary>
        /// Deselecting on the map empties all seven collections and raises neither ItemsUpdated nor
        /// SelectedItemsChanged.
        /// </summary>
        public void MapDeselectAllHandler(object sender, EventArgs e)
        {
            ClearObservableCollections();
        }

        /// <summary>
        /// This removes the constructor's subscription so the session-change handler stops running
        /// for this instance. The null check covers an instance whose aggregator was never set.
        /// </summary>
        protected override void OnDispose()
        {
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(RoutingSessionContextChangedEventHandler);
            }

            base.OnDispose();
        }

        /// <summary>
        /// Sorts the incoming selection by type and dispatches to one routine, with branch order
        /// setting precedence. For example, a Territory plus a Stop with the territory tab enabled
        /// goes to SelectTerritories, and the stops are ignored. Each combined pair is tested
        /// before its single forms.
        /// </summary>
        public void SetSelectedItems(IEnumerable<object> items)
        {
            // Each list is a fresh copy, so the Select* routines can prune them with RemoveAll
            // without touching the caller's sequence.
            var territories = items.OfType<Territory>().ToList();
            var recurringOrders = items.OfType<RecurringOrder>().ToList();
            var routes = items.OfType<Route>().ToList();
            var stops = items.OfType<Stop>().ToList();
            var unassignedOrderGroups = items.OfType<UnassignedOrderGroup>().ToList();
            var dailyOrderContainer = items.OfType<DailyOrderContainer>().ToList();
            var routeTemplates = items.OfType<RouteTemplate>().ToList();
            var stopTemplates = items.OfType<StopTemplate>().ToList();
            // MapPoint items are considered only after no typed object matched. The daily-order
            // reading of them wins over the recurring-stop reading when both tabs are enabled.
            var mapPoints = items.OfType<MapPoint>().ToList();

            if (territories.Any() && recurringOrders.Any() && TerritoryTabEnabled && RecurringOrderTabEnabled)
            {
                SelectTerritoriesAndRecurringOrders(items, territories, recurringOrders);
            }
            else if (recurringOrders.Any() && stops.Any() && RecurringOrderTabEnabled && StopTabEnabled)
            {
                SelectRecurringOrdersAndStops(items, stops, recurringOrders);
            }
            else if (territories.Any() && TerritoryTabEnabled)
            {
                SelectTerritories(territories);
            }
            else if (recurringOrders.Any() && RecurringOrderTabEnabled)
            {
                SelectRecurringOrders(recurringOrders);
            }
            else if (routes.Any() && stops.Any() && RouteTabEnabled && DailyOrderTabEnabled)
            {
                SelectRoutesAndDailyOrders(items, routes, stops);
            }
            else if (routes.Any() && RouteTabEnabled)
            {
                SelectRoutes(routes);
            }
            else if (stops.Any() && StopTabEnabled)
            {
                SelectStops(stops);
            }
            else if((stops.Any() || unassignedOrderGroups.Any()) && DailyOrderTabEnabled)
            {
                SelectStopsAndUnassigneds(stops, unassignedOrderGroups);
            }
            else if (dailyOrderContainer.Any() && DailyOrderTabEnabled)
            {
                SelectDailyOrderContainers(dailyOrderContainer);
            }
            else if (mapPoints.Any() && DailyOrderTabEnabled)
            {
                SelectDailyOrderContainersFromMapPoints(mapPoints);
            }
            else if (mapPoints.Any() && StopTabEnabled)
            {
                SelectRecurringStopsFromMapPoints(mapPoints);
            }
            else if (routeTemplates.Any() && stopTemplates.Any() && RouteTemplateTabEnabled && StopTemplateTabEnabled)
            {
                SelectRouteTemplatesAndStopTemplates(items, routeTemplates, stopTemplates);
            }
            else if (routeTemplates.Any() && RouteTemplateTabEnabled)
            {
                SelectRouteTemplates(routeTemplates);
            }
            else if (stopTemplates.Any() && StopTemplateTabEnabled)
            {
                SelectStopTemplates(stopTemplates);
            }
            else
            {
                ClearObservableCollections();
            }

            ItemsUpdated?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Raised by UpdateSelectedItems.
        /// </summary>
        public event SelectedItemsChangedEventHandler SelectedItemsChanged;

        /// <summary>
        /// Rebuilds RecurringOrders and Stops from the selection and clears Territories. The tab
        /// comes from the type of the last item. When SelectRecurringStopsFromMapPoints calls this,
        /// the items are MapPoint objects, so the test fails and the recurring-order tab (1) is
        /// chosen.
        /// </summary>
        private void SelectRecurringOrdersAndStops(IEnumerable<object> items, List<Stop> selectedStops, List<RecurringOrder> selectedRecurringOrders)
        {
            // This iterates over a snapshot, because removing from the ObservableCollection while
            // enumerating it directly would throw InvalidOperationException.
            RecurringOrders.ToList().ForEach(ro =>
            {
                if (!selectedRecurringOrders.Contains(ro))
                {
                    RecurringOrders.Remove(ro);
                }
            });
            // Filtering to plotted orders happens after the prune, so only plotted orders are
            // added. PlottedData.RecurringOrders() is called once per candidate order.
            selectedRecurringOrders.RemoveAll(ro => !PlottedData.RecurringOrders().Contains(ro));
            selectedRecurringOrders.ForEach(ro =>
            {
                if (!RecurringOrders.Contains(ro))
                {
                    RecurringOrders.Add(ro);
                }
            });

            Stops.ToList().ForEach(s =>
            {
                if (!selectedStops.Contains(s))
                {
                    Stops.Remove(s);
                }
            });
            // Routes with null Stops are skipped so that SelectMany does not throw on them.
            selectedStops.RemoveAll(s => !PlottedData.Routes
                .Where(r => r.Stops != null)
                .SelectMany(r => r.Stops)
                .Contains(s));
            selectedStops.ForEach(s =>
            {
                if (!Stops.Contains(s))
                {
                    Stops.Add(s);
                }
            });

            // Last() always has an element here. SetSelectedItems calls this only with at least
            // one recurring order and one stop, and the map-point caller only with at least one
            // map point.
            SelectedTabIndex = (items.Last() is Stop) ? StopTabIndex : RecurringOrderTabIndex;
            Territories.Clear();
        }

        /// <summary>
        /// Applies the same prune, filter and add pattern to territories and recurring orders, then
        /// clears Routes and Stops.
        /// </summary>
        private void SelectTerritoriesAndRecurringOrders(IEnumerable<object> items, List<Territory> selectedTerritories, List<RecurringOrder> selectedRecurringOrders)
        {
            Territories.ToList().ForEach(t =>
            {
                if (!selectedTerritories.Contains(t))
                {
                    Territories.Remove(t);
                }
            });
            selectedTerritories.RemoveAll(t => !PlottedData.Territories.Contains(t));
            selectedTerritories.ForEach(t =>
            {
                if (!Territories.Contains(t))
                {
                    Territories.Add(t);
                }
            });

            RecurringOrders.ToList().ForEach(ro =>
            {
                if (!selectedRecurringOrders.Contains(ro))
                {
                    RecurringOrders.Remove(ro);
                }
            });
            selectedRecurringOrders.RemoveAll(ro => !PlottedData.RecurringOrders().Contains(ro));
            selectedRecurringOrders.ForEach(ro =>
            {
                if (!RecurringOrders.Contains(ro))
                {
                    RecurringOrders.Add(ro);
                }
            });

            // The recurring-order tab set below is overridden whenever a selected territory is
            // plotted. For items [T, RO], the tab first becomes RecurringOrderTabIndex (1) because
            // the last item is a RecurringOrder. Since selectedTerritories is non-empty, it then
            // becomes TerritoryTabIndex (0). Tab 1 sticks only when none of the selected
            // territories is plotted.
            int tabToSelect = TerritoryTabIndex;
            if(items.Last() is RecurringOrder)
            {
                SelectedTabIndex = RecurringOrderTabIndex;
            }

            if(selectedTerritories.Any() && SelectedTabIndex != tabToSelect)
            {
                SelectedTabIndex = tabToSelect;
            }

            Routes.Clear();
            Stops.Clear();
        }

        /// <summary>
        /// Routes mirrors the plotted selected routes, and DailyOrders gets a container for each
        /// plotted ServiceableStop. Non-serviceable stops are ignored, unassigned-group containers
        /// are left in place and Stops is not touched.
        /// </summary>
        private void SelectRoutesAndDailyOrders(IEnumerable<object> items, List<Route> selectedRoutes, List<Stop> selectedStops)
        {
            Routes.ToList().ForEach(r =>
            {
                if (!selectedRoutes.Contains(r))
                {
                    Routes.Remove(r);
                }
            });
            selectedRoutes.RemoveAll(r => !PlottedData.Routes.Contains(r));
            selectedRoutes.ForEach(r =>
            {
                if (!Routes.Contains(r))
                {
                    Routes.Add(r);
                }
            });

            var serviceableStops = selectedStops.OfType<ServiceableStop>().ToList();

            DailyOrders.ToList().ForEach(o =>
            {
                // Only containers of serviceable stops are pruned, so containers wrapping other
                // items survive.
                if (o.Item is ServiceableStop && !serviceableStops.Contains(o.Item))
                {
                    DailyOrders.Remove(o);
                }
            });

            serviceableStops.RemoveAll(s => !PlottedData.Routes
                .Where(r => r.Stops != null)
                .SelectMany(r => r.Stops)
                .Contains(s));

            serviceableStops.ForEach(s =>
            {
                // The lookup compares wrapped items with Equals, so a stop already wrapped in an
                // existing container is not added twice.
                if (!DailyOrders.Any(o => o.Item.Equals(s)))
                {
                    DailyOrders.Add(new DailyOrderContainer(s));
                }
            });

            // The tab follows the first item: a selection starting with a Stop opens the
            // daily-order tab (4), and otherwise the route tab (2).
            SelectedTabIndex = (items.First() is Stop) ? DailyOrderTabIndex : RouteTabIndex;
        }

        /// <summary>
        /// Unwraps containers into stops and unassigned groups and reuses
        /// SelectStopsAndUnassigneds. Containers wrapping anything else are dropped.
        /// </summary>
        private void SelectDailyOrderContainers(List<DailyOrderContainer> selectedDailyOrders)
        {
            var selectedStops = selectedDailyOrders.Where(o => o.Item is Stop).Select(o => o.Item as Stop).ToList();
            var selectedUnassigneds = selectedDailyOrders.Where(o => o.Item is UnassignedOrderGroup).Select(o => o.Item as UnassignedOrderGroup).ToList();
            SelectStopsAndUnassigneds(selectedStops, selectedUnassigneds);
        }

        /// <summary>
        /// Only map points flagged IsSelected count toward the selection.
        /// </summary>
        private void SelectDailyOrderContainersFromMapPoints(List<MapPoint> selectedMapPoints)
        {
            var selectedStops = selectedMapPoints.Where(o => o.SourceObject is Stop && o.IsSelected).Select(o => o.SourceObject as Stop).ToList();
            var selectedUnassigneds = selectedMapPoints.Where(o => o.SourceObject is UnassignedOrderGroup && o.IsSelected).Select(o => o.SourceObject as UnassignedOrderGroup).ToList();
            SelectStopsAndUnassigneds(selectedStops, selectedUnassigneds);
            // Only the stops are reported back. The unassigned groups, although placed in
            // DailyOrders, are not included.
            UpdateSelectedItems(selectedStops);
        }

        /// <summary>
        /// Collects serviceable stops and recurring orders in the Recurring state from the map
        /// points, without checking IsSelected.
        /// </summary>
        private void SelectRecurringStopsFromMapPoints(List<MapPoint> selectedMapPoints)
        {
            var selectedServiceableStops = selectedMapPoints.Where(o => o.SourceObject is ServiceableStop).Select(o => o.SourceObject as ServiceableStop).ToList();
            // r cannot be null after the as-cast, because the preceding Where admits only
            // RecurringOrder sources.
            var recurringOrders = selectedMapPoints.Where(o => o.SourceObject is RecurringOrder).Select(o => o.SourceObject as RecurringOrder).Where(r => r.State == OrderState.Recurring).ToList();

            // recurringOrders is the same list the callee prunes with RemoveAll, so only plotted
            // orders are reported below. The stops are passed as a Cast copy, so
            // selectedServiceableStops is reported unfiltered.
            SelectRecurringOrdersAndStops(selectedMapPoints, selectedServiceableStops.Cast<Stop>().ToList(), recurringOrders);
            List<object> selectedItems = new List<object>();
            selectedItems.AddRange(selectedServiceableStops);
            selectedItems.AddRange(recurringOrders);
            UpdateSelectedItems(selectedItems);

            Routes.Clear();
        }

        /// <summary>
        /// Keeps DailyOrders in step with the selected serviceable stops and unassigned groups. Two
        /// separate passes prune each kind of container only against its own selection. Unassigned
        /// groups are not checked against PlottedData, and Routes is cleared at the end.
        /// </summary>
        private void SelectStopsAndUnassigneds(List<Stop> selectedStops, List<UnassignedOrderGroup> selectedUnassignedOrderGroups)
        {
            var serviceableStops = selectedStops.OfType<ServiceableStop>().ToList();

            DailyOrders.ToList().ForEach(o =>
            {
                if (o.Item is ServiceableStop && !serviceableStops.Contains(o.Item))
                {
                    DailyOrders.Remove(o);
                }
            });

            // Stops that are not on a plotted route are dropped before containers are added.
            serviceableStops.RemoveAll(s => !PlottedData.Routes
                .Where(r => r.Stops != null)
                .SelectMany(r => r.Stops)
                .Contains(s));

            serviceableStops.ForEach(s =>
            {
                if (!DailyOrders.Any(o => o.Item.Equals(s)))
                {
                    DailyOrders.Add(new DailyOrderContainer(s));
                }
            });

            // This second pass runs after stops were added and touches only containers holding an
            // UnassignedOrderGroup.
            DailyOrders.ToList().ForEach(o =>
            {
                if (o.Item is UnassignedOrderGroup && !selectedUnassignedOrderGroups.Contains(o.Item))
                {
                    DailyOrders.Remove(o);
                }
            });

            selectedUnassignedOrderGroups.ForEach(u =>
            {
                if (!DailyOrders.Any(o => o.Item.Equals(u)))
                {
                    DailyOrders.Add(new DailyOrderContainer(u));
                }
            });

            // The tab switches to daily orders (4) when either filtered list is non-empty;
            // otherwise the current tab is kept.
            if ((serviceableStops.Any() || selectedUnassignedOrderGroups.Any()) && SelectedTabIndex != DailyOrderTabIndex)
            {
                SelectedTabIndex = DailyOrderTabIndex;
            }

            Routes.Clear();
        }

        /// <summary>
        /// Unlike the daily-order path, Stops accepts every Stop subtype, filtered only by
        /// membership in a plotted route.
        /// </summary>
        private void SelectStops(List<Stop> selectedStops)
        {
            Stops.ToList().ForEach(s =>
            {
                if (!selectedStops.Contains(s))
                {
                    Stops.Remove(s);
                }
            });
            selectedStops.RemoveAll(s => !PlottedData.Routes
                .Where(r => r.Stops != null)
                .SelectMany(r => r.Stops)
                .Contains(s));
            selectedStops.ForEach(s =>
            {
                if (!Stops.Contains(s))
                {
                    Stops.Add(s);
                }
            });

            // When none of the selected stops is plotted, the current tab is kept, yet Territories
            // is still cleared.
            if (selectedStops.Any() && SelectedTabIndex != StopTabIndex)
            {
                SelectedTabIndex = StopTabIndex;
            }

            Territories.Clear();
        }

        /// <summary>
        /// Only ServiceableStopTemplate instances are shown, and other StopTemplate types are
        /// dropped before pruning. Plotted membership is checked against the Stops of plotted route
        /// templates, the tab becomes 6 when any remain, and RouteTemplates is cleared.
        /// </summary>
        private void SelectStopTemplates(List<StopTemplate> selectedStopTemplates)
        {
            var selectedServiceableStopTemplates = selectedStopTemplates.OfType<ServiceableStopTemplate>().ToList();

            ServiceableStopTemplates.ToList().ForEach(st =>
            {
                if(!selectedServiceableStopTemplates.Contains(st))
                {
                    ServiceableStopTemplates.Remove(st);
                }
            });

            selectedServiceableStopTemplates.RemoveAll(st => !PlottedData.RouteTemplates
                .Where(r => r.Stops != null)
                .SelectMany(r => r.Stops)
                .Contains(st));

            selectedServiceableStopTemplates.ForEach(st =>
            {
                if(!ServiceableStopTemplates.Contains(st))
                {
                    ServiceableStopTemplates.Add(st);
                }
            });

            if (selectedServiceableStopTemplates.Any() && SelectedTabIndex != ServiceableStopTemplateTabIndex)
            {
                SelectedTabIndex = ServiceableStopTemplateTabIndex;
            }

            RouteTemplates.Clear();
        }

        /// <summary>
        /// Mirrors the plotted selected routes and switches to the route tab (2) when any remain.
        /// It then clears Territories and DailyOrders.
        /// </summary>
        private void SelectRoutes(List<Route> selectedRoutes)
        {
            Routes.ToList().ForEach(r =>
            {
                if (!selectedRoutes.Contains(r))
                {
                    Routes.Remove(r);
                }
            });
            selectedRoutes.RemoveAll(r => !PlottedData.Routes.Contains(r));
            selectedRoutes.ForEach(r =>
            {
                if (!Routes.Contains(r))
                {
                    Routes.Add(r);
                }
            });

            if (selectedRoutes.Any() && SelectedTabIndex != RouteTabIndex)
            {
                SelectedTabIndex = RouteTabIndex;
            }

            Territories.Clear();
            DailyOrders.Clear();
        }

        /// <summary>
        /// Applies the same pattern to recurring orders, switching to tab 1 when any plotted order
        /// remains, then clears Routes and Stops.
        /// </summary>
        private void SelectRecurringOrders(List<RecurringOrder> selectedRecurringOrders)
        {
            RecurringOrders.ToList().ForEach(ro =>
            {
                if (!selectedRecurringOrders.Contains(ro))
                {
                    RecurringOrders.Remove(ro);
                }
            });
            selectedRecurringOrders.RemoveAll(ro => !PlottedData.RecurringOrders().Contains(ro));
            selectedRecurringOrders.ForEach(ro =>
            {
                if (!RecurringOrders.Contains(ro))
                {
                    RecurringOrders.Add(ro);
                }
            });

            if(selectedRecurringOrders.Any() && SelectedTabIndex != RecurringOrderTabIndex)
            {
                SelectedTabIndex = RecurringOrderTabIndex;
            }

            Routes.Clear();
            Stops.Clear();
        }

        /// <summary>
        /// Applies the same pattern to territories, switching to tab 0 when any plotted territory
        /// remains, then clears Routes and Stops.
        /// </summary>
        private void SelectTerritories(List<Territory> selectedTerritories)
        {
            Territories.ToList().ForEach(t =>
            {
                if (!selectedTerritories.Contains(t))
                {
                    Territories.Remove(t);
                }
            });
            selectedTerritories.RemoveAll(t => !PlottedData.Territories.Contains(t));
            selectedTerritories.ForEach(t =>
            {
                if (!Territories.Contains(t))
                {
                    Territories.Add(t);
                }
            });

            if(selectedTerritories.Any() && SelectedTabIndex != TerritoryTabIndex)
            {
                SelectedTabIndex = TerritoryTabIndex;
            }

            Routes.Clear();
            Stops.Clear();
        }

        /// <summary>
        /// Unlike the other prunes, this RouteTemplates prune also removes templates no longer in
        /// PlottedData. A selected template that stopped being plotted is dropped as well.
        /// </summary>
        private void SelectRouteTemplatesAndStopTemplates(IEnumerable<object> items, List<RouteTemplate> selectedRouteTemplates, List<StopTemplate> selectedStopTemplates)
        {
            var selectedServiceableStopTemplates = selectedStopTemplates.OfType<ServiceableStopTemplate>().ToList();

            RouteTemplates.ToList().ForEach(rt =>
            {
                if(!selectedRouteTemplates.Contains(rt) || !(PlottedData.RouteTemplates.Contains(rt)))
                {
                    RouteTemplates.Remove(rt);
                }
            });
            selectedRouteTemplates.RemoveAll(rt => !PlottedData.RouteTemplates.Contains(rt));
            selectedRouteTemplates.ForEach(rt =>
            {
                if(!RouteTemplates.Contains(rt))
                {
                    RouteTemplates.Add(rt);
                }
            });

            ServiceableStopTemplates.ToList().ForEach(st =>
            {
                if (!selectedServiceableStopTemplates.Contains(st))
                {
                    ServiceableStopTemplates.Remove(st);
                }
            });

            selectedServiceableStopTemplates.RemoveAll(st => !PlottedData.RouteTemplates
                .Where(r => r.Stops != null)
                .SelectMany(r => r.Stops)
                .Contains(st));

            selectedServiceableStopTemplates.ForEach(st =>
            {
                if (!ServiceableStopTemplates.Contains(st))
                {
                    ServiceableStopTemplates.Add(st);
                }
            });

            // The tab follows the first item: a ServiceableStopTemplate first opens tab 6.
            // Anything else, including a non-serviceable StopTemplate, opens the route template
            // tab (5).
            SelectedTabIndex = (items.First() is ServiceableStopTemplate) ? ServiceableStopTemplateTabIndex : RouteTemplateTabIndex;
        }

        /// <summary>
        /// Uses the same plotted-aware prune as the pair routine, switches to tab 5 when any
        /// template remains, and clears ServiceableStopTemplates.
        /// </summary>
        private void SelectRouteTemplates(List<RouteTemplate> selectedRouteTemplates)
        {
            RouteTemplates.ToList().ForEach(rt =>
            {
                if(!selectedRouteTemplates.Contains(rt) || !(PlottedData.RouteTemplates.Contains(rt)))
                {
                    RouteTemplates.Remove(rt);
                }
            });
            selectedRouteTemplates.RemoveAll(rt => !PlottedData.RouteTemplates.Contains(rt));
            selectedRouteTemplates.ForEach(rt =>
            {
                if(!RouteTemplates.Contains(rt))
                {
                    RouteTemplates.Add(rt);
                }
            });

            if(selectedRouteTemplates.Any() && SelectedTabIndex != RouteTemplateTabIndex)
            {
                SelectedTabIndex = RouteTemplateTabIndex;
            }

            ServiceableStopTemplates.Clear();
        }

        /// <summary>
        /// A routing session context change empties the whole pick list, and the event payload is
        /// ignored.
        /// </summary>
        private void RoutingSessionContextChangedEventHandler(object o)
        {
            ClearObservableCollections();
        }

        /// <summary>
        /// Empties all seven collections without raising ItemsUpdated or SelectedItemsChanged,
        /// leaving SelectedTabIndex and PlottedData unchanged.
        /// </summary>
        private void ClearObservableCollections()
        {
            Territories.Clear();
            RecurringOrders.Clear();
            Routes.Clear();
            Stops.Clear();
            DailyOrders.Clear();
            RouteTemplates.Clear();
            ServiceableStopTemplates.Clear();
        }

        /// <summary>
        /// The collections are created before subscribing, because the subscribed handler clears
        /// them; OnDispose removes this subscription.
        /// </summary>
        public PickListViewModel(IUnityContainer container)
        {
            _eventAggregator = container.Resolve<IEventAggregator>();

            // The title text comes from the view's resource class.
            TitleInfo.Title = Views.Resources.PickListView.PickListViewTitle;

            Territories = new ObservableCollection<Territory>();
            RecurringOrders = new ObservableCollection<RecurringOrder>();
            Routes = new ObservableCollection<Route>();
            Stops = new ObservableCollection<Stop>();
            DailyOrders = new ObservableCollection<DailyOrderContainer>();
            RouteTemplates = new ObservableCollection<RouteTemplate>();
            ServiceableStopTemplates = new ObservableCollection<ServiceableStopTemplate>();

            PlottedData = new PlottedData();

            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(RoutingSessionContextChangedEventHandler);
        }
    }
}
