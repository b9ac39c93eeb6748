/*
 * Collects and restores the single show-all-locations option for a date-range report:
 * GetReportParameters writes the flag into the report's parameters under a fixed name after the
 * base class's own parameters, and Populate reads it back from that same name, so both must use
 * the same key.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using System;
    using Common.Core.Models;
    using Common.Foundation.Interfaces;

    public class LocationStatisticsViewModel : DateRangeViewModel
    {
        private bool _showAllLocations;

        /// <summary>
        /// Parameter name shared by the write in GetReportParameters and the read in Populate.
        /// </summary>
        private const string _optionShowAllLocationsId = "Option_ShowAllLocations";


        public LocationStatisticsViewModel(ICustomLogger logger, 
            ReportParameterDefinition[] parameterDefinitions, 
            Client.Common.Core.Models.Report report)
            : base(logger, report, parameterDefinitions) { }

        /// <summary>
        /// Gets/Sets the parameter indicating whether or not to show inactive and unserviced locations in the report.
        /// </summary>
        public bool ShowAllLocations
        {
            get
            {
                return _showAllLocations;
            }
            set
            {
                _showAllLocations = value;
                this.OnPropertyChanged("ShowAllLocations");
            }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionShowAllLocationsId, ShowAllLocations);
        }

        public override void Populate(Client.Common.Core.Models.Report report)
        {
            if(IsActive)
                base.Populate(report);

            // A missing parameter gives null, which Convert.ToBoolean turns into false.
            ShowAllLocations = Convert.ToBoolean(GetParameterValue(_optionShowAllLocationsId));
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
