/*
 * Builds a SimpleExpressionBase filter from a depot context's entity key.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IDepotContextAwareEntity
    {
        SimpleExpressionBase GetDepotContextServerFilterExpression(long depotContextEntityKey);
    }
}
