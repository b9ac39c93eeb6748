/*
 * Keeps the territory store's in-memory planning data in step with route and territory events, and
 * builds the per-route property options needed before the attach-to-route dialog opens. The route
 * handlers reassign routes through TerritoryAssigner, republish refreshed entities and rebuild the
 * data trees. The territory handlers replace or remove entries, then rebuild the trees and refresh
 * cached planning license info. Most handlers mark the current planning session as having unsaved
 * changes when the user has save-on-demand permission. The options builder publishes request
 * events and reads back the lists that subscribers fill during Publish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Media;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
  public partial class TerritoryDataStore : DataStore, ITerritoryDataStore
  {
    #region Methods

    /// <summary>
    /// Generate a dictionary of PropertyOptions for routes so they are all loaded before bringing up the
    /// attach to route dialog
    /// </summary>
    private Dictionary<long, PropertyOptions> GeneratePropertyOptionsDictionaryForDisplayedRoutes()
    {
      // Nothing here writes to this dictionary directly, so any entries reach it through the
      // payload it is handed to, and that same dictionary is returned.
      var propertyOptions = new Dictionary<long, PropertyOptions>();
      var propertyOptionsPayload = new RequestPropertyOptionsPayLoad<Route>(propertyOptions,
        new List<long>());

      var displayedDataTreeNodes = new List<IDataTreeNode>();
      var requestDisplayedNodesPayload = new RequestDisplayedNodesPayload(displayedDataTreeNodes);

      // Subscribers fill displayedDataTreeNodes during Publish; if none respond, the list stays
      // empty and only plotted routes contribute options.
      LocalEventAggregator.GetEvent<RequestDisplayedNodesEvent>().Publish(requestDisplayedNodesPayload);

      // Distinct drops repeated node references. The EntityKeys checks below keep a route from
      // being requested twice when several nodes, such as a route node and one of its stop nodes,
      // lead to it.
      foreach (var dataTreeNode in displayedDataTreeNodes.Distinct().ToList())
      {
        if (dataTreeNode.Item is Route)
        {
          var route = dataTreeNode.Item as Route;
          if (!propertyOptionsPayload.EntityKeys.Contains(route.EntityKey))
          {
            propertyOptionsPayload.AddPropertyOptions(route.EntityKey,
              ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities);
          }
        }
        else if (dataTreeNode.Item is Stop)
        {
          // A stop node contributes its parent route's key, but with the RoutesWithOrders option
          // set rather than the one used for route nodes.
          var stop = dataTreeNode.Item as Stop;
          if (!propertyOptionsPayload.EntityKeys.Contains(stop.Route.EntityKey))
          {
            propertyOptionsPayload.AddPropertyOptions(stop.Route.EntityKey,
              ManifestPropertyOptionsTool.RoutesWithOrders);
          }
        }
        else if (dataTreeNode.Item is TerritoryWeek && dataTreeNode.Children.Any())
        {
          // Only direct children that are routes are read; deeper descendants of a territory week
          // node are not visited.
          foreach (var childNode in dataTreeNode.Children
                    .Where(x => x.Item is Route))
          {
            var route = childNode.Item as Route;
            if (!propertyOptionsPayload.EntityKeys.Contains(route.EntityKey))
            {
              propertyOptionsPayload.AddPropertyOptions(route.EntityKey,
                ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities);
            }
          }
        }
      }

      // Plotted routes are requested on _eventAggregator, not LocalEventAggregator. The cast
      // exposes the Publish overload that takes this payload type.
      var plottedRoutesEventPayload = new RequestPlottedRoutesEventPayload { Routes = new List<Route>() };
      ((CompositePresentationEvent<RequestPlottedRoutesEventPayload>)_eventAggregator.GetEvent<RequestPlottedRoutesEvent>())
        .Publish(plottedRoutesEventPayload);

      // No EntityKeys check is made here, so a displayed route that is also plotted is passed to
      // AddPropertyOptions a second time.
      plottedRoutesEventPayload.Routes.ForEach(r =>
      {
        propertyOptionsPayload.AddPropertyOptions(r.EntityKey,
          ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities);
      });

     return propertyOptions;
    }

    private void RoutingSessionsDeletedEventHandler(List<StrategicRoutingSession> sessions)
    {
        
    }

    private void RoutesUpdatedEventHandler(List<Route> routes)
    {
      // If any of the routes is not in the "ManifestCommitted" phase, it is only in edit mode, no need to refresh trees
      if (routes.Any(r => r.Phase != RoutePhase.ManifestCommitted))
      {
        return;
      }

      // Colors and stop order fields are set before reassignment and before the refresh event, so
      // subscribers and the rebuilt trees see the new values.
      SetRouteDisplayColors(routes);
      SetServiceableStopOrderProperties(routes, RecurringOrders);
      // One snapshot of the territories is shared by every UpdateRoute call in the loop.
      var territories = AllTerritories.ToList();

      foreach (var route in routes)
      {
        TerritoryAssigner.UpdateRoute(territories, route);
      }

      LocalEventAggregator.GetEvent<RefreshDomainEntities<Route>>().Publish(routes);

      RebuildDataTrees(true);

      // The session is marked dirty only when both the permission and a current session exist; the
      // other handlers follow the same rule.
      if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
      {
        PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
      }
    }

    private void RoutesDeletedEventHandler(List<Route> routes)
    {
      // If any of the routes is not in the "ManifestCommitted" phase, it is only in edit mode, no need to refresh trees
      if (routes.Any(r => r.Phase != RoutePhase.ManifestCommitted))
      {
        return;
      }

      // These lists collect the territories and recurring orders touched by the deletion, so each
      // is refreshed once after the loop.
      var territoriesToUpdate = new List<Territory>();
      var recurringOrdersToUpdate = new List<RecurringOrder>();

      foreach (var route in routes)
      {
        var routeTerritory = route.Territory;
        if (routeTerritory != null)
        {
          // The route's Territory is matched to the store's own instance by EntityKey, so the
          // store's copy is the one changed.
          var storeTerritory = AllTerritories.FirstOrDefault(
              t => t.EntityKey == routeTerritory.EntityKey);

          if (storeTerritory != null)
          {
            territoriesToUpdate.Add(storeTerritory);
            // Orders that reference the route are gathered before DeleteRoute changes the
            // territory.
            recurringOrdersToUpdate
              .AddRange(storeTerritory.RecurringOrders.Where(o => o.RouteEntityKeys.Contains(route.EntityKey)));
            TerritoryAssigner.DeleteRoute(new List<Territory> { storeTerritory }, route);
          }
        }
      }

      // Several deleted routes can share a territory or an order, so duplicates are removed before
      // refreshing.
      recurringOrdersToUpdate = recurringOrdersToUpdate.Distinct().ToList();
      territoriesToUpdate = territoriesToUpdate.Distinct().ToList();

      // Only one refresh path runs. If any order referenced a deleted route, the orders are
      // refreshed and TerritoriesUpdatedEventHandler is skipped.
      if (recurringOrdersToUpdate.Any())
      {
        RefreshRecurringOrders(recurringOrdersToUpdate.Select(o => o.EntityKey));
      }
      else if (territoriesToUpdate.Any())
      {
        TerritoriesUpdatedEventHandler(territoriesToUpdate);
      }

      if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
      {
        PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
      }

      // The map removal covers every passed route, including routes whose territory was not found
      // in the store.
      LocalEventAggregator.GetEvent<RequestRemoveFromMapEvent>()
        .Publish(routes.Select(r => (DomainEntity)r));
    }

    private void SetRouteDisplayColors(IEnumerable<Route> routes)
    {
      foreach (var route in routes)
      {
        WorldTimeZone routeTimeZone;
        // Time zones are cached by origin depot key, so the first route seen from a depot fixes
        // the zone for later routes from that depot. A route without OriginTimeZone falls back to
        // the region's zone.
        if (!TerritoryAssigner.RouteTimeZoneByOriginEntityKey.TryGetValue(route.OriginDepotEntityKey,
            out routeTimeZone))
        {
          routeTimeZone = (route.OriginTimeZone != null
              ? route.OriginTimeZone.Value.ToBaseWorldTimeZone()
              : SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone());

          TerritoryAssigner.RouteTimeZoneByOriginEntityKey.Add(route.OriginDepotEntityKey, routeTimeZone);
        }

        // StartTime must have a value here. UTC start is converted to depot-local time, so 02:00
        // Tuesday UTC in a zone five hours behind becomes Monday 21:00 and gets Monday's color.
        var color = routeTimeZone.FromUniversalTime(route.StartTime.Value);

        route.DisplayColor = _mapRouteSettings.GetDayOfWeekColor(color.DayOfWeek);
      }
    }

    private void SetServiceableStopOrderProperties(IEnumerable<Route> routes,
      IEnumerable<RecurringOrder> recurringOrders)
    {
        if (routes == null || recurringOrders == null)
        {
            return;
        }
        
        // ToList takes a snapshot so the enumeration is evaluated once.
        foreach (var route in routes.ToList())
      {
        if (route.Stops == null)
        {
          continue;
        }

        foreach (var serviceableStop in route.Stops.OfType<ServiceableStop>())
        {
          // Only the first action's order key is used; a stop whose Actions is null is skipped.
          var orderEntityKey = serviceableStop.Actions?.First().OrderEntityKey;

          if (orderEntityKey == null)
          {
            continue;
          }

          // The order is found by a linear search, once per serviceable stop.
          var order = recurringOrders.FirstOrDefault(x => x.EntityKey == orderEntityKey.Value);

          if (order == null)
          {
            continue;
          }

          serviceableStop.PreviousDays = order.PreviousDays;
          serviceableStop.PreviousWeeks = order.PreviousDeliveryWeeks;
          serviceableStop.PreviousDepotId = order.PreviousOriginId;
          serviceableStop.PreviousTerritoryId = order.PreviousTerritoryIds;
          serviceableStop.ServicePatternSet = order.ServicePatternSet;
          serviceableStop.ServicePatternSetColor = order.ServicePatternSet?.Color;
          // Only the first order class key sets the identifier.
          if (serviceableStop.OrderClassEntityKeys != null && serviceableStop.OrderClassEntityKeys.Any())
          {
            var orderClass = EntityLookupTool.LookupEntityByKey<OrderClass>(serviceableStop.OrderClassEntityKeys.First());
            serviceableStop.OrderClassIdentifier = orderClass?.Identifier;
          }

          if (serviceableStop.LocationCategoryEntityKey != null)
          {
            var locationCategory = EntityLookupTool.LookupEntityByKey<LocationCategory>(serviceableStop.LocationCategoryEntityKey);
            serviceableStop.LocationCategoryIdentifier = locationCategory?.Identifier;
          }

          // A missing pattern gives an empty string rather than null.
          serviceableStop.ServicePatternSetIdentifier = order.ServicePatternSet == null
            ? string.Empty
            : order.ServicePatternSet.Identifier;

          serviceableStop.ServicePatternIdentifier = order.CurrentServicePattern == null
            ? string.Empty
            : order.CurrentServicePattern.Identifier;

          if (order.CurrentServicePattern is TimePeriodServicePattern)
          {
            // For a time-period pattern, routed days come from the order's routes that fall in the
            // same territory time unit as this route.
            var routedDays =
              order.Routes.Where(x => x.TerritoryTimeUnitIndex == route.TerritoryTimeUnitIndex)
                .Select(x => x.StartTime.Value.DayOfWeek);

            DayOfWeekFlags idsToSend = 0;

            foreach (var day in routedDays)
            {
              // XOR toggles each weekday flag. Routes on Monday and Wednesday give
              // Monday|Wednesday, while two Monday routes cancel to 0.
              idsToSend = (DayOfWeekFlags)((int)idsToSend ^ (int)Fenrario.Base.Temporal.DayOfWeekExtensions.ToDayOfWeekFlags(day));
            }

            // The zero-based index is shown one-based, so index 0 becomes "1".
            serviceableStop.RoutedWeeks = (route.TerritoryTimeUnitIndex + 1).ToString();
            serviceableStop.RoutedDays = idsToSend;
          }
          else
          {
            serviceableStop.RoutedWeeks = order.DeliveryWeeksString;
            serviceableStop.RoutedDays = order.DeliveryDays;
          }
        }
      }
    }

    private void TerritoriesCreatedEventHandler(TerritoriesCreatedEventPayload payload)
    {
        if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
        {
          PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
        }

        // The stored origin summary is replaced only by a non-empty one.
        if (payload != null && payload.LocationOriginSummary != null && payload.LocationOriginSummary.Any())
        {
            _locationOriginSummary = payload.LocationOriginSummary;
        }
        // This overload clears cached license info but does not retrieve it again, unlike the list
        // overload below.
        _licenseInfoService.ClearCachedPlanningLicenseInfo();
      RefreshTree();
    }

    private void TerritoriesCreatedEventHandler(List<Territory> territories)
    {
      using (_logger.CreateDebugScope("TerritoryDataStore: TerritoriesCreatedEventHandler"))
      {
        // This should not be possible at this time, but if we allow completely adding territories at this time (not currently planned) 
        // handle those new territories here
        if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
        {
          PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
        }

        // The working copy is edited and then turned into new territory sets; AllTerritories
        // itself is not modified in this loop.
        var updatedTerritories = AllTerritories.ToList();

        foreach (var territory in territories)
        {
          // A territory with a matching EntityKey replaces the existing entry; otherwise it is
          // appended.
          var index = updatedTerritories.FindIndex(t => t.EntityKey == territory.EntityKey);
          if (index >= 0)
          {
            updatedTerritories[index] = territory;
          }
          else
          {
            updatedTerritories.Add(territory);
          }
        }

        // Filtering happens before the sets are built, so territories excluded by the expressions
        // never reach TerritorySets.
        var filteredTerritories = FilterItemsByExpressions(updatedTerritories);

        TerritorySets = _territoryDataService.CreateTerritorySets(filteredTerritories);

        // Update our dataTrees that store the planning data
        RebuildDataTrees(true);
      }

      _licenseInfoService.ClearCachedPlanningLicenseInfo();
      _licenseInfoService.RetrievePlanningLicenseInfo();
    }

    private void TerritoriesDeletedEventHandler(List<Territory> territories)
    {
      // This single-argument overload always asks for a rebuild.
      TerritoriesDeletedEventHandler(territories, true);
    }

    private void TerritoriesDeletedEventHandler(List<Territory> territories, bool rebuildDataTrees = true)
    {
      using (_logger.CreateInfoScope("TerritoryDataStore: TerritoriesDeleteEventHandler"))
      {
        // The wait for _updateLock is capped at ten seconds. On timeout the method returns at
        // once, so the dirty flag and license refresh after the lock block are skipped too.
        if (!Monitor.TryEnter(_updateLock, TimeSpan.FromSeconds(10)))
        {
          _logger.LogWarning("Timeout to retrieve update lock has occured in TerritoriesDeletedEventHandler. Exiting without updating DataTree.");
          return;
        }

        try
        {
          bool territoryDeleted = false;

          foreach (var territory in territories)
          {
            // The non-short-circuit |= makes every territory get deleted, and any single true
            // result triggers the rebuild.
            territoryDeleted |= DeleteTerritoryFromDataStore(territory);
          }

          if (territoryDeleted && rebuildDataTrees)
          {
            RebuildDataTrees(true);
          }
        }
        finally
        {
          // Releasing the lock in finally frees it even if a deletion or the rebuild throws.
          Monitor.Exit(_updateLock);
        }
      }

      if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
      {
        PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
      }

      // License info is cleared and fetched again because the set of territories has changed.
      _licenseInfoService.ClearCachedPlanningLicenseInfo();
      _licenseInfoService.RetrievePlanningLicenseInfo();
    }

    private void TerritoriesUpdatedEventHandler(List<Territory> territories)
    {
      // Forwards with both boolean flags set to true.
      TerritoriesUpdatedEventHandler(territories, true, true);
    }

    #endregion Methods
  }
}
