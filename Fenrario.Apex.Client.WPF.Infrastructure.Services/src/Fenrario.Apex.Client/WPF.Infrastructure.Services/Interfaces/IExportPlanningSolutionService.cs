/*
 * Starts, cancels and dismisses planning solution export jobs; unlike its siblings it inherits no
 * polling contract.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IExportPlanningSolutionService 
    {
        void CancelJob(long? entityKey);
        void DismissJob(long? entityKey);
        long? ExportPlanningSolution(ExportPlanningSolutionJobParameters parameters);
    }
}
