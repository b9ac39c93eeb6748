/*
 * Reports every DiagnosticTroubleCodeClassification as selected by listing all values
 * EnumExtensions gives for the enum.
 */
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class DiagnosticTroubleCodeClassificationService : IDiagnosticTroubleCodeClassificationService
    {
        public List<DiagnosticTroubleCodeClassification> GetSelectedClassifications()
        {
            // ToList builds a new list on each call, so a caller may change its copy freely.
            return EnumExtensions<DiagnosticTroubleCodeClassification>.GetValues().ToList();
        }
    }
}
