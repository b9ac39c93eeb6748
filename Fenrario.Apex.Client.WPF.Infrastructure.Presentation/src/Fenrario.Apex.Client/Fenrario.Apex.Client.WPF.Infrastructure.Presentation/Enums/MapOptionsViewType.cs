using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Enums
{
  /// <summary>
  /// Flags describing the views in which map options apply.
  /// </summary>
  [Flags]
  public enum MapOptionsViewType
  {
    /// <summary>
    /// Each value is a single bit, so views combine: RouteTemplate | TerritoryView is 65.
    /// </summary>
    RouteTemplate = 1,
    DailyRouteView = 2,
    RouteDispatchView = 4,
    RouteQueryView = 8,
    InsertOnBuiltRoutesView = 16,
    StrategicRouteView = 32,
    TerritoryView = 64
  }
}
