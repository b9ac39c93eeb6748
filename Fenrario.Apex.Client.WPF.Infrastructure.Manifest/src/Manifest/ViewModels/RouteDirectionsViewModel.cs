using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using IRouteDirectionSegment = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces.IRouteDirectionSegment;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  /// <summary>
  /// Dialog that lists driver directions for each segment of a route, and recomputes the route's
  /// total distance and travel time from them.
  /// </summary>
  public class RouteDirectionsViewModel : BaseDialogViewModel
  {
    #region Fields
    private readonly IUnityContainer _container;
    private readonly IEntityDataService<Route> _routeDataService;
    private readonly ICustomLogger _logger;
    private readonly IRouteManipulationService _routeManipulationService;
    #endregion Fields

    #region Constructors
    public RouteDirectionsViewModel(IUnityContainer container, IEntityDataService<Route> routeDataService, IRouteManipulationService routeManipulationService, ICustomLogger logger)
    {
      _container = container;
      _routeDataService = routeDataService;
      _routeManipulationService = routeManipulationService;
      _logger = logger;
    }
    #endregion Constructors

    #region Properties

    public List<RouteDirectionItem> DirectionItems { get; private set; }

    public Route Route { get; private set; }

    #endregion Properties

    #region Methods

    public void Populate(Route route)
    {
      // The route is reloaded by key with its stops. If none is found, DirectionItems stays null
      // and the title is left unchanged.
      Route = _routeDataService.RetrieveEntityByKey(route.EntityKey, ManifestPropertyOptionsTool.RoutesWithStops, false);

      if (Route != null)
      {
        // Title must be updated after the initial population
        TitleInfo.Title = string.Format(ProjectResources.RouteDirectionsTitleFormat, Route);
        
        using (new ApplicationWaitService())
        {
          this.DirectionItems = CreateRouteDirectionItems();
        }
      }
    }

    private List<RouteDirectionItem> CreateRouteDirectionItems()
    {
      var items = new List<RouteDirectionItem>();
      // When no result is returned, an empty list comes back and the route totals are left as they
      // were.
      var travelPathResult = this._routeManipulationService.GenerateRouteDriverDirections(Route);

      if (travelPathResult != null)
      {
        // Get a list of the segments for use in sorting the direction items.
        var segments = CreateSegmentOriginsList();

        // Reset the Total Route Distance and Travel Time fields
        Route.TotalDistance.Value = 0.0D;
        Route.TotalTravelTime = new TimeSpan();

        // Loop through the list of segments, adding an item for each one.
        // Also add an item for each distance/time for each segment that has subsegments.

        for (var i = 0; i < segments.Count; i++)
        {
          var segment = segments[i];
          segment.SegmentTravelCost = new TravelCost {Distance = new Distance()};
          if (i >= travelPathResult.DirectionPointIndices.Length)
          {
            items.Add(new RouteDirectionItem(segment, null));
          }
          else
          {
            var currentIndex = travelPathResult.DirectionPointIndices[i];

            // TravelPathResult map indices are in place for where to add the subsequent direction steps in relation to where the segments start so we
            // need to check where the next non-negative index is so that the correct count of direction lines can be drawn.
            var nextIndex = travelPathResult.Directions.Length != 0
                              ? GetNextNonNegativeDirectionsIndex(i, travelPathResult)
                              : currentIndex;

            // When no directions occur, display only the main segment item
            if (nextIndex == currentIndex || currentIndex < 0)
            {
              var directionItem = new RouteDirectionItem(segment, null);
              items.Add(directionItem);
            }
            else
            {
              // When we have sub-segments, loop through them, adding a directions item for each, but only adding the main item for the first one.
              for (var j = currentIndex; j < nextIndex; j++)
              {
                // Update the distance & time values for the segment
                segment.SegmentTravelCost.Distance.Value += travelPathResult.Directions[j].Cost.Distance.Value;
                segment.SegmentTravelCost.Duration += travelPathResult.Directions[j].Cost.Duration;

                var directionItem = new RouteDirectionItem(segment, travelPathResult.Directions[j]);
                if (j == currentIndex) directionItem.IsFirstStep = true;
                // A segment with a single direction step is marked as both first and last.
                if (j == nextIndex - 1) directionItem.IsLastStep = true;

                items.Add(directionItem);
              }
            }
          }

          // Set the Total Route information
          Route.TotalDistance.Value += Double.Parse(String.Format("{0:F2}", segment.SegmentTravelCost.Distance.Value));
          Route.TotalTravelTime += segment.SegmentTravelCost.Duration;
        }
      }
      return items;
    }

    /// <summary>
    /// Walks forward past negative entries. Past the end of the index array it returns
    /// Directions.Length, so recursion is bounded by the array length.
    /// </summary>
    private int GetNextNonNegativeDirectionsIndex(int currentIndex, TravelPathResult travelPathResult)
    {
      var nextIndex = currentIndex + 1;
      var nextDirectionIndex = nextIndex < travelPathResult.DirectionPointIndices.Length
                     ? travelPathResult.DirectionPointIndices[nextIndex]
                     : travelPathResult.Directions.Length;

      if (nextDirectionIndex < 0)
      {
        return GetNextNonNegativeDirectionsIndex(nextIndex, travelPathResult);
      }
      return nextDirectionIndex;
    }

    /// <summary>
    /// Helper method to create a list of segments 
    /// </summary>
    private List<IRouteDirectionSegment> CreateSegmentOriginsList()
    {
      var segments = new List<IRouteDirectionSegment>();
      segments.Add(new RouteDirectionSegmentDepot(Route.OriginDepot, RouteDirectionSegmentType.DepartFrom, false));
      foreach (var stop in Route.Stops.Where(s => !s.IsCancelled).ToList())
      {
        if (stop is MidRouteDepotStop)
        {
          segments.Add(new RouteDirectionSegmentDepot(((MidRouteDepotStop)stop).Depot,
                                                      RouteDirectionSegmentType.DepartFrom, true));
        }
        else
        {
          segments.Add(new RouteDirectionSegmentStop(stop, RouteDirectionSegmentType.DepartFrom, stop is ServiceableStop));
        }
      }

      if (Route.LastStopIsDestination)
      {
        // The origin depot is always added, so this is never null. With no active stops, the
        // origin segment itself becomes ArriveAt.
        var lastSegment = segments.LastOrDefault();
        if (lastSegment != null)
        {
          lastSegment.SegmentDirectionType = RouteDirectionSegmentType.ArriveAt;
        }
      }
      else
      {
        segments.Add(new RouteDirectionSegmentDepot(Route.DestinationDepot, RouteDirectionSegmentType.ArriveAt, false));
      }

      return segments;
    }
    #endregion Methods
  }
}
