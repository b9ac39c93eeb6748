/*
 * Int enum of stop template kinds with explicit values 0 through 4 and, unlike its neighbours, no
 * data-contract attributes.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {

    public enum StopTemplateType : int {
        ServiceableStopTemplate = 0,
        DepartureDepotStopTemplate = 1,
        ArrivalDepotStopTemplate = 2,
        MidRouteDepotStopTemplate = 3,
        LayoverStopTemplate = 4
    }
}
