using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
  /// <summary>
  /// Actions offered when stops are dropped onto another stop. The dragged stops are inserted next
  /// to the first target stop, or at the start or end of its route when that target is a depot
  /// stop.
  /// </summary>
  public class StopToStopDragDropActions : StopToEntityDragDropActionsBase, IEntityDragDropActions<Stop>
  {
    #region Variables
    private IRouteManipulationService _routeManipulationService;
    private ICustomLogger _customLogger;
    #endregion Variables

    #region Constructors
    public StopToStopDragDropActions(IRouteManipulationService routeManipulationService, ICustomLogger customLogger)
    {
      _routeManipulationService = routeManipulationService;
      _customLogger = customLogger;
      _customLogger.SetLoggerName(GetType());
    }
    #endregion Constructors

    #region Methods
    /// <summary>
    ///  Creates menu and commands
    /// </summary>
    private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
    {
      List<IContextMenuItem> contextMenuInfos = new List<IContextMenuItem>();
      // Both items share one CanExecute gate. They differ only in the tempGeocode flag they pass
      // to Insert.
      contextMenuInfos.Add(new Infrastructure.Core.EntityActions.ContextMenuItem("MoveStopsToStop", ProjectResources.InsertCaption, ProjectResources.InsertTooltip, InsertExecute, StopCommandCanExecute, commandParameter, _customLogger));
      contextMenuInfos.Add(new Infrastructure.Core.EntityActions.ContextMenuItem("MoveStopsToStopAndTemporaryGeocode", ProjectResources.InsertAndTemporaryGeocodeCaption, ProjectResources.InsertAndTemporaryGeocodeTooltip, InsertTempGeocodeExecute, StopCommandCanExecute, commandParameter, _customLogger));
      contextMenuInfos[0].StartsNewGroup = true;
      return contextMenuInfos;
    }

    /// <summary>
    /// Move all source stops to proper position in target before/after target stop
    /// </summary>
    /// <param name="tempGeocode">Flag to mark should we use geocoding in InsertAction</param>
    private void Insert(object commandParameter, bool tempGeocode = false)
    {
      DropCommandParameter<Stop> dropParameter = commandParameter as DropCommandParameter<Stop>;
      if (dropParameter == null) return;
      List<Stop> sourceStops = GetSourceStops(dropParameter);
      List<Stop> targetStops = dropParameter.TargetEntities;
      ThreadHelper.RunInBackground(() =>
      {
        // A depot target overrides Position: a departure depot always means the start of the
        // route, and an arrival depot the end. Otherwise only Before and TreeStart insert before
        // the stop, and every other position, Inside included, inserts after it.
        if (targetStops[0] is DepartureDepotStop)
        {
          _routeManipulationService.MoveStopsToStartOfRoute(sourceStops, targetStops[0].Route, tempGeocode);
        }
        else if (targetStops[0] is ArrivalDepotStop)
        {
          _routeManipulationService.MoveStopsToEndOfRoute(sourceStops, targetStops[0].Route, tempGeocode);
        }
        else if (dropParameter.Position == DropPosition.Before || dropParameter.Position == DropPosition.TreeStart)
        {
          _routeManipulationService.MoveStopsBeforeStop(sourceStops, targetStops[0], tempGeocode);
        }
        else
        {
          _routeManipulationService.MoveStopsAfterStop(sourceStops, targetStops[0], tempGeocode);
        }
      });
    }

    /// <summary>
    /// Insert Execute
    /// </summary>
    private void InsertExecute(object commandParameter)
    {
      Insert(commandParameter);
    }

    /// <summary>
    /// Insert With Temp Geocode Option Execute
    /// </summary>
    private void InsertTempGeocodeExecute(object commandParameter)
    {
      Insert(commandParameter, true);
    }

    /// <summary>
    /// Determines whether the stop can be moved before or after the destination
    /// </summary>
    /// <param name="commandParameter">The comand parameter. The parameter contains the target route and stop along with the rows being dragged</param>
    /// <returns>Whether the move is allowed</returns>
    private bool StopCommandCanExecute(object commandParameter)
    {
      DropCommandParameter<Stop> dropParameter = commandParameter as DropCommandParameter<Stop>;

      if (dropParameter == null) return false;

      List<Stop> sourceStops = GetSourceStops(dropParameter);
      List<Stop> targetStops = dropParameter.TargetEntities;

      // if one of the stops is on a closed or perserved route, return false
      bool sourceRoutesCanBeModified = sourceStops.All(s => s.Route.CanModifyRoute());
      if (!sourceRoutesCanBeModified)
      {
        return false;
      }

      bool targetRoutesCanBeModified = targetStops.All(s => s.Route.CanModifyRoute());
      if (!targetRoutesCanBeModified)
      {
        return false;
      }

      // validity checks: drop must have a target route, an target stop, and some dragged stops
      bool haveSourceStop = sourceStops != null && sourceStops.Count > 0;
      bool haveTargetStop = targetStops != null && targetStops.Count > 0;
      if (!(haveSourceStop && haveTargetStop && ValidSourceStops(sourceStops)))
      {
        return false;
      }

      // screen out scenarios where positioning does not make sense for one of the stops type
      if (targetStops[0] is DepartureDepotStop)
      {
        // A departure depot rejects Before and TreeStart, and an arrival depot rejects After and
        // TreeEnd.
        if (dropParameter.Position == DropPosition.Before ||
            dropParameter.Position == DropPosition.TreeStart)
        {
          return false;
        }
      }

      if (targetStops[0] is ArrivalDepotStop)
      {
        if (dropParameter.Position == DropPosition.After ||
          dropParameter.Position == DropPosition.TreeEnd)
        {
          return false;
        }
      }

      // A non-Pending target rejects Before and TreeStart, and a Departed one also rejects After
      // and TreeEnd. Together, a Departed target accepts only positions such as Inside.
      if (targetStops[0].State != StopState.Pending)
      {
        if (dropParameter.Position == DropPosition.Before ||
            dropParameter.Position == DropPosition.TreeStart)
        {
          return false;
        }
      }

      if (targetStops[0].State == StopState.Departed)
      {
        if (dropParameter.Position == DropPosition.After ||
          dropParameter.Position == DropPosition.TreeEnd)
        {
          return false;
        }
      }

      // A departed last stop on a route whose last stop is the destination leaves no place to
      // insert, so every position is rejected.
      if (targetStops[0].Route.LastStopIsDestination && targetStops[0].Route.Stops.LastOrDefault() == targetStops[0] && targetStops[0].State == StopState.Departed)
      {
        return false;
      }

      if (targetStops[0].Route.WasGeneratedByDeviceData)
      {
        return false;
      }

      // move operations should be prevented if the route is open and 
      // cannot remain open after the move
      if (sourceStops[0].Route.FirstStopIsOrigin && sourceStops.FirstOrDefault(x => x.StopSequenceNumber.GetValueOrDefault() == 1) != null)
      {
        // Only the route of the first dragged stop is examined. If a stop with sequence 1 leaves a
        // route that starts at its origin, the stop that would become first must not be a
        // NonServiceableStop. A null sequence number counts as 0 and never matches.
        var remaining = sourceStops[0].Route.Stops.Except(sourceStops).ToList();
        if (remaining.Any() && remaining.First() is NonServiceableStop)
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Gets DragDropActions for stops
    /// </summary>
    public DragDropActions GetDragDropActions(List<Stop> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Inside)
    {
      if (!(sourceEntities is IEnumerable<Stop>))
        return null;

      DropCommandParameter<Stop> dropParameter = new DropCommandParameter<Stop>
      {
        TargetEntities = targetEntities,
        SourceEntities = sourceEntities,
        Position = position
      };
      // The default is the first item, the plain insert without temporary geocoding.
      List<IContextMenuItem> contextMenuItems = CreateContextMenuItems(dropParameter);
      return new DragDropActions
      {
        PlacementAllowed = true,
        ContextMenuItems = contextMenuItems,
        DefaultMenuItem = contextMenuItems[0]
      };
    }

    #endregion Methods

    public Infrastructure.Core.EntityActions.ContextMenuOrderIndex ContextMenuOrderIndex => Core.EntityActions.ContextMenuOrderIndex.Second;
  }
}
