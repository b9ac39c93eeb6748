using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class DtcActiveViewModel : BaseReportViewModel
	{
		/// <summary>
		/// The list starts empty in the constructor. Only this class can replace it.
		/// </summary>
		private List<long> _equipmentEntityKeys;
		private static readonly string _optionEquipmentEntityKeys = "Option_EquipmentEntityKeys";
        private static readonly string _optionActiveEquipmentOnly = "Option_ActiveEquipmentOnly";

		public DtcActiveViewModel(
            ICustomLogger logger, 
            ReportParameterDefinition[] parameterDefinitions, 
            Report report)
            : base(parameterDefinitions, report)
        {
            EquipmentEntityKeys = new List<long>();
        }

		/// <summary>
		/// Gets the currently selected list of keys to be included in the report
		/// </summary>
		public List<long> EquipmentEntityKeys
		{
			get {return _equipmentEntityKeys;}
			private set {
				_equipmentEntityKeys = value;
				OnPropertyChanged("EquipmentEntityKeys");
			}
		}

		/// <summary>
		/// harvest the parameter values from the screen and build a list for running the report
		/// </summary>
		public override void GetReportParameters()
		{
			// Call the BaseReportViewModel.GetReportParameters()
			base.GetReportParameters();

            //report will not compile unless the equipment keys are empty which means "include everything."
            string value = " ";
			// The selected EquipmentEntityKeys list is not read here. The parameter always gets
			// the single-space string.
			UpdateReportParameter(_optionEquipmentEntityKeys, value, true);
            // Always false, so the report is not limited to active equipment.
            UpdateReportParameter(_optionActiveEquipmentOnly, false, true);
        }

		/// <summary>
		/// update this view model given a specific reportdata value.
		/// </summary>
		/// <param name="report"></param>
		public override void Populate(Report report)
		{
			if (IsActive)
			{
				base.Populate(report);
			}

			// The output format is copied only when the key list is non-empty. With the empty list
			// from the constructor, ReportFormat keeps its current value.
			if (EquipmentEntityKeys.Count > 0)
			{
				ReportFormat = report.ExecuteParameters.OutputFormat;
			}
		}
	}
}
