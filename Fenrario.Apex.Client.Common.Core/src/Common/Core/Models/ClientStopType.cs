/*
 * Stop kinds with fixed numeric values from 0 to 11. The value 6 is unused, so casting 6 to
 * ClientStopType gives a value that no member names.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// UI for Server ROUTE_STOP_TYPEs
    /// </summary>
    public enum ClientStopType
    {
        ServiceableStop = 0,
        NonServiceableStop = 1,
        DepartureDepotStop = 2,
        ArrivalDepotStop = 3,
        MidRouteDepotStop = 4,
        RouteDelayStop = 5,
        UnknownStop = 7,
        RestrictedStop = 8,
        DiversionStop = 9,
        MaintenanceStop = 10,
        LinehaulDepotTransfer = 11,
    }
}
