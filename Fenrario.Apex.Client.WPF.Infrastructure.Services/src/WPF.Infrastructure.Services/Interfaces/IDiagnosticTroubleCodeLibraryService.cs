/*
 * Returns the DiagnosticTroubleCodeLibrary, taking no arguments.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface IDiagnosticTroubleCodeLibraryService
    {
        DiagnosticTroubleCodeLibrary GetDiagnosticTroubleCodeLibrary();
    }
}
