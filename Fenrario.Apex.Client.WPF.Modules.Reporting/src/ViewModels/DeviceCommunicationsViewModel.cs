/*
 * Report view model with no options of its own: it forwards the parameter definitions and report
 * to BaseReportViewModel and inherits all parameter handling from it.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class DeviceCommunicationsViewModel : BaseReportViewModel
	{
		public DeviceCommunicationsViewModel(
            ICustomLogger logger,
            ReportParameterDefinition[] parameterDefinitions, 
            Report report) : base(parameterDefinitions, report)
		{
        }
	}
}
