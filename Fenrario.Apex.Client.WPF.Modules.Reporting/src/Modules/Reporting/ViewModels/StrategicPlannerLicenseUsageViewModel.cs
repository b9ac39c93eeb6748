/*
 * Provides a report criteria view model with no members of its own, handing just the parameter
 * definitions and report to its base class.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class StrategicPlannerLicenseUsageViewModel : BaseReportViewModel
    {
        public StrategicPlannerLicenseUsageViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(parameterDefinitions, report)
        {
        }
    }
}
