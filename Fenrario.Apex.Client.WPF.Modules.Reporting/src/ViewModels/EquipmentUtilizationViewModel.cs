/*
 * Adds a standard equipment hours-per-day number to a date range report: Populate reads it from
 * the stored parameters, and GetReportParameters sends it after the base parameters.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	internal class EquipmentUtilizationViewModel : DateRangeViewModel
	{
		private readonly static string _optionStandardEquipHoursPerDay = "Option_StandardEquipHoursPerDay";

        private double _standardEquipHoursPerDay;

		public EquipmentUtilizationViewModel(ICustomLogger logger, Report report, ReportParameterDefinition[] parameterDefinitions)
			: base(logger, report, parameterDefinitions)
		{
		}

		public override void Populate(Report report)
		{
			if (IsActive) {
				base.Populate(report);
			}

			this.StandardEquipHoursPerDay = Convert.ToDouble(GetParameterValue(_optionStandardEquipHoursPerDay));
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}

        public override void GetReportParameters() {
            base.GetReportParameters();
            
            // The setter accepts any double, including zero or a negative number, and that number
            // is sent unchanged.
            UpdateReportParameter(_optionStandardEquipHoursPerDay, StandardEquipHoursPerDay, true);
        }

		public double StandardEquipHoursPerDay
		{
			get { return _standardEquipHoursPerDay; }
			set
			{
				_standardEquipHoursPerDay = value;
				OnPropertyChanged("StandardEquipHoursPerDay");
			}
		}

	}
}
