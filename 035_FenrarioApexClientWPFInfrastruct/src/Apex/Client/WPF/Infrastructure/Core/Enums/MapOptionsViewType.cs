namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums
{
    [System.Flags]
    public enum MapOptionsViewType
    {
        RouteTemplate           = 0x01,

        DailyRouteView          = 0x02,

        RouteDispatchView       = 0x04,

        RouteQueryView          = 0x08,

        InsertOnBuiltRoutesView = 0x10,

        StrategicRouteView      = 0x20,

        TerritoryView           = 0x40,

        Sketching               = 0x80,
    }
}
