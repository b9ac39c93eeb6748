/*
 * Keeps the route timeline view's grid layout, display time zone, range selector flag, collapsed
 * route-state groups and selection mode as a serializable settings object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence
{
  public class RouteTimelineViewSettings : SerializableObject
  {
    [DataMember]
    public string RouteTimelineGridLayout { get; set; }

    [DataMember]
    public WorldTimeZone DisplayTimeZone { get; set; }

    [DataMember]
    public bool ShowTimeRangeSelector { get; set; }

    [DataMember]
    public HashSet<RouteState> CollapsedRouteStateGroups { get; set; }

    [DataMember]
    public bool IsSelectionModeCenteredOnCurrentTime { get; set; }

    public override void SetDefaults()
    {
      // The default zone is taken from the current region's time zone and converted to the base
      // WorldTimeZone, so this needs the single-region context to be set when defaults are
      // applied.
      DisplayTimeZone = SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone();
      // An empty set means no route state group starts collapsed; the grid layout and the range
      // selector flag are not assigned here.
      CollapsedRouteStateGroups = new HashSet<RouteState>();
      IsSelectionModeCenteredOnCurrentTime = false;
  }

    protected override int CurrentSchemaVersion
    {
      get { return 1; }
    }
  }
}
