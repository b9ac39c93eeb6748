/*
 * Adds one option, whether to use actual rather than routed data, to a date-range report:
 * GetReportParameters writes the flag after the base class's parameters and Populate reads it back
 * under the same name.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System;
    using Common.Core.Models;
    using Common.Foundation.Interfaces;

    internal class RouteSummaryStatisticsViewModel : DateRangeViewModel
    {
        private static readonly string _optionIdUseActualData = "Option_UseActualData";

        private bool _useActualData;

        public RouteSummaryStatisticsViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, 
            Client.Common.Core.Models.Report report)
            : base(logger, report, parameterDefinitions) { }

        /// <summary>
        /// Gets or sets the flag determining whether to use the actual or routed data
        /// </summary>
        public bool UseActualData
        {
            get
            {
                return _useActualData;
            }
            set
            {
                _useActualData = value;
                this.OnPropertyChanged("UseActualData");
            }
        }

        /// <summary>
        /// Override to reflect the changes made by the user.
        /// </summary>
        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdUseActualData, UseActualData);
        }

        public override void Populate(Client.Common.Core.Models.Report report)
        {
            // The base call runs only while IsActive, that is for pending, in-progress or failed
            // reports; otherwise only the stored option and the output format are loaded.
            if(IsActive)
                base.Populate(report);

            // An absent parameter converts to false.
            UseActualData = Convert.ToBoolean(GetParameterValue(_optionIdUseActualData));
            // The format comes from the passed report's execute parameters, read after the base
            // call has had its chance to change them.
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
