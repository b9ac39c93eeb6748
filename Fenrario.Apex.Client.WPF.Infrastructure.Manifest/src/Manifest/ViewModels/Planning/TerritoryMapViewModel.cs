/*
 * Keeps a planning map in one of three modes. In territory view it shows territories with their
 * unrouted recurring orders, and in route view it shows territory routes filtered by weekday and
 * session-week toggles. PlotItems turns stops, recurring orders, territory weeks and territories
 * into entries of the Routes, Territories and Unrouteds collections. It also records every
 * territory it touches in _territoriesPlottedOrWithPlottedRoutes, and that list drives the title,
 * the "is plotted" answers and the route candidates for the day and week toggles. Event handlers
 * attached in the constructor and in HandleDataStoreChanged keep those collections in step with
 * the data store until OnDispose detaches them. Manual moves to another day or week are handed to
 * the territory manipulation service on a background thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using DevExpress.Xpf.Core;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using static Fenrario.Apex.Client.WPF.Infrastructure.Manifest.TerritoryDataStore;
using Fenrario.Base.Spatial;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
   /// <summary>
   /// Plotting, fitting, selection and settings storage come from ManifestMapViewModel. This class
   /// adds the territory and route collections, the weekday and week filters, and the rules for
   /// switching between territory view and route view when items are plotted.
   /// </summary>
   public class TerritoryMapViewModel : ManifestMapViewModel, IOneWaySelection
   {
      #region Private Fields

      private readonly IUnityContainer _container;
      /// <summary>
      /// Weekday filters for route view. UpdateSelectedDaysAndWeeksToShowRoutes only ever switches
      /// them on, UnplotAllExecute switches all seven off, and GetDaysSelected reads them in
      /// Sunday-to-Saturday order.
      /// </summary>
      private bool _showSundayRoutes;
      private bool _showMondayRoutes;
      private bool _showTuesdayRoutes;
      private bool _showWednesdayRoutes;
      private bool _showThursdayRoutes;
      private bool _showFridayRoutes;
      private bool _showSaturdayRoutes;
      private ObservableCollectionEx<Route> _routes;
      private ObservableCollectionEx<Territory> _territories;
      private ObservableCollectionEx<RecurringOrder> _unrouteds;
      private ObservableCollectionEx<RecurringOrder> _unassigneds;
      private ObservableCollectionEx<RecurringOrder> _recurringOrders;
      /// <summary>
      /// Zero-based week indices of the current planning session, for example [0, 1, 2, 3] for a
      /// four-week session. InitializeSessionWeeks replaces the whole list, and it holds just [0]
      /// when there is no week-based session.
      /// </summary>
      private List<int> _allSessionWeeks;
      /// <summary>
      /// The seven weekdays. They are passed as an "every day changed" list to
      /// UpdatePlottedRoutesForDaysAndWeeks and to the SelectedDaysAndWeeksToShowRoutesUpdated
      /// event.
      /// </summary>
      private readonly List<DayOfWeek> _allWeekDays;
      /// <summary>
      /// Territories that were plotted directly or that own at least one plotted route or stop. It
      /// is the source of the map title, of territory answers in IsItemPlottedEventHandler, of the
      /// route candidates in UpdatePlottedRoutesForDaysAndWeeks, and of the filter for newly added
      /// unrouted orders.
      /// </summary>
      private readonly List<Territory> _territoriesPlottedOrWithPlottedRoutes;
      /// <summary>
      /// PlotItems writes this field directly and bypasses the MapViewType setter, so switching to
      /// route view while plotting does not trigger the setter's replot logic.
      /// </summary>
      private TerritoryMapViewType _mapViewType;
      private bool _fitRoutes;
      private bool _showUnassigneds;
      /// <summary>
      /// Default route-insert action for moved stops, resolved in the constructor from the
      /// drag-drop settings. HandleManualMoveToDayOrWeek matches its Identifier against placement
      /// method names.
      /// </summary>
      private IContextMenuItem _stopRecurringOrderRouteInsertMenuItem;
      /// <summary>
      /// Default placement option for recurring orders. It is resolved from
      /// RecurringOrderPlacementDefaultId among the checkable drop items plus the add-unrouted
      /// item.
      /// </summary>
      private IContextMenuItem _recurringOrderPlacementOption;
      private readonly IRouteManipulationService _routeManipulationService;
      private readonly ITerritoryManipulationService _territoryManipulationService;
      private readonly ITerritoryDataStore _territoryDataStore;

      #endregion

      #region Constructors

      /// <summary>
      /// Injected services are stored and global events subscribed. The menu items available when
      /// recurring orders are dropped on territories are then split into placement options and
      /// route-insert actions, and each half is searched for its configured default.
      /// </summary>
      public TerritoryMapViewModel(
         IUnityContainer container,
         CorePersistableSettings coreSettings,
         ManifestPersistableSettings manifestSettings,
         IEntityActionsService<Territory> territoryActionsService,
         IRouteManipulationService routeManipulationService,
         ITerritoryManipulationService territoryManipulationService,
         ITerritoryDataStore territoryDataStore,
         IEventAggregator eventAggregator,
         ICustomLogger logger)
          : base(coreSettings, manifestSettings, eventAggregator, logger)
      {
         _container = container;
         MapViewType = TerritoryMapViewType.TerritoryView;
         Routes = new ObservableCollectionEx<Route>();
         Territories = new ObservableCollectionEx<Territory>();
         Unassigneds = new ObservableCollectionEx<RecurringOrder>();
         Unrouteds = new ObservableCollectionEx<RecurringOrder>();
         _territoriesPlottedOrWithPlottedRoutes = new List<Territory>();
         this.WeeksToShowRoutes = new ObservableCollectionEx<int>();
         this.DefaultWeekColorBrush = new SolidColorBrush(Colors.Black) { Opacity = .8 };

         // These three global subscriptions stay active until OnDispose releases them with the
         // same handlers.
         this.EventAggregator.GetEvent<EntitiesDeletedEvent<Territory>>().Subscribe(this.TerritoriesDeletedEventHandler);
         this.EventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(this.PlanningSessionContextChangedEventHandler);
         this.EventAggregator.GetEvent<RequestPlottedRoutesEvent>().Subscribe(RequestPlottedRoutesEventHandler);

         // Initialize session weeks already in case a territory get plotted before the PlanningSessionContextChangedEvent is fired
         _allWeekDays = new List<DayOfWeek>() { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday };
         // No handler can be attached to SessionWeeksInitialized while the constructor runs, so
         // raising it here reaches no listener. Only _allSessionWeeks is filled.
         InitializeSessionWeeks();
         ShowUnassigneds = MapRouteSettings.ShowTerritoryUnassigneds;

         _territoryManipulationService = territoryManipulationService;
         _routeManipulationService = routeManipulationService;
         _territoryDataStore = territoryDataStore;

         // The request uses an empty territory list, a single new RecurringOrder and the default
         // DropPosition. Only the returned ContextMenuItems are used, as a catalogue of drop
         // actions.
         var locator = territoryActionsService.GetDragDropActions(
            new List<Territory>(),
            new List<RecurringOrder> { new RecurringOrder() },
            default(DropPosition));

         // Checkable items plus the add-unrouted item form the placement choices. First throws if
         // no item carries AddUnroutedMenuItemIdentifier.
         var insertMenuItems = locator.ContextMenuItems.Where(i => i.IsCheckable).ToList();
         insertMenuItems.Add(locator.ContextMenuItems.First(i => i.Identifier == Territory.AddUnroutedMenuItemIdentifier));

         var defaultRecurringOrderPlacementMenuItem = insertMenuItems.ToMenuItemsList();
         _recurringOrderPlacementOption = defaultRecurringOrderPlacementMenuItem.FindMenuItem(coreSettings.DragDropSettings.RecurringOrderPlacementDefaultId);

         // The placement menu list is built before these removals. After them the locator keeps
         // only the non-checkable items other than add-unrouted, and those form the route-insert
         // choices searched next.
         locator.ContextMenuItems.RemoveAll(i => i.IsCheckable);
         locator.ContextMenuItems.RemoveAll(i => i.Identifier == Territory.AddUnroutedMenuItemIdentifier);

         var routeInsertMenuItem = locator.ContextMenuItems.ToMenuItemsList();
         _stopRecurringOrderRouteInsertMenuItem = routeInsertMenuItem.FindMenuItem(coreSettings.DragDropSettings.StopRecurringOrderDefaultRouteInsertActionId);

         InitializeGeocoding();
         InitializeLocations();
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Base settings are restored first. RestoreMapRouteSettings then rebuilds the day colour
      /// brushes and the depot and service-location flags, and assigning FitRoutes fits the plotted
      /// routes when the stored value switches fitting on.
      /// </summary>
      public override void RestoreSettings()
      {
         base.RestoreSettings();
         this.RestoreMapRouteSettings();
         this.FitRoutes = this.TerritoryMapViewSettings.FitRoutes;
      }

      /// <summary>
      /// Save map settings on exit
      /// </summary>
      public override void SaveSettings()
      {
         // Only FitRoutes is written here. The day toggles and weeks are not persisted by this
         // method.
         base.SaveSettings();
         this.TerritoryMapViewSettings.FitRoutes = this.FitRoutes;
      }

      /// <summary>
      /// Check if the set of items is valid for this type of map view
      /// </summary>
      /// <param name="items">items</param>
      public override bool CanPlotItems(IEnumerable<DomainEntity> items)
      {
         // A RouteSet input is flattened into its routes, so both input kinds share the same two
         // checks.
         if (items is IEnumerable<Route> || items is IEnumerable<RouteSet>)
         {
            var routeSets = items as IEnumerable<RouteSet>;

            var routes = routeSets != null
               ? routeSets.SelectMany(rs => rs.Routes).ToList()
               : (items as IEnumerable<Route>).ToList();

            // Routes to be loaded in territory are retrieved from the data store.
            // Return false otherwise
            if (!ItemsInDataStore(routes))
            {
               return false;
            }

            // All is true for an empty list. Routes that are all plotted already are refused only
            // in route view, because in territory view plotting them still switches the map to
            // route view.
            if (routes.All(r => Routes.Contains(r)) && MapViewType == TerritoryMapViewType.RouteView)
            {
               return false;
            }

            return true;
         }

         // Stops are reduced to their distinct routes and then checked like routes.
         if (items is IEnumerable<Stop>)
         {
            var routes = (items as IEnumerable<Stop>).Select(s => s.Route).Distinct().ToList();

            // Routes to be loaded in territory are retrieved from the data store.
            // Return false otherwise
            if (!ItemsInDataStore(routes))
            {
               return false;
            }

            if (routes.All(r => Routes.Contains(r)) && MapViewType == TerritoryMapViewType.RouteView)
            {
               return false;
            }

            return true;
         }

         // An empty territory list is always refused. The first check fails it in territory view
         // and the second check fails it in route view, because All on an empty sequence is true.
         if (items is IEnumerable<Territory>)
         {
            var territories = items as IEnumerable<Territory>;

            if (territories.All(t => Territories.Contains(t)) && MapViewType == TerritoryMapViewType.TerritoryView)
            {
               return false;
            }

            // Territories without any recurring order would not be added by PlotItems, so a set
            // made only of them is refused.
            if (territories.All(t => !t.RecurringOrders.Any()))
            {
               return false;
            }

            return true;
         }

         // Orders with null Territories are skipped. The set can be plotted as soon as any
         // referenced territory is not yet in Territories.
         if (items is IEnumerable<RecurringOrder>)
         {
            var unassigneds = (items as IEnumerable<RecurringOrder>);

            if (!unassigneds.Where(ro => ro.Territories != null)
              .SelectMany(ro => ro.Territories)
              .Distinct()
              .All(t => Territories.Contains(t)))
            {
               return true;
            }

            // With every territory plotted, route view still accepts the set when a routed or
            // planned order references a route key that no plotted route has. Example: an order on
            // routes 7 and 9 with only route 7 plotted returns true.
            if (MapViewType == TerritoryMapViewType.RouteView)
            {
               var routedOrders = unassigneds.Where(ro => ro.State == OrderState.Routed || ro.State == OrderState.Planned).ToList();
               if (routedOrders.Any())
               {
                  if (!(routedOrders.SelectMany(ro => ro.RouteEntityKeys).Distinct().All(ek => Routes.Select(r => r.EntityKey).Contains(ek))))
                  {
                     return true;
                  }
               }
            }

            return false;
         }

         return base.CanPlotItems(items);
      }

      /// <summary>
      /// Draw the set of items on the map
      /// Also make the plotted items selected items
      /// </summary>
      /// <param name="itemsToPlot">items to plot</param>
      public override void PlotItems(IEnumerable<DomainEntity> itemsToPlot)
      {
         // The input is copied into a list because the steps below remove and append items while
         // resolving them into routes and territories.
         var items = itemsToPlot.ToList();
         // Unrouted and planned orders are swapped for their territories that are not yet plotted.
         // Because Planned orders leave the list here, the route-view step below only ever finds
         // Routed orders.
         var singleRecurringOrders = items.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Unrouted || ro.State == OrderState.Planned).ToList();

         if (singleRecurringOrders.Any())
         {
            var singleRecurringOrderTerritories = singleRecurringOrders
               .SelectMany(ro => ro.Territories)
               .Distinct()
               .Where(t => !Territories.Contains(t));

            singleRecurringOrders.ForEach((ro) => items.Remove(ro));
            items.AddRange(singleRecurringOrderTerritories);
         }

         // In route view, items are expanded further: routed orders into their routes, and
         // territories into their routes that match the current day and week filters.
         if (MapViewType == TerritoryMapViewType.RouteView)
         {
            // The routed orders are replaced with the matching routes from AllRoutes whose keys
            // are not already plotted. Orders whose routes are all plotted simply vanish from the
            // list.
            var routedOrders = items.OfType<RecurringOrder>().Where
               (ro => ro.State == OrderState.Routed || ro.State == OrderState.Planned)
               .ToList();
            if (routedOrders.Any())
            {
               var routedRecurringOrderRouteEntityKeys = routedOrders
                  .SelectMany(ro => ro.RouteEntityKeys)
                  .Distinct()
                  .Where(ek => !Routes.Select(r => r.EntityKey).Contains(ek));

               routedOrders.ForEach((ro) => items.Remove(ro));
               items.AddRange(TerritoryDataStore.AllRoutes.Where(r => routedRecurringOrderRouteEntityKeys.Contains(r.EntityKey)));
            }

            // Territories stay in the list and their matching routes are appended. Example: with
            // WeeksToShowRoutes {0} and only Monday selected, a territory with routes for Monday
            // week 0, Monday week 1 and Tuesday week 0 adds only the Monday week-0 route. Routes
            // without a week index never match.
            var territories = items.OfType<Territory>();
            if (territories.Any())
            {
               var territoryRouteEntityKeys = territories
                  .SelectMany(t => t.Routes)
                  .Where(r => r.TerritoryTimeUnitIndex.HasValue && WeeksToShowRoutes.Contains((int)r.TerritoryTimeUnitIndex))
                  .Where(r => GetDaysSelected().Contains(r.DisplayedRegionStartTime.DayOfWeek))
                  .Select(r => r.EntityKey).ToList();

               items.AddRange(TerritoryDataStore.AllRoutes.Where(r => territoryRouteEntityKeys.Contains(r.EntityKey)));
            }
         }

         // Each TerritoryWeek is replaced by the data store instances of its routes, matched by
         // EntityKey.
         var batchWeeks = items.OfType<TerritoryWeek>();

         if (batchWeeks.Any())
         {
            var batchWeekRouteEntityKeys = batchWeeks
               .SelectMany(t => t.Routes)
               .Select(r => r.EntityKey)
               .ToList();

            // ToList snapshots the deferred OfType query before the items are removed. Removing
            // from the list while the query enumerates it would throw.
            batchWeeks.ToList().ForEach((t) => items.Remove(t));
            items.AddRange(TerritoryDataStore.AllRoutes.Where(r => batchWeekRouteEntityKeys.Contains(r.EntityKey)));
         }

         // Routes whose data store node still has unretrieved children are loaded first. Each
         // loaded route replaces the list entry with the same EntityKey, or is appended if none
         // exists.
         var existingRoutes = from i in items.OfType<Route>() select DataStore.FindNodeForItem(i);
         var incompleteRoutes = existingRoutes.Where(n => n != null && n.HasUnretrievedChildren).ToList();

         if (incompleteRoutes.Any())
         {
            // Retrieval only happens when DataStore is the concrete TerritoryDataStore. Otherwise
            // the incomplete routes are plotted as they are.
            var dataStore = DataStore as TerritoryDataStore;
            if (dataStore != null)
            {
               dataStore.RetrieveChildren(incompleteRoutes).ForEach(r =>
               {
                  var oldItem = items.FirstOrDefault(item => item.EntityKey == r.EntityKey);
                  if (oldItem != null)
                  {
                     items.Remove(oldItem);
                  }

                  items.Add(r);
               });
            }
         }

         // These locals collect the view switch, the days and weeks of the plotted routes, and the
         // new routes and unrouteds, so the observable collections receive one batch each after
         // the loop.
         var plotViewType = MapViewType;
         var viewTypeChanged = false;
         var weeksToShow = new List<int>();
         var daysToShow = new List<DayOfWeek>();
         var isAnyTerritoryPlotted = false;
         var routesToPlot = new List<Route>();
         var recurringOrdersToPlot = new List<RecurringOrder>();

         foreach (DomainEntity plottedItem in items)
         {
            // Any Route switches the map to route view. Its territory is recorded the first time
            // it is seen, and that territory's unrouted orders not yet shown (compared by
            // EntityKey) are queued with it.
            if (plottedItem is Route)
            {
               var route = plottedItem as Route;
               if (!Routes.Contains(route))
               {
                  routesToPlot.Add(route);
               }

               if (route.Territory != null && !_territoriesPlottedOrWithPlottedRoutes.Contains(route.Territory))
               {
                  Territory territory = route.Territory;
                  // This flag is set only for routes, not for stops. It makes the later day and
                  // week step merge in the current toggles and report every day and week as
                  // changed.
                  isAnyTerritoryPlotted = true;
                  _territoriesPlottedOrWithPlottedRoutes.Add(territory);

                  recurringOrdersToPlot.AddRange(territory.UnroutedRecurringOrders.Where(uro => !Unrouteds.Select(puro => puro.EntityKey).Contains(uro.EntityKey)));
               }

               // The day and week of each route are gathered so the matching toggles can be
               // switched on afterwards.
               if (!daysToShow.Contains(route.DisplayedRegionStartTime.DayOfWeek))
               {
                  daysToShow.Add(route.DisplayedRegionStartTime.DayOfWeek);
               }

               if (route.TerritoryTimeUnitIndex.HasValue)
               {
                  if (!weeksToShow.Contains(route.TerritoryTimeUnitIndex.Value))
                  {
                     weeksToShow.Add(route.TerritoryTimeUnitIndex.Value);
                  }
               }

               if (plotViewType != TerritoryMapViewType.RouteView)
               {
                  viewTypeChanged = true;
                  plotViewType = TerritoryMapViewType.RouteView;
               }
            }
            else if (plottedItem is Stop)
            {
               // A stop's route is removed and added back at once, not batched like plain routes,
               // so a route that is already plotted is re-added to Routes rather than skipped.
               var route = (plottedItem as Stop).Route;
               if (Routes.Contains(route))
               {
                  Routes.Remove(route);
               }

               Routes.Add(route);

               // As for routes, the stop's territory and its unshown unrouted orders are recorded
               // on first sight, but isAnyTerritoryPlotted stays unchanged.
               if (route.Territory != null && !_territoriesPlottedOrWithPlottedRoutes.Contains(route.Territory))
               {
                  Territory territory = route.Territory;
                  _territoriesPlottedOrWithPlottedRoutes.Add(territory);

                  recurringOrdersToPlot.AddRange(territory.UnroutedRecurringOrders.Where(uro => !Unrouteds.Select(puro => puro.EntityKey).Contains(uro.EntityKey)));
               }

               if (!daysToShow.Contains(route.DisplayedRegionStartTime.DayOfWeek))
               {
                  daysToShow.Add(route.DisplayedRegionStartTime.DayOfWeek);
               }

               if (route.TerritoryTimeUnitIndex.HasValue)
               {
                  if (!weeksToShow.Contains(route.TerritoryTimeUnitIndex.Value))
                  {
                     weeksToShow.Add(route.TerritoryTimeUnitIndex.Value);
                  }
               }

               if (plotViewType != TerritoryMapViewType.RouteView)
               {
                  viewTypeChanged = true;
                  plotViewType = TerritoryMapViewType.RouteView;
               }
            }
            else if (plottedItem is Territory)
            {
               // The plotted hull is recomputed for every territory passed in, including ones
               // already plotted, using the current depot-in-border setting.
               var territory = plottedItem as Territory;
               TerritoryAssigner.AssignPlottedConvextHull(territory, MapRouteSettings.IncludeDepotInTerritoryBorder);

               // A territory enters Territories only if it is new and has recurring orders. The
               // EntityKey check on the tracked list prevents a duplicate entry when one of its
               // routes was plotted earlier.
               if (!Territories.Contains(territory))
               {
                  if (territory.RecurringOrders.Any())
                  {
                     Territories.Add(plottedItem as Territory);
                     if (_territoriesPlottedOrWithPlottedRoutes.All(t => t.EntityKey != territory.EntityKey))
                     {
                        _territoriesPlottedOrWithPlottedRoutes.Add(territory);
                     }
                  }
               }

               // Unrouted orders are queued even when the territory was already plotted or has no
               // recurring orders. The EntityKey filter against Unrouteds keeps duplicates out.
               recurringOrdersToPlot.AddRange(territory.UnroutedRecurringOrders.Where(uro => !Unrouteds.Select(puro => puro.EntityKey).Contains(uro.EntityKey)));
            }
         }

         // Distinct removes repeats collected within this call, for example two stops on the same
         // route or two routes of one territory queuing the same unrouted orders.
         Routes.AddRange(routesToPlot.Distinct(), false);
         Unrouteds.AddRange(recurringOrdersToPlot.Distinct(), false);

         foreach (DomainEntity plottedItem in items)
         {
            if (plottedItem is Cell cellToPlot && !Cells.Contains(cellToPlot))
            {
               Cells.Add(cellToPlot);
            }
         }

         // The field is set directly, so the MapViewType setter's territory replot and route
         // refresh do not run here. Both property notifications are raised by hand instead.
         if (_mapViewType != plotViewType)
         {
            _mapViewType = plotViewType;
            this.OnPropertyChanged("RouteViewActive");
            this.OnPropertyChanged("MapViewType");
         }

         // Only route view updates the day toggles and WeeksToShowRoutes. Plotting territories in
         // territory view leaves the filters unchanged.
         if (plotViewType == TerritoryMapViewType.RouteView)
         {
            bool updateSelectedDaysAndWeeks = false;

            // Example: plotting a Monday week-1 route of a new territory while Tuesday and week 0
            // are already shown gives days {Monday, Tuesday} and weeks {1, 0}. The forced update
            // then reports every day and every session week as changed.
            if (isAnyTerritoryPlotted)
            {
               updateSelectedDaysAndWeeks = true;

               // Always show these files if at least one territory has been plotted for the first time
               if (ShowSundayRoutes && !daysToShow.Contains(DayOfWeek.Sunday))
               {
                  daysToShow.Add(DayOfWeek.Sunday);
               }

               if (ShowMondayRoutes && !daysToShow.Contains(DayOfWeek.Monday))
               {
                  daysToShow.Add(DayOfWeek.Monday);
               }

               if (ShowTuesdayRoutes && !daysToShow.Contains(DayOfWeek.Tuesday))
               {
                  daysToShow.Add(DayOfWeek.Tuesday);
               }

               if (ShowWednesdayRoutes && !daysToShow.Contains(DayOfWeek.Wednesday))
               {
                  daysToShow.Add(DayOfWeek.Wednesday);
               }

               if (ShowThursdayRoutes && !daysToShow.Contains(DayOfWeek.Thursday))
               {
                  daysToShow.Add(DayOfWeek.Thursday);
               }

               if (ShowFridayRoutes && !daysToShow.Contains(DayOfWeek.Friday))
               {
                  daysToShow.Add(DayOfWeek.Friday);
               }

               if (ShowSaturdayRoutes && !daysToShow.Contains(DayOfWeek.Saturday))
               {
                  daysToShow.Add(DayOfWeek.Saturday);
               }

               // Always show all weeks with plotted routes if at least one territory has been plotted for the first time
               weeksToShow.AddRange(this.WeeksToShowRoutes.Where(w => !weeksToShow.Contains(w)));
            }

            // Toggles are only switched on here, never off, so plotting adds to the visible days
            // and weeks.
            this.UpdateSelectedDaysAndWeeksToShowRoutes(daysToShow, weeksToShow, updateSelectedDaysAndWeeks);
         }

         // The title is rebuilt after the tracked territories have changed, so it lists the
         // territories recorded during this call.
         this.UpdateMapTitle();

         // Show The map tile updated notification
         if (viewTypeChanged && this.MapViewTypeUpdated != null)
         {
            // This is raised only when a route or stop caused the switch to route view. The
            // MapViewType setter raises the same event for its own changes.
            this.MapViewTypeUpdated(this, new EventArgs());
         }

         // The whole expanded list becomes the selection, including territories and routes that
         // were already plotted before this call.
         this.SetSelectedItems(items.Distinct());

      }

      /// <summary>
      /// Unplot the set of item from the map
      /// This will eventually check each item for right type and deselect any existing territory layer responsible from plotting such items
      /// </summary>
      /// <param name="itemsEnumeration">emumeration of items to remove from map</param>
      public override void UnplotItems(IEnumerable<DomainEntity> itemsEnumeration)
      {
         // The input is copied because it is enumerated here and then handed to the base class and
         // to SelectedItems.RemoveRange.
         var itemsToUnPlot = itemsEnumeration.ToList();

         foreach (DomainEntity item in itemsToUnPlot)
         {
            // Removing a route keeps its territory tracked while the territory is plotted in its
            // own right or another plotted route still belongs to it.
            if (item is Route)
            {
               var route = item as Route;
               Routes.Remove(route);

               if (route.TerritoryEntityKey != null)
               {
                  bool isTerritoryPlotted = Territories.Select(t => t.EntityKey).Contains(route.TerritoryEntityKey.Value);
                  bool isTerritoryStillUsedByOtherPlottedRoutes = Routes.Any(r => r.TerritoryEntityKey.HasValue && r.TerritoryEntityKey.Value == route.TerritoryEntityKey.Value);

                  // Example: territory T is not in Territories, and its routes R1 and R2 are
                  // plotted. Unplotting R1 keeps T in the title, and unplotting R2 afterwards
                  // drops it.
                  if (!isTerritoryPlotted && !isTerritoryStillUsedByOtherPlottedRoutes)
                  {
                     _territoriesPlottedOrWithPlottedRoutes.RemoveAll(t => t.EntityKey == route.TerritoryEntityKey.Value);
                  }
               }
            }
            else if (item is Territory)
            {
               // Unplotting a territory also removes every plotted route and every unrouted order
               // linked to it by EntityKey. Other item types are handled only by the base class.
               var territory = item as Territory;
               Territories.Remove(territory);
               _territoriesPlottedOrWithPlottedRoutes.RemoveAll(t => t.EntityKey == territory.EntityKey);

               Routes.RemoveWhere(r => r.TerritoryEntityKey != null && (long)r.TerritoryEntityKey == territory.EntityKey);

               Unrouteds.RemoveWhere(uro => uro.TerritoryEntityKeys.Contains(territory.EntityKey));
            }
         }

         base.UnplotItems(itemsToUnPlot);

         // The view is refitted to the remaining routes only in route view with FitRoutes on.
         if (MapViewType == TerritoryMapViewType.RouteView && FitRoutes)
         {
            Fit(Routes);
         }

         // Removing the plotted items from the selectedItemCollection. Otherwise when we plot it again, the selected items does not come up in map
         SelectedItems.RemoveRange(itemsToUnPlot.ToList(), false);

         this.UpdateMapTitle();
      }

      /// <summary>
      /// Method for updating when we select or unselect week or day toggles
      /// cherry pick the routes, plot them and fit selected items in view
      /// </summary>
      /// <param name="weekDaysUpdated">list of updated week days</param>
      /// <param name="timeUnitIndicesUpdated">list of updated weeks</param>
      public void UpdatePlottedRoutesForDaysAndWeeks(List<DayOfWeek> weekDaysUpdated, List<int> timeUnitIndicesUpdated)
      {
         // Plot and remove lists are filled from the changed days and weeks. Plotting runs first
         // and removal second, so a route that lands in both lists ends up removed.
         var routesToPlot = new List<Route>();
         var routesToRemove = new List<Route>();

         // Candidates come only from tracked territories. A route of a territory that was never
         // plotted cannot be shown by toggling.
         var routesFromSelectedTerritories = _territoriesPlottedOrWithPlottedRoutes.SelectMany(t => t.Routes).ToList();

         // The currently selected days are collected once so the week loop below can test routes
         // against every shown day, not only the changed ones.
         var weekDaysToShowRoutes = new List<DayOfWeek>();
         if (this.ShowSundayRoutes)
         {
            weekDaysToShowRoutes.Add(DayOfWeek.Sunday);
         }

         if (this.ShowMondayRoutes)
         {
            weekDaysToShowRoutes.Add(DayOfWeek.Monday);
         }

         if (this.ShowTuesdayRoutes)
         {
            weekDaysToShowRoutes.Add(DayOfWeek.Tuesday);
         }

         if (this.ShowWednesdayRoutes)
         {
            weekDaysToShowRoutes.Add(DayOfWeek.Wednesday);
         }

         if (this.ShowThursdayRoutes)
         {
            weekDaysToShowRoutes.Add(DayOfWeek.Thursday);
         }

         if (this.ShowFridayRoutes)
         {
            weekDaysToShowRoutes.Add(DayOfWeek.Friday);
         }

         if (this.ShowSaturdayRoutes)
         {
            weekDaysToShowRoutes.Add(DayOfWeek.Saturday);
         }

         // A day switched on adds that day's routes for the shown weeks only. A day switched off
         // removes that day's routes in every week.
         foreach (DayOfWeek weekDayUpdated in weekDaysUpdated)
         {
            switch (weekDayUpdated)
            {
               case DayOfWeek.Sunday:
                  if (this.ShowSundayRoutes)
                  {
                     routesToPlot.AddRange(routesFromSelectedTerritories
                        .Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Sunday
                           && r.TerritoryTimeUnitIndex.HasValue
                           && WeeksToShowRoutes.Contains(r.TerritoryTimeUnitIndex.Value)));
                  }
                  else
                  {
                     routesToRemove.AddRange(
                        routesFromSelectedTerritories.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Sunday));
                  }

                  break;
               case DayOfWeek.Monday:
                  if (this.ShowMondayRoutes)
                  {
                     routesToPlot.AddRange(routesFromSelectedTerritories
                        .Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Monday
                           && r.TerritoryTimeUnitIndex.HasValue
                           && WeeksToShowRoutes.Contains(r.TerritoryTimeUnitIndex.Value)));
                  }
                  else
                  {
                     routesToRemove.AddRange(
                        routesFromSelectedTerritories.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Monday));
                  }

                  break;
               case DayOfWeek.Tuesday:
                  if (this.ShowTuesdayRoutes)
                  {
                     routesToPlot.AddRange(routesFromSelectedTerritories
                        .Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Tuesday
                           && r.TerritoryTimeUnitIndex.HasValue
                           && WeeksToShowRoutes.Contains(r.TerritoryTimeUnitIndex.Value)));
                  }
                  else
                  {
                     routesToRemove.AddRange(
                        routesFromSelectedTerritories.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Tuesday));
                  }

                  break;
               case DayOfWeek.Wednesday:
                  if (this.ShowWednesdayRoutes)
                  {
                     routesToPlot.AddRange(routesFromSelectedTerritories
                        .Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Wednesday
                           && r.TerritoryTimeUnitIndex.HasValue
                           && WeeksToShowRoutes.Contains(r.TerritoryTimeUnitIndex.Value)));
                  }
                  else
                  {
                     routesToRemove.AddRange(
                        routesFromSelectedTerritories.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Wednesday));
                  }

                  break;
               case DayOfWeek.Thursday:
                  if (this.ShowThursdayRoutes)
                  {
                     routesToPlot.AddRange(routesFromSelectedTerritories
                        .Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Thursday
                           && r.TerritoryTimeUnitIndex.HasValue
                           && WeeksToShowRoutes.Contains(r.TerritoryTimeUnitIndex.Value)));
                  }
                  else
                  {
                     routesToRemove.AddRange(
                        routesFromSelectedTerritories.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Thursday));
                  }

                  break;
               case DayOfWeek.Friday:
                  if (this.ShowFridayRoutes)
                  {
                     routesToPlot.AddRange(routesFromSelectedTerritories
                        .Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Friday
                           && r.TerritoryTimeUnitIndex.HasValue
                           && WeeksToShowRoutes.Contains(r.TerritoryTimeUnitIndex.Value)));
                  }
                  else
                  {
                     routesToRemove.AddRange(
                        routesFromSelectedTerritories.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Friday));
                  }

                  break;
               case DayOfWeek.Saturday:
                  if (this.ShowSaturdayRoutes)
                  {
                     routesToPlot.AddRange(routesFromSelectedTerritories
                        .Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Saturday
                           && r.TerritoryTimeUnitIndex.HasValue
                           && WeeksToShowRoutes.Contains(r.TerritoryTimeUnitIndex.Value)));
                  }
                  else
                  {
                     routesToRemove.AddRange(
                        routesFromSelectedTerritories.Where(r => r.DisplayedRegionStartTime.DayOfWeek == DayOfWeek.Saturday));
                  }

                  break;
               default:
                  break;
            }
         }

         // A week switched on adds that week's routes on every shown day. A week switched off
         // removes them on all days. Example: with Monday and Wednesday shown, enabling week 2
         // queues the Monday and Wednesday week-2 routes of the tracked territories.
         foreach (int timeUnitIndex in timeUnitIndicesUpdated)
         {
            if (this.WeeksToShowRoutes.Contains(timeUnitIndex))
            {
               routesToPlot.AddRange(routesFromSelectedTerritories.Where(r =>
                  r.TerritoryTimeUnitIndex == timeUnitIndex
                  && weekDaysToShowRoutes.Contains(r.DisplayedRegionStartTime.DayOfWeek)));
            }
            else
            {
               routesToRemove.AddRange(routesFromSelectedTerritories.Where(r => r.TerritoryTimeUnitIndex == timeUnitIndex));
            }
         }

         if (routesToPlot.Any())
         {
            // Already plotted routes are dropped by EntityKey. The rest go through PlotItems,
            // which also updates the title, the toggles and the selection.
            routesToPlot.RemoveAll(r => Routes.Select(plottedroute => plottedroute.EntityKey).Contains(r.EntityKey));
            if (routesToPlot.Any())
            {
               this.PlotItems(routesToPlot.Distinct());
            }
         }

         if (routesToRemove.Any())
         {
            // Only routes that are actually plotted are removed. They are removed straight from
            // Routes without UnplotItems, so tracked territories and unrouted orders stay in
            // place.
            routesToRemove.RemoveAll(r => !Routes.Select(plottedroute => plottedroute.EntityKey).Contains(r.EntityKey));
            if (routesToRemove.Any())
            {
               Routes.RemoveRange(routesToRemove.Distinct(), false);
            }
         }

         // The backing field is read, so no notification is raised. The fit covers whatever routes
         // remain after both steps.
         if (_fitRoutes)
         {
            this.Fit(Routes);
         }
      }

      /// <summary>
      /// The flag of the current view is toggled and copied into the other view's flag, so both
      /// stay equal. In unrouted view nothing is toggled, but the options event is still published.
      /// </summary>
      public void ShowHideUnassignsExecute()
      {
         if (MapViewType == TerritoryMapViewType.TerritoryView)
         {
            MapRouteSettings.ShowTerritoryUnassigneds = !MapRouteSettings.ShowTerritoryUnassigneds;

            // Sync with Strategic Planning view
            MapRouteSettings.ShowUnassignedsinStrategicPlanning = MapRouteSettings.ShowTerritoryUnassigneds;
            this.ShowUnassigneds = MapRouteSettings.ShowTerritoryUnassigneds;
         }
         else if (MapViewType == TerritoryMapViewType.RouteView)
         {
            MapRouteSettings.ShowUnassignedsinStrategicPlanning = !MapRouteSettings.ShowUnassignedsinStrategicPlanning;

            // Sync with Territory view
            MapRouteSettings.ShowTerritoryUnassigneds = MapRouteSettings.ShowUnassignedsinStrategicPlanning;
            this.ShowUnassigneds = MapRouteSettings.ShowUnassignedsinStrategicPlanning;
         }

         EventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(null);
      }

      public void ShowHideDepotsExecute()
      {

         // In territory and unrouted views, any of the three depot flags being on turns all three
         // off. Otherwise all three are turned on.
         if (this.MapViewType == TerritoryMapViewType.TerritoryView || this.MapViewType == TerritoryMapViewType.UnroutedView)
         {
            if (MapRouteSettings.ShowTerritoryDepots || MapRouteSettings.ShowDepots || MapRouteSettings.ShowAllDepots)
            {
               MapRouteSettings.ShowAllDepots = MapRouteSettings.ShowTerritoryDepots = MapRouteSettings.ShowDepots = false;
            }
            else
            {
               MapRouteSettings.ShowDepots = MapRouteSettings.ShowAllDepots = MapRouteSettings.ShowTerritoryDepots = true;
            }
         }
         else if (this.MapViewType == TerritoryMapViewType.RouteView)
         {
            // Route view checks only ShowDepots and ShowAllDepots. With only ShowTerritoryDepots
            // on, this branch turns all three on.
            if (MapRouteSettings.ShowDepots || MapRouteSettings.ShowAllDepots)
            {
               MapRouteSettings.ShowDepots = MapRouteSettings.ShowAllDepots = MapRouteSettings.ShowTerritoryDepots = false;
            }
            else
            {
               MapRouteSettings.ShowAllDepots = MapRouteSettings.ShowTerritoryDepots = MapRouteSettings.ShowDepots = true;
            }
         }

         EventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(null);
      }

      /// <summary>
      /// The setting and the view model property are flipped together, and the published options
      /// event lets other listeners reload map settings.
      /// </summary>
      public void ShowHideServiceLocationsExecute()
      {
         MapRouteSettings.ShowServiceLocations = !MapRouteSettings.ShowServiceLocations;
         this.ShowServiceLocations = MapRouteSettings.ShowServiceLocations;
         EventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(null);
      }

      public void ShowHideAllDepotsExecute()
      {
         // The flag of the current view is flipped and mirrored to the other one. ShowAllDepots is
         // not touched by this command.
         if (MapViewType == TerritoryMapViewType.TerritoryView)
         {
            MapRouteSettings.ShowTerritoryDepots = !MapRouteSettings.ShowTerritoryDepots;

            // Always sync in sp and terr view
            MapRouteSettings.ShowDepots = MapRouteSettings.ShowTerritoryDepots;
         }
         else if (MapViewType == TerritoryMapViewType.RouteView)
         {
            MapRouteSettings.ShowDepots = !MapRouteSettings.ShowDepots;

            // Always sync in sp and terr view
            MapRouteSettings.ShowTerritoryDepots = MapRouteSettings.ShowDepots;
         }

         EventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(null);
      }

      /// <summary>
      /// Fit on map
      /// </summary>
      /// <param name="items">list of items to fit</param>
      public void FitOnMap(IEnumerable<DomainEntity> items)
      {
         base.FitOnMap(items);
      }

      /// <summary>
      /// Update the title for the map with the appropriate territory names
      /// </summary>
      public void UpdateMapTitle()
      {
         // Example: with territories T1 and T2 tracked, the title is the localized view name
         // followed by " - T1, T2". With none tracked, it is the plain map title.
         StringBuilder title = new StringBuilder();

         if (_territoriesPlottedOrWithPlottedRoutes.Any())
         {
            title.AppendFormat("{0} - ", MapViewType.ToLocalizedString());
         }
         else
         {
            title.Append(ProjectResources.ManifestMapViewTitle);
         }

         for (int i = 0; i < _territoriesPlottedOrWithPlottedRoutes.Count; i++)
         {
            if (i > 0)
            {
               title.Append(", ");
            }
            Territory t = _territoriesPlottedOrWithPlottedRoutes[i];
            title.Append(t.Identifier);
         }

         // A handler attached to this class's SetTitle receives the text. Without one, the base
         // UpdateTitle is used.
         if (SetTitle != null)
         {
            SetTitle(title.ToString());
         }
         else
         {
            this.UpdateTitle(title.ToString());
         }
      }

      /// <summary>
      /// Appends to the two lists passed in, so callers pass empty lists. When the dragged items
      /// cannot be moved, the method returns before adding anything and the caller's lists stay as
      /// they were.
      /// </summary>
      public void GetValidManualMoveDaysAndWeeksForItems(RequestLayoutControlDroppableElementsEventPayload payload, List<DayOfWeek> validDays, List<int> validWeeks)
      {
         var routeDays = new List<DayOfWeek>();
         var routeWeeks = new List<int>();

         // If we have order containers lets convert them to recurring orders
         if (payload.DragObject is List<IOrderContainer>)
         {
            // Order containers are turned into recurring orders, using the order keys of the
            // serviceable stops' actions plus any recurring orders already in the list. DragObject
            // is overwritten, so the branches below and any later reader of the payload see a
            // List<RecurringOrder>.
            var items = payload.DragObject as List<IOrderContainer>;

            var serviceableStops = new List<ServiceableStop>();
            serviceableStops.AddRange(items.Where(s => s is ServiceableStop).Cast<ServiceableStop>());
            var recurringOrderEntityKeys = serviceableStops.SelectMany(s => s.Actions).Select(a => a.Task.OrderEntityKey).Distinct();

            var recurringOrders = _territoryDataStore.GetRecurringOrders().Where(ro => recurringOrderEntityKeys.Contains(ro.EntityKey)).ToList();
            recurringOrders.AddRange(items.OfType<RecurringOrder>().Where(ro => !recurringOrders.Contains(ro)));
            payload.DragObject = recurringOrders;
         }

         // Dragged stops contribute the distinct days and weeks of their routes. Those values are
         // used to leave out the day or week the stops already sit on.
         if (payload.DragObject is List<Stop> || payload.DragObject is List<ServiceableStop>)
         {
            List<Stop> stops = new List<Stop>();
            List<ServiceableStop> serviceableStops = new List<ServiceableStop>();
            if (payload.DragObject is List<Stop>)
            {
               stops = payload.DragObject as List<Stop>;
               serviceableStops.AddRange(stops.Where(s => s is ServiceableStop).Cast<ServiceableStop>());
            }
            else if (payload.DragObject is List<ServiceableStop>)
            {
               serviceableStops = payload.DragObject as List<ServiceableStop>;
               stops.AddRange(serviceableStops);
            }

            stops.ForEach(s =>
            {
               if (!routeDays.Contains(s.Route.DisplayedRegionStartTime.DayOfWeek))
               {
                  routeDays.Add(s.Route.DisplayedRegionStartTime.DayOfWeek);
               }

               if (s.Route.TerritoryTimeUnitIndex.HasValue)
               {
                  if (!routeWeeks.Contains(s.Route.TerritoryTimeUnitIndex.Value))
                  {
                     routeWeeks.Add(s.Route.TerritoryTimeUnitIndex.Value);
                  }
               }
            });

            // If any recurring order behind the stops uses a Pattern service pattern set, no day
            // or week is offered.
            var recurringOrderEntityKeys = serviceableStops.SelectMany(s => s.Actions).Select(a => a.Task.OrderEntityKey).Distinct();

            // Check to see if any recurring orders are pattern based
            if (_territoryDataStore.GetRecurringOrders().Where(ro => recurringOrderEntityKeys.Contains(ro.EntityKey)).ToList().Any(ro => ro.ServicePatternSet != null && ro.ServicePatternSet.PatternType == ServicePatternType.Pattern))
            {
               validDays = new List<DayOfWeek>();
               validWeeks = new List<int>();
               return;
            }
         }
         else if (payload.DragObject is List<RecurringOrder>)
         {
            // Recurring-order lists are checked the same way for pattern-based orders.
            if ((payload.DragObject as List<RecurringOrder>).Any(ro => ro.ServicePatternSet != null && ro.ServicePatternSet.PatternType == ServicePatternType.Pattern))
            {
               validDays = new List<DayOfWeek>();
               validWeeks = new List<int>();
               return;
            }

            // Plain recurring orders count as being on every day and every week. With a one-week
            // session the single week then gets removed below, so validWeeks ends up empty.
            routeDays.AddRange(this._allWeekDays);
            routeWeeks.AddRange(this._allSessionWeeks);
         }
         else if (payload.DragObject is List<SimpleRecurringOrder>)
         {
            if ((payload.DragObject as List<SimpleRecurringOrder>).Any(ro => ro.ServicePatternSet != null && ro.ServicePatternSet.PatternType == ServicePatternType.Pattern))
            {
               validDays = new List<DayOfWeek>();
               validWeeks = new List<int>();
               return;
            }

            routeDays.AddRange(this._allWeekDays);
            routeWeeks.AddRange(this._allSessionWeeks);
         }
         else
         {
            // Any other drag object type yields no valid days or weeks.
            validDays = new List<DayOfWeek>();
            validWeeks = new List<int>();
            return;
         }

         // Every session week is offered. Days come from the region's business-week flags and are
         // added in Monday-to-Sunday order.
         validWeeks.AddRange(this._allSessionWeeks);

         if (SingleRegionContext.Current.Region.BusinessWeek.HasFlag(DayOfWeekFlags.Monday))
         {
            validDays.Add(DayOfWeek.Monday);
         }

         if (SingleRegionContext.Current.Region.BusinessWeek.HasFlag(DayOfWeekFlags.Tuesday))
         {
            validDays.Add(DayOfWeek.Tuesday);
         }

         if (SingleRegionContext.Current.Region.BusinessWeek.HasFlag(DayOfWeekFlags.Wednesday))
         {
            validDays.Add(DayOfWeek.Wednesday);
         }

         if (SingleRegionContext.Current.Region.BusinessWeek.HasFlag(DayOfWeekFlags.Thursday))
         {
            validDays.Add(DayOfWeek.Thursday);
         }

         if (SingleRegionContext.Current.Region.BusinessWeek.HasFlag(DayOfWeekFlags.Friday))
         {
            validDays.Add(DayOfWeek.Friday);
         }

         if (SingleRegionContext.Current.Region.BusinessWeek.HasFlag(DayOfWeekFlags.Saturday))
         {
            validDays.Add(DayOfWeek.Saturday);
         }

         if (SingleRegionContext.Current.Region.BusinessWeek.HasFlag(DayOfWeekFlags.Sunday))
         {
            validDays.Add(DayOfWeek.Sunday);
         }

         // If all dragged stops share one day or one week, that value is dropped. Example: stops
         // all on Tuesday of week 1 in a four-week session with a Monday-to-Friday business week
         // give Monday, Wednesday, Thursday and Friday, and weeks 0, 2 and 3.
         if (routeDays.Count == 1)
         {
            validDays.Remove(routeDays.First());
         }

         if (routeWeeks.Count == 1)
         {
            validWeeks.Remove(routeWeeks.First());
         }
      }

      public void HandleManualMoveToDayOrWeek(object source, DayOfWeek? targetDayOfWeek, int? targetWeek)
      {
         // Exactly one target must be set. If both are null or both are set, the method returns
         // without doing anything.
         if (!(targetDayOfWeek.HasValue ^ targetWeek.HasValue))
         {
            return;
         }

         // The placement method is the first enum value whose name appears inside the default
         // route-insert item's identifier. If none matches, FirstOrDefault yields the enum's
         // default value.
         var routePlacementMethods = Enum.GetValues(typeof(RecurringOrderPlacement.PlacementMethod)).OfType<RecurringOrderPlacement.PlacementMethod>();
         var routePlacementMethod = routePlacementMethods.FirstOrDefault(p => _stopRecurringOrderRouteInsertMenuItem.Identifier.Contains(p.ToString()));

         if (source is IEnumerable<RecurringOrder>)
         {
            // Unassigned orders cannot be moved. If all are unassigned, an error is shown and
            // nothing moves. If only some are, a message is shown and the rest continue without
            // them.
            if ((source as IEnumerable<RecurringOrder>).Any(ro => ro.State == OrderState.Unassigned))
            {
               var state = (source as IEnumerable<RecurringOrder>).ToList();

               if (state.All(ro => ro.State == OrderState.Unassigned))
               {
                  _container.Resolve<IUserMessageService>().ShowErrorMessage(
                     ProjectResources.UnassignedsCanNotBeMovedBeMovedMessage,
                     ProjectResources.UnassignedsCanNotBeMovedCaption);
                  return;
               }

               _container.Resolve<IUserMessageService>().ShowErrorMessage(
                  ProjectResources.UnassignedsWillBeRemovedBeMovedMessage,
                  ProjectResources.UnassignedsCanNotBeMovedCaption);

               state.RemoveAll(ro => ro.State == OrderState.Unassigned);
               source = state;
            }
         }

         // The move runs on a background thread. In every branch the service receives the
         // recurring orders, the one target that is set with the other passed as null, the
         // placement method, and false.
         ThreadHelper.RunInBackground(() =>
         {
            if (targetDayOfWeek.HasValue)
            {
               if (source is IEnumerable<Stop>)
               {
                  // For stops, the recurring orders are found in the data store through the order
                  // keys of their serviceable-stop actions. Stops without serviceable actions
                  // contribute nothing.
                  var items = new List<Stop>(source as IEnumerable<Stop>);
                  var territory = items.First().Route.Territory;
                  var route = items.First().Route;
                  var recurringOrderEntityKeys = items.OfType<ServiceableStop>().SelectMany(s => s.Actions)
                     .Select(sa => sa.Task.OrderEntityKey);
                  var recurringOrders = _territoryDataStore.GetRecurringOrders().Where(ro => recurringOrderEntityKeys.Contains(ro.EntityKey)).ToList();

                  _territoryManipulationService.MoveRecurringOrdersWithinTerritory(
                     recurringOrders,
                     targetDayOfWeek.ToCoreDayOfWeek(),
                     targetWeek,
                     routePlacementMethod,
                     false
                  );
               }
               else if (source is IEnumerable<RecurringOrder>)
               {
                  var items = new List<RecurringOrder>(source as IEnumerable<RecurringOrder>);
                  _territoryManipulationService.MoveRecurringOrdersWithinTerritory(
                     items,
                     targetDayOfWeek.ToCoreDayOfWeek(),
                     targetWeek,
                     routePlacementMethod,
                     false
                  );

               }
            }
            else if (targetWeek.HasValue)
            {
               // The week branch mirrors the day branch. Sources other than stops or recurring
               // orders are ignored by both branches.
               if (source is IEnumerable<Stop>)
               {
                  var items = new List<Stop>(source as IEnumerable<Stop>);
                  var recurringOrderEntityKeys = items.OfType<ServiceableStop>().SelectMany(s => s.Actions)
                     .Select(sa => sa.Task.OrderEntityKey);
                  var recurringOrders = _territoryDataStore.GetRecurringOrders().Where(ro => recurringOrderEntityKeys.Contains(ro.EntityKey)).ToList();

                  _territoryManipulationService.MoveRecurringOrdersWithinTerritory(
                     recurringOrders,
                     targetDayOfWeek.ToCoreDayOfWeek(),
                     targetWeek,
                     routePlacementMethod,
                     false
                  );

               }
               else if (source is IEnumerable<RecurringOrder>)
               {
                  var items = new List<RecurringOrder>(source as IEnumerable<RecurringOrder>);
                  _territoryManipulationService.MoveRecurringOrdersWithinTerritory(
                     items,
                     targetDayOfWeek.ToCoreDayOfWeek(),
                     targetWeek,
                     routePlacementMethod,
                     false
                  );
               }
            }
         }, true);
      }

      #endregion Public methods

      #region Public properties

      /// <summary>
      /// Yields null when the assigned data store does not implement ITerritoryDataStore.
      /// </summary>
      public ITerritoryDataStore TerritoryDataStore => this.DataStore as ITerritoryDataStore;

      /// <summary>
      /// Property contains a collection of Routes
      /// </summary>
      public ObservableCollectionEx<Route> Routes
      {
         get
         {
            return this._routes;
         }
         // Replacing the collection instance raises a Routes change notification. Changes inside
         // the collection are reported by the collection itself.
         private set
         {
            this._routes = value;
            this.OnPropertyChanged("Routes");
         }
      }

      /// <summary>
      /// Property contains a collection of weeks to show plotted routes
      /// </summary>
      public ObservableCollectionEx<int> WeeksToShowRoutes { get; set; }

      /// <summary>
      /// Property contains a collection of Territories
      /// </summary>
      public ObservableCollectionEx<Territory> Territories
      {
         get
         {
            return this._territories;
         }
         private set
         {
            this._territories = value;
            this.OnPropertyChanged("Territories");
         }
      }

      /// <summary>
      /// Property contains a collection of Unassigneds
      /// </summary>
      public ObservableCollectionEx<RecurringOrder> Unassigneds
      {
         get
         {
            return this._unassigneds;
         }
         private set
         {
            this._unassigneds = value;
            this.OnPropertyChanged("Unassigneds");
         }
      }

      /// <summary>
      /// Property contains a collection of Unrouteds
      /// </summary>
      public ObservableCollectionEx<RecurringOrder> Unrouteds
      {
         get
         {
            return this._unrouteds;
         }
         private set
         {
            this._unrouteds = value;
            this.OnPropertyChanged("Unrouteds");
         }
      }

      /// <summary>
      /// Entity collection of recurring orders
      /// </summary>
      public ObservableCollectionEx<RecurringOrder> RecurringOrders
      {
         get
         {
            return this._recurringOrders;
         }
         private set
         {
            this._recurringOrders = value;
            this.OnPropertyChanged("RecurringOrders");
         }
      }

      /// <summary>
      /// Are we showing the unassigneds
      /// </summary>
      public bool ShowUnassigneds
      {
         get { return this._showUnassigneds; }
         set
         {
            if (_showUnassigneds != value)
            {
               this._showUnassigneds = value;
               this.OnPropertyChanged("ShowUnassigneds");
            }
         }
      }

      /// <summary>
      /// Get/Set the territory map view
      /// </summary>
      public TerritoryMapViewType MapViewType
      {
         get { return _mapViewType; }
         // Only a real change does anything. It notifies both view-type properties and raises
         // MapViewTypeUpdated, then re-renders the content for the new mode.
         set
         {
            if (_mapViewType != value)
            {
               _mapViewType = value;

               this.OnPropertyChanged("MapViewType");
               this.OnPropertyChanged("RouteViewActive");

               // Fire event that the map view type has been updated for updating MWS legend displays.
               if (this.MapViewTypeUpdated != null)
               {
                  this.MapViewTypeUpdated(this, new EventArgs());
               }

               if (_mapViewType == TerritoryMapViewType.TerritoryView)
               {
                  // Plot territories that have been plotted with routes in routeview
                  // This makes sure everything with routes or unrouteds are rendered back as territories
                  var territoriesToPlot =
                     _territoriesPlottedOrWithPlottedRoutes.Where(
                        t => !Territories.Select(pt => pt.EntityKey).Contains(t.EntityKey));

                  // Territories that were only tracked through their routes are plotted as
                  // territories, so leaving route view shows every territory that had routes or
                  // unrouteds on the map.
                  PlotItems(territoriesToPlot);
               }
               else if (_mapViewType == TerritoryMapViewType.RouteView)
               {
                  // Entering route view passes every day and week as changed, so routes of the
                  // tracked territories are added or removed to match all current toggles.
                  UpdatePlottedRoutesForDaysAndWeeks(this._allWeekDays, this._allSessionWeeks);
               }
            }
         }
      }

      /// <summary>
      /// Are we showing route view or territory view, we're going to hand this off to change the heuristics on how we need user interfaces
      /// </summary>
      public bool RouteViewActive
      {
         // Derived from the backing field, which is why PlotItems raises this notification by hand
         // when it writes _mapViewType.
         get { return this._mapViewType == TerritoryMapViewType.RouteView; }
      }

      /// <summary>
      /// Checkbox setting for showing Sunday Route Paths for planned routes
      /// </summary>
      public bool ShowSundayRoutes
      {
         get
         {
            return this._showSundayRoutes;
         }
         // Notifies only on a real change. Setting the toggle does not plot routes by itself;
         // UpdatePlottedRoutesForDaysAndWeeks does that.
         set
         {
            if (_showSundayRoutes != value)
            {
               _showSundayRoutes = value;
               this.OnPropertyChanged("ShowSundayRoutes");
            }
         }
      }

      /// <summary>
      /// Checkbox setting for showing Monday Route Paths for planned routes
      /// </summary>
      public bool ShowMondayRoutes
      {
         get
         {
            return this._showMondayRoutes;
         }
         set
         {
            if (_showMondayRoutes != value)
            {
               _showMondayRoutes = value;
               this.OnPropertyChanged("ShowMondayRoutes");
            }
         }
      }

      /// <summary>
      /// Checkbox setting for showing Tuesday Route Paths for planned routes
      /// </summary>
      public bool ShowTuesdayRoutes
      {
         get
         {
            return this._showTuesdayRoutes;
         }
         set
         {
            if (_showTuesdayRoutes != value)
            {
               _showTuesdayRoutes = value;
               this.OnPropertyChanged("ShowTuesdayRoutes");
            }
         }
      }

      /// <summary>
      /// Checkbox setting for showing Wednesday Route Paths for planned routes
      /// </summary>
      public bool ShowWednesdayRoutes
      {
         get
         {
            return this._showWednesdayRoutes;
         }
         set
         {
            if (_showWednesdayRoutes != value)
            {
               _showWednesdayRoutes = value;
               this.OnPropertyChanged("ShowWednesdayRoutes");
            }
         }
      }

      /// <summary>
      /// Checkbox setting for showing Thursday Route Paths for planned routes
      /// </summary>
      public bool ShowThursdayRoutes
      {
         get
         {
            return this._showThursdayRoutes;
         }
         set
         {
            if (_showThursdayRoutes != value)
            {
               _showThursdayRoutes = value;
               this.OnPropertyChanged("ShowThursdayRoutes");
            }
         }
      }

      /// <summary>
      /// Checkbox setting for showing Friday Route Paths for planned routes
      /// </summary>
      public bool ShowFridayRoutes
      {
         get
         {
            return this._showFridayRoutes;
         }
         set
         {
            if (_showFridayRoutes != value)
            {
               _showFridayRoutes = value;
               this.OnPropertyChanged("ShowFridayRoutes");
            }
         }
      }

      /// <summary>
      /// Checkbox setting for showing Saturday Route Paths for planned routes
      /// </summary>
      public bool ShowSaturdayRoutes
      {
         get
         {
            return this._showSaturdayRoutes;
         }
         set
         {
            if (_showSaturdayRoutes != value)
            {
               _showSaturdayRoutes = value;
               this.OnPropertyChanged("ShowSaturdayRoutes");
            }
         }
      }

      /// <summary>
      /// The day brushes are rebuilt by RestoreMapRouteSettings, either in the configured day
      /// colours or all black at 0.8 opacity.
      /// </summary>
      public SolidColorBrush MondayColorBrush { get; set; }

      public SolidColorBrush TuesdayColorBrush { get; set; }

      public SolidColorBrush WednesdayColorBrush { get; set; }

      public SolidColorBrush ThursdayColorBrush { get; set; }

      public SolidColorBrush FridayColorBrush { get; set; }

      public SolidColorBrush SaturdayColorBrush { get; set; }

      public SolidColorBrush SundayColorBrush { get; set; }

      /// <summary>
      /// Black at 0.8 opacity, assigned once in the constructor.
      /// </summary>
      public SolidColorBrush DefaultWeekColorBrush { get; set; }

      #endregion Public Properties

      #region Events

      /// <summary>
      /// Carries the days and weeks whose toggle state changed. Several callers pass every day and
      /// every session week to request a full refresh.
      /// </summary>
      public event EventHandler<SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs> SelectedDaysAndWeeksToShowRoutesUpdated;

      /// <summary>
      /// EventHandler to let listeners know that Map View Type has been updated
      /// </summary>
      public event EventHandler MapViewTypeUpdated;

      /// <summary>
      /// EventHandler to let listeners know that Session Weeks have been initialized
      /// </summary>
      public event EventHandler SessionWeeksInitialized;

      /// <summary>
      /// Hides the base event of the same name. UpdateMapTitle calls this one when it has a
      /// handler.
      /// </summary>
      public new event Action<string> SetTitle;

      /// <summary>
      /// Raised last by UnplotAllExecute, after the collections, toggles and title have been reset.
      /// </summary>
      public event EventHandler UnplotAllEvent;

      #endregion Events

      #region Fields

      /// <summary>
      /// Region specific localized weeks - always have a tally for how many weeks there are
      /// </summary>
      public int NbrSessionWeeks
      {
         // Equals the length of the list built by InitializeSessionWeeks, so a session without
         // weeks as its time unit counts 1.
         get { return _allSessionWeeks.Count; }
      }

      public bool FitRoutes
      {
         get
         {
            return this._fitRoutes;
         }
         // Switching fitting on fits the plotted routes at once. Switching it off leaves the view
         // as it is.
         set
         {
            if (_fitRoutes != value)
            {
               this._fitRoutes = value;
               this.OnPropertyChanged("FitRoutes");
               if (_fitRoutes)
               {
                  Fit(Routes);
               }
            }
         }
      }

      /// <summary>
      /// Gets or sets background layer opacity
      /// </summary>
      public double MapBackgroundOpacity { get; set; }

      #endregion Fields

      #region Protected Methods

      /// <summary>
      /// Execute Unplot all command for this view model
      /// </summary>
      protected override void UnplotAllExecute()
      {
         // Unassigneds is not cleared. It is filled from the data store in HandleDataStoreChanged
         // and by the recurring orders handler, not by plotting.
         Routes.Clear();
         Territories.Clear();
         Unrouteds.Clear();
         _territoriesPlottedOrWithPlottedRoutes.Clear();

         // Each setter notifies separately. WeeksToShowRoutes is emptied next, so no route passes
         // the filters until toggles are set again.
         this.ShowSundayRoutes = false;
         this.ShowMondayRoutes = false;
         this.ShowTuesdayRoutes = false;
         this.ShowWednesdayRoutes = false;
         this.ShowThursdayRoutes = false;
         this.ShowFridayRoutes = false;
         this.ShowSaturdayRoutes = false;

         WeeksToShowRoutes.Clear();

         // All days and all session weeks are reported so listeners refresh every toggle to its
         // cleared state.
         if (this.SelectedDaysAndWeeksToShowRoutesUpdated != null)
         {
            this.SelectedDaysAndWeeksToShowRoutesUpdated(this, new SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs(this._allWeekDays, this._allSessionWeeks));
         }

         this.UpdateMapTitle();

         this.UnplotAllEvent?.Invoke(this, new EventArgs());
      }

      /// <summary>
      /// Can we unplot all, only if something is plotted
      /// </summary>
      /// <returns>bool can we issue unplot all</returns>
      protected override bool UnplotAllCanExecute()
      {
         // Any plotted route or territory, or any tracked territory, enables the command.
         return (Routes.Any() || Territories.Any() || _territoriesPlottedOrWithPlottedRoutes.Any());
      }

      /// <summary>
      /// Handle what happens when a new data store is applied to this map view model
      /// </summary>
      /// <param name="oldValue"></param>
      /// <param name="newValue"></param>
      protected override void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue)
      {
         // Handlers are released from the old store's local aggregator with the same delegates
         // that were subscribed, so the old store no longer reaches this view model.
         if (oldValue != null)
         {
            oldValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
            oldValue.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Unsubscribe(IsItemPlottedEventHandler);
            oldValue.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Unsubscribe(UnplotItems);
            oldValue.LocalEventAggregator.GetEvent<RefreshDomainEntities<Territory>>().Unsubscribe(RefreshTerritoriesEventHandler);
            oldValue.LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Unsubscribe(RefreshRoutesEventHandler);
            oldValue.LocalEventAggregator.GetEvent<SyncDomainEntities<Route>>().Unsubscribe(SyncRoutesEventHandler);
            oldValue.LocalEventAggregator.GetEvent<SyncDomainEntities<Territory>>().Unsubscribe(SyncTerritoriesEventHandler);
         }

         if (newValue != null)
         {
            // The collection-changed handler is moved from the previous RecurringOrders collection
            // to the new store's collection, so only one collection feeds Unassigneds and
            // Unrouteds.
            if (RecurringOrders != null)
            {
               RecurringOrders.CollectionChanged -= RecurringOrdersCollectionChangedHandler;
            }

            // This direct cast throws when the new store is not a TerritoryDataStore.
            var tds = (TerritoryDataStore)newValue;

            RecurringOrders = tds.RecurringOrders;
            RecurringOrders.CollectionChanged += RecurringOrdersCollectionChangedHandler;

            // Unassigneds is rebuilt from the new store's unassigned recurring orders, dropping
            // entries from the previous store.
            Unassigneds.Clear();
            Unassigneds.AddRange(tds.RecurringUnassigneds, false);

            newValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
            newValue.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Subscribe(IsItemPlottedEventHandler);
            newValue.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Subscribe(UnplotItems);
            newValue.LocalEventAggregator.GetEvent<RefreshDomainEntities<Territory>>().Subscribe(RefreshTerritoriesEventHandler);
            newValue.LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Subscribe(RefreshRoutesEventHandler);
            newValue.LocalEventAggregator.GetEvent<SyncDomainEntities<Route>>().Subscribe(SyncRoutesEventHandler);
            newValue.LocalEventAggregator.GetEvent<SyncDomainEntities<Territory>>().Subscribe(SyncTerritoriesEventHandler);
         }

         // Base handling runs after this class has re-wired its own subscriptions.
         base.HandleDataStoreChanged(oldValue, newValue);
      }

      /// <summary>
      /// Handle any clean up when this view model is closing.
      /// </summary>
      protected override void OnDispose()
      {
         // Leaving unrouted view restores the stored background opacity.
         if (this.MapViewType == TerritoryMapViewType.UnroutedView)
         {
            this.BackgroundLayerOpacity = this.MapBackgroundOpacity;
         }

         if (this.EventAggregator != null)
         {
            this.EventAggregator.GetEvent<EntitiesDeletedEvent<Territory>>().Unsubscribe(this.TerritoriesDeletedEventHandler);
            this.EventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(this.PlanningSessionContextChangedEventHandler);
            this.EventAggregator.GetEvent<RequestPlottedRoutesEvent>().Unsubscribe(RequestPlottedRoutesEventHandler);
         }

         if (this.DataStore != null)
         {
            this.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
            this.DataStore.LocalEventAggregator.GetEvent<IsItemPlottedEvent>().Unsubscribe(IsItemPlottedEventHandler);
            this.DataStore.LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>().Unsubscribe(UnplotItems);
            this.DataStore.LocalEventAggregator.GetEvent<RefreshDomainEntities<Territory>>().Unsubscribe(RefreshTerritoriesEventHandler);
            this.DataStore.LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Unsubscribe(RefreshRoutesEventHandler);
            this.DataStore.LocalEventAggregator.GetEvent<SyncDomainEntities<Route>>().Unsubscribe(SyncRoutesEventHandler);
            this.DataStore.LocalEventAggregator.GetEvent<SyncDomainEntities<Territory>>().Unsubscribe(SyncTerritoriesEventHandler);

            // The selection manager registration is released, together with the data store
            // subscriptions and the recurring-orders handler, only when a data store is set.
            this.DataStore.SelectionManager.Unregister(this);

            if (RecurringOrders != null)
            {
               RecurringOrders.CollectionChanged -= RecurringOrdersCollectionChangedHandler;
            }
         }

         base.OnDispose();
      }

      /// <summary>
      /// Special fit method for territory map since it contains routes which is a data tree node but also the map entity
      /// We want the fit to happen on the map entity so we need to remove the data tree node from the fit items for proper fit
      /// </summary>
      /// <param name="items">item to fit</param>
      /// <param name="expandToFit">expand to fit the set, e.g. zoom in</param>
      /// <param name="addBuffer">add a buffer around the set</param>
      public override void Fit(IEnumerable<object> items, bool expandToFit = false, bool addBuffer = true)
      {
         // Items are rewritten into things the base fit can measure: map entities, coordinates or
         // stops. Unrouted orders found here are selected again once the fit is done.
         List<RecurringOrder> unroutedRecurringOrdersToFit = new List<RecurringOrder>();

         var itemsToFit = items.ToList();

         // Depot and layover stops are replaced by their coordinates. Layover stops are looked up
         // in the original items, which hold the same objects.
         var dds = itemsToFit.Where(mapItem => mapItem is DepartureDepotStop || mapItem is ArrivalDepotStop).ToList();
         foreach (Stop item in dds)
         {
            itemsToFit.Remove(item);
            itemsToFit.Add(item.Coordinate.ToSpatial());
         }

         var layoverStops = items.Where(mapItem => mapItem is LayoverStop).ToList();
         foreach (LayoverStop layoverStop in layoverStops)
         {
            itemsToFit.Remove(layoverStop);
            itemsToFit.Add(layoverStop.Coordinate.ToSpatial());
         }

         // Unrouted orders are collected in every view. They are swapped for coordinates only in
         // territory view, but they are reselected after the fit in every view.
         unroutedRecurringOrdersToFit = itemsToFit.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Unrouted).ToList();

         if (MapViewType == TerritoryMapViewType.TerritoryView)
         {
            unroutedRecurringOrdersToFit.ForEach((ro) =>
            {
               itemsToFit.Remove(ro);
               // A delay order adds its own coordinate plus each task location that has one, with
               // CoordinateOverride taking precedence. Other orders add only their coordinate.
               if (ro.Type == OrderType.DelayOrder)
               {
                  itemsToFit.Add(ro.Coordinate.ToSpatial());
                  foreach (var task in ro.Tasks)
                  {
                     if (task.Location != null)
                     {
                        var coordinate = task.Location.Coordinate;
                        if (task.CoordinateOverride != null)
                        {
                           coordinate = task.CoordinateOverride;
                        }

                        itemsToFit.Add(coordinate);
                     }
                  }
               }
               else
               {
                  itemsToFit.Add(ro.Coordinate.ToSpatial());
               }
            });
         }

         // In route view, routed and planned orders are fitted by their coordinate.
         if (MapViewType == TerritoryMapViewType.RouteView)
         {
            var pathedOrders = itemsToFit.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Routed || ro.State == OrderState.Planned).ToList();
            pathedOrders.ForEach((ro) =>
            {
               itemsToFit.Remove(ro);
               itemsToFit.Add(ro.Coordinate.ToSpatial());
            });
         }

         // With route paths hidden, each route is replaced by the stops of its current data store
         // node. A route without a node, or without stops, drops out of the fit.
         if (MapRouteSettings != null && !MapRouteSettings.ShowRoutePaths)
         {
            var routes = items.Where(mapItem => mapItem is Route).ToList();
            foreach (Route item in routes)
            {
               itemsToFit.Remove(item);
               var updatedRoute = DataStore.FindNodeForItem(item)?.Item as Route;
               if (updatedRoute?.Stops != null)
               {
                  itemsToFit.AddRange(updatedRoute.Stops);
               }
            }
         }

         base.Fit(itemsToFit, expandToFit, addBuffer);

         // Selection is queued on the UI thread at Background priority, so it runs after the fit.
         ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
        {
           if (unroutedRecurringOrdersToFit.Any())
           {
              this.SetSelectedItems(unroutedRecurringOrdersToFit);
           }
        });
      }

      /// <summary>
      /// Fit the map to all plotted items
      /// </summary>
      protected override void FitMapToAllItemsExecute()
      {
         // Unrouteds are always included, unassigneds only while they are shown, and an empty set
         // skips the fit.
         var itemsToFit = new List<object>();
         itemsToFit.AddRange(Routes);
         itemsToFit.AddRange(Territories);
         itemsToFit.AddRange(this.SearchResults);

         if (ShowUnassigneds)
         {
            itemsToFit.AddRange(Unassigneds);
         }

         itemsToFit.AddRange(Unrouteds);

         if (itemsToFit.Any())
         {
            Fit(itemsToFit);
         }
      }

      /// <summary>
      /// Handle the map options changed event
      /// </summary>
      /// <param name="o">payload</param>
      protected override void MapOptionsChangedHandler(object o)
      {
         // After the base handler, brushes and flags are re-read from the settings. Both events
         // are then raised with every day and week so listeners redraw everything.
         base.MapOptionsChangedHandler(o);
         this.RestoreMapRouteSettings();

         if (this.SelectedDaysAndWeeksToShowRoutesUpdated != null)
         {
            this.SelectedDaysAndWeeksToShowRoutesUpdated(this, new SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs(this._allWeekDays, this._allSessionWeeks));
         }

         if (this.MapViewTypeUpdated != null)
         {
            this.MapViewTypeUpdated(this, new EventArgs());
         }
      }

      #endregion

      #region Private methods

      /// <summary>
      /// Returns false at the first item that has no node in the data store, and true for an empty
      /// sequence.
      /// </summary>
      private bool ItemsInDataStore(IEnumerable<DomainEntity> items)
      {
         var ret = true;

         foreach (var item in items)
         {
            if (TerritoryDataStore.FindNodeForItem(item) == null)
            {
               ret = false;
               break;
            }
         }

         return ret;
      }

      /// <summary>
      /// Various map route settings persisted, we need to restore them when the map view itself is being created
      /// </summary>
      private void RestoreMapRouteSettings()
      {
         // Day colours apply when either routes or stops are coloured by day of week. Otherwise
         // every day gets the same black brush.
         if (MapRouteSettings.ColorRoutesBy == ColorRoutesBy.DayOfWeek ||
             MapRouteSettings.ColorStopsBy == ColorStopsBy.DayOfWeek)
         {

            this.MondayColorBrush = new SolidColorBrush((MapRouteSettings.MondayColor).ToMediaColor()) { Opacity = .8 };
            this.TuesdayColorBrush = new SolidColorBrush((MapRouteSettings.TuesdayColor).ToMediaColor()) { Opacity = .8 };
            this.WednesdayColorBrush = new SolidColorBrush((MapRouteSettings.WednesdayColor).ToMediaColor()) { Opacity = .8 };
            this.ThursdayColorBrush = new SolidColorBrush((MapRouteSettings.ThursdayColor).ToMediaColor()) { Opacity = .8 };
            this.FridayColorBrush = new SolidColorBrush((MapRouteSettings.FridayColor).ToMediaColor()) { Opacity = .8 };
            this.SaturdayColorBrush = new SolidColorBrush((MapRouteSettings.SaturdayColor).ToMediaColor()) { Opacity = .8 };
            this.SundayColorBrush = new SolidColorBrush((MapRouteSettings.SundayColor).ToMediaColor()) { Opacity = .8 };
         }
         else
         {
            this.MondayColorBrush = new SolidColorBrush(Colors.Black) { Opacity = .8 };
            this.TuesdayColorBrush = new SolidColorBrush(Colors.Black) { Opacity = .8 };
            this.WednesdayColorBrush = new SolidColorBrush(Colors.Black) { Opacity = .8 };
            this.ThursdayColorBrush = new SolidColorBrush(Colors.Black) { Opacity = .8 };
            this.FridayColorBrush = new SolidColorBrush(Colors.Black) { Opacity = .8 };
            this.SaturdayColorBrush = new SolidColorBrush(Colors.Black) { Opacity = .8 };
            this.SundayColorBrush = new SolidColorBrush(Colors.Black) { Opacity = .8 };
         }

         // Only the service-location and all-depot flags are copied into view model properties
         // here.
         this.ShowServiceLocations = MapRouteSettings.ShowServiceLocations;
         this.ShowAllDepots = MapRouteSettings.ShowAllDepots;
      }

      /// <summary>
      /// Toggles are only switched on. The event reports just the days and weeks newly switched on,
      /// unless forceUpdate extends both lists to all days and session weeks.
      /// </summary>
      private void UpdateSelectedDaysAndWeeksToShowRoutes(List<DayOfWeek> daysToShow, List<int> weeksToShow, bool forceUpdate = false)
      {
         var updatedDaysToShow = new List<DayOfWeek>();
         if (daysToShow.Contains(DayOfWeek.Sunday) && !this.ShowSundayRoutes)
         {
            this.ShowSundayRoutes = true;
            updatedDaysToShow.Add(DayOfWeek.Sunday);
         }

         if (daysToShow.Contains(DayOfWeek.Monday) && !this.ShowMondayRoutes)
         {
            this.ShowMondayRoutes = true;
            updatedDaysToShow.Add(DayOfWeek.Monday);
         }

         if (daysToShow.Contains(DayOfWeek.Tuesday) && !this.ShowTuesdayRoutes)
         {
            this.ShowTuesdayRoutes = true;
            updatedDaysToShow.Add(DayOfWeek.Tuesday);
         }

         if (daysToShow.Contains(DayOfWeek.Wednesday) && !this.ShowWednesdayRoutes)
         {
            this.ShowWednesdayRoutes = true;
            updatedDaysToShow.Add(DayOfWeek.Wednesday);
         }

         if (daysToShow.Contains(DayOfWeek.Thursday) && !this.ShowThursdayRoutes)
         {
            this.ShowThursdayRoutes = true;
            updatedDaysToShow.Add(DayOfWeek.Thursday);
         }

         if (daysToShow.Contains(DayOfWeek.Friday) && !this.ShowFridayRoutes)
         {
            this.ShowFridayRoutes = true;
            updatedDaysToShow.Add(DayOfWeek.Friday);
         }

         if (daysToShow.Contains(DayOfWeek.Saturday) && !this.ShowSaturdayRoutes)
         {
            this.ShowSaturdayRoutes = true;
            updatedDaysToShow.Add(DayOfWeek.Saturday);
         }

         var updatedWeeksToShow = new List<int>();

         // New weeks are added to WeeksToShowRoutes in the order given. Weeks already present are
         // not reported again.
         foreach (var week in weeksToShow)
         {
            if (!this.WeeksToShowRoutes.Contains(week))
            {
               this.WeeksToShowRoutes.Add(week);
               updatedWeeksToShow.Add(week);
            }
         }

         if (forceUpdate)
         {
            updatedDaysToShow.AddRange(this._allWeekDays.Where(w => !updatedDaysToShow.Contains(w)));
            updatedWeeksToShow.AddRange(this._allSessionWeeks.Where(w => !updatedWeeksToShow.Contains(w)));
         }

         // Nothing is raised when no toggle changed and no update was forced.
         if (updatedDaysToShow.Any() || updatedWeeksToShow.Any())
         {
            if (this.SelectedDaysAndWeeksToShowRoutesUpdated != null)
            {
               this.SelectedDaysAndWeeksToShowRoutesUpdated(
                  this,
                  new SelectedDaysAndWeeksToShowRoutesUpdatedEventArgs(
                     updatedDaysToShow,
                     updatedWeeksToShow));
            }
         }
      }

      private void InitializeSessionWeeks()
      {
         // A session whose time unit is not weeks, or no session at all, gives one week. Example:
         // a four-week strategic session gives [0, 1, 2, 3], and NumberOfTimeUnits of 0 gives an
         // empty list.
         var session = PlanningSessionContext.Current?.Session as StrategicRoutingSession;
         var numberOfWeeks = 1;
         if (session != null && session.TimeUnitType == TimeUnit.Week)
         {
            numberOfWeeks = session.NumberOfTimeUnits;
         }

         _allSessionWeeks = new List<int>();

         for (int wk = 0; wk < numberOfWeeks; wk++)
         {
            _allSessionWeeks.Add(wk);
         }

         if (this.SessionWeeksInitialized != null)
         {
            this.SessionWeeksInitialized(this, new EventArgs());
         }
      }

      /// <summary>
      /// Returns the shown days in Sunday-to-Saturday order. PlotItems and
      /// RefreshTerritoriesEventHandler use it to filter territory routes.
      /// </summary>
      public IList<DayOfWeek> GetDaysSelected()
      {
         var result = new List<DayOfWeek>();

         if (ShowSundayRoutes)
         {
            result.Add(DayOfWeek.Sunday);
         }

         if (ShowMondayRoutes)
         {
            result.Add(DayOfWeek.Monday);
         }

         if (ShowTuesdayRoutes)
         {
            result.Add(DayOfWeek.Tuesday);
         }

         if (ShowWednesdayRoutes)
         {
            result.Add(DayOfWeek.Wednesday);
         }

         if (ShowThursdayRoutes)
         {
            result.Add(DayOfWeek.Thursday);
         }

         if (ShowFridayRoutes)
         {
            result.Add(DayOfWeek.Friday);
         }

         if (ShowSaturdayRoutes)
         {
            result.Add(DayOfWeek.Saturday);
         }

         return result;
      }

      public void UnsubscribeFitOnMapEvent()
      {
         if (this.DataStore == null || this._requestFitOnMapEventToken == null)
         {
            return;
         }

         this.DataStore.LocalEventAggregator
            .GetEvent<RequestFitOnMapEvent>()
            .Unsubscribe(this._requestFitOnMapEventToken);

         // Clearing the token makes a second call return early.
         this._requestFitOnMapEventToken = null;
      }

      private void SelectedItemsChangedHandler(object sender, SelectedItemsChangedEventArgs e)
      {
         var routeList = e.UpdatedSelectedItems.OfType<Route>().ToList();
      }

      /// <summary>
      /// The flag is only ever set to true. A territory counts as plotted when only its routes are
      /// on the map, because the tracked list is checked rather than Territories.
      /// </summary>
      private void IsItemPlottedEventHandler(IsItemPlottedEventArgs eventArgs)
      {
         var route = eventArgs.Entity as Route;
         if (route != null)
         {
            if (this.Routes.Contains(route))
            {
               eventArgs.IsPlotted = true;
            }
         }
         else
         {
            var territory = eventArgs.Entity as Territory;
            if (territory != null && this._territoriesPlottedOrWithPlottedRoutes.Contains(territory))
            {
               eventArgs.IsPlotted = true;
            }
         }
      }

      private void DataTreeUpdatedEventHandler(object o)
      {
      }

      /// <summary>
      /// A session change unplots everything first, then rebuilds the week list for the new
      /// session.
      /// </summary>
      private void PlanningSessionContextChangedEventHandler(object o)
      {
         if (this.Routes.Any() || this.Territories.Any())
         {
            this.UnplotAllExecute();
         }

         this.InitializeSessionWeeks();
      }

      /// <summary>
      /// The plotted routes are appended to the payload's list, which other modules read.
      /// </summary>
      private void RequestPlottedRoutesEventHandler(RequestPlottedRoutesEventPayload payload)
      {
         payload.Routes.AddRange(this.Routes);
      }

      // Reflect recurring orders changes : recalculate unassigned recurring orders and unrouted recurring orders
      private void RecurringOrdersCollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs eventArgs)
      {
         // Each change is applied on the UI thread at Background priority, after this handler has
         // returned.
         switch (eventArgs.Action)
         {
            case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
               ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
               {
                  Unassigneds.AddRange(eventArgs.NewItems.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Unassigned), false);
                  // A new unrouted order is shown only if the first of its territory keys belongs
                  // to a tracked territory.
                  Unrouteds.AddRange(eventArgs.NewItems.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Unrouted && ro.TerritoryEntityKeys != null && ro.TerritoryEntityKeys.Any() && _territoriesPlottedOrWithPlottedRoutes.Select(pt => pt.EntityKey).Contains(ro.TerritoryEntityKeys.First<long>())), false);
               });
               break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
               ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
               {
                  // Removals and replacements are filtered by each order's state at the time the
                  // queued work runs.
                  Unassigneds.RemoveRange(eventArgs.OldItems.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Unassigned), false);
                  Unrouteds.RemoveRange(eventArgs.OldItems.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Unrouted), false);
               });
               break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
               ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
               {
                  Unassigneds.ReplaceRange(eventArgs.NewItems.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Unassigned), false);
                  Unrouteds.ReplaceRange(eventArgs.NewItems.OfType<RecurringOrder>().Where(ro => ro.State == OrderState.Unrouted), false);
               });
               break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
               // A reset clears both lists, and Any avoids a clear notification when a list is
               // already empty.
               ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
               {
                  if (Unassigneds.Any())
                  {
                     Unassigneds.Clear();
                  }

                  if (Unrouteds.Any())
                  {
                     Unrouteds.Clear();
                  }
               });
               break;
            // Moves are ignored. An action value outside the five known ones throws.
            case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
               break;
            default:
               throw new System.ArgumentOutOfRangeException();
         }
      }

      /// <summary>
      /// Deleted territories are unplotted, which also removes their routes and unrouted orders
      /// from the map.
      /// </summary>
      private void TerritoriesDeletedEventHandler(List<Territory> territories)
      {
         this.UnplotItems(territories);
      }

      private void SyncRoutesEventHandler(IEnumerable<Route> routes)
      {
         var routeList = routes as IList<Route> ?? routes.ToList();

         // Refresh first swaps in the incoming route instances. The plotted routes absent from the
         // list are then removed.
         RefreshRoutesEventHandler(routeList);

         // Delete any orphan route
         Routes.RemoveWhere(r => !routeList.Contains(r));
      }

      /// <summary>
      /// The incoming routes are handed to ReplaceRange on the plotted collection.
      /// </summary>
      private void RefreshRoutesEventHandler(System.Collections.Generic.IEnumerable<Route> routes)
      {
         Routes.ReplaceRange(routes, false);
      }

      private void RefreshTerritoriesEventHandler(IEnumerable<Territory> territories)
      {
         var territoryCollection = territories as IList<Territory> ?? territories.ToList();

         // Hulls are recomputed with the overload that takes no depot-in-border flag.
         TerritoryAssigner.AssignPlottedConvextHull(territoryCollection);

         // The refreshed instances go into the plotted territories collection.
         this.Territories.ReplaceRange(territoryCollection, false);

         var daysToShowRoutes = this.GetDaysSelected();
         var routesToPlot = new List<Route>();

         // Only tracked territories are updated, and new routes are searched for only in route
         // view.
         foreach (var territory in territoryCollection)
         {
            var existingTerritory = _territoriesPlottedOrWithPlottedRoutes.IndexOf(territory);
            // If the refreshed territory exists in the collection of existing territories, continue. Otherwise, do nothing.
            if (existingTerritory >= 0)
            {
               // Its a hard guarantee that existingTerritory is already plotted in the array, just needs to be replaced
               _territoriesPlottedOrWithPlottedRoutes[existingTerritory] = territory;
               // NOTE: Only deal with adding newly created routes if you're in route view
               if (this.MapViewType == TerritoryMapViewType.RouteView)
               {
                  // Plotted routes are grouped by their Territory, and routes of the refreshed
                  // territory are looked up in that grouping.
                  var existingRoutes = Routes.ToLookup(r => r.Territory)[territory];
                  foreach (var weekToShowRoutes in WeeksToShowRoutes)
                  {
                     foreach (var dayOfWeek in daysToShowRoutes)
                     {
                        // Each shown week and day pair without a plotted route gets the first
                        // matching route of the territory. Example: with weeks {0, 1} and Monday
                        // shown, and only Monday week 0 plotted, the Monday week-1 route is
                        // queued.
                        if (!existingRoutes.Any(r =>
                        r.TerritoryTimeUnitIndex == weekToShowRoutes
                        && r.DisplayedRegionStartTime.DayOfWeek == dayOfWeek))
                        {
                           var newRouteToPlot = territory.Routes.FirstOrDefault(r => r.TerritoryTimeUnitIndex == weekToShowRoutes
                           && r.DisplayedRegionStartTime.DayOfWeek == dayOfWeek);

                           if (newRouteToPlot != null)
                           {
                              routesToPlot.Add(newRouteToPlot);
                           }
                        }
                     }
                  }
               }
            }
         }

         // New routes go through PlotItems, so the title, toggles and selection are updated with
         // them.
         if (routesToPlot.Any())
         {
            this.PlotItems(routesToPlot);
         }
      }

      /// <summary>
      /// Brings plotted territories in line with the incoming set.
      /// </summary>
      private void SyncTerritoriesEventHandler(IEnumerable<Territory> territories)
      {
         var businessTerritories = territories.ToList();
         // Plotted territories missing from the incoming set are removed from Territories. Their
         // routes and tracked entries are left in place.
         this.Territories.RemoveWhere(t => !businessTerritories.Contains(t));
         // Intersect keeps the incoming territories that are also tracked, and only those are
         // refreshed.
         var orphanTerritories = businessTerritories.Intersect(this._territoriesPlottedOrWithPlottedRoutes).ToList();
         RefreshTerritoriesEventHandler(orphanTerritories);
      }
      #endregion Private methods
   }
}
