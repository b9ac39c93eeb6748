/*
 * Starts a route recalculation job from a SimpleExpressionBase and an optional session key; it has
 * no cancel method, only polling from IJobPollingService.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IRecalculateRoutesService :
        IJobPollingService<RecalculateRoutesJobInfo>
    {
        long? RecalculateRoutes(
            SimpleExpressionBase expression,
            long? sessionEntityKey);
    }
}
