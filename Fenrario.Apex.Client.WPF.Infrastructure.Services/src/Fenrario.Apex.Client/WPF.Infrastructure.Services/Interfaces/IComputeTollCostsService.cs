/*
 * Starts a toll cost job from a SimpleExpressionBase and an optional session key, polled through
 * IJobPollingService over ComputeTollCostsJobInfo.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IComputeTollCostsService : IJobPollingService<ComputeTollCostsJobInfo>
    {
        long? ComputeTollCosts(SimpleExpressionBase expression, long? sessionEntityKey);
    }
}
