/*
 * Settable flags for time windows and cells in the cost factor.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces
{
    public interface IRoutingGoalsViewModel
    {
        bool UseTimeWindowsInCostFactor { get; set; }

        bool UseCellsInCostFactor { get; set; }
    }
}
