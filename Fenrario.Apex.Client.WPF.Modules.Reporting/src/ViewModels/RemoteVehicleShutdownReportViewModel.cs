/*
 * Date range criteria for the remote vehicle shutdown report that keeps the base date parameters
 * and adds blank equipment and worker selections. Stored values are loaded only while the view
 * model is active, yet the output format is always copied from the report's execute parameters.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class RemoteVehicleShutdownReportViewModel : DateRangeViewModel
    {
        public RemoteVehicleShutdownReportViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report) : base(logger, report, parameterDefinitions)
        {
        }

        public override void Populate(Report report)
        {
            if (IsActive)
            {
                base.Populate(report);
            }

            ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();

            // Required to prevent Equipment parameter from getting set to
            // Unknown upon report execution in multi-report group.
            UpdateReportParameter("Option_EquipmentEntityKeys", " ");
            // Workers get a single space too, for the same reason given for equipment above.
            UpdateReportParameter("Option_WorkerEntityKeys", " ");
        }
    }
}
