/*
 * Int enum of route-summary aggregation kinds with implicit values, Totals = 0 through Employee =
 * 7, so reordering or inserting members renumbers them.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {

    public enum RouteSummaryAggregationType : int 
    {
        Totals,
        Averages,
        Minimums,
        Maximums,
        Variance,
        Standard,
        MinMax,
        Employee
    }
}
