/*
 * Collects the parameters for a date-range delivery report, adding a variance-only flag and a
 * show-line-items flag. Line items are sent as true only when the current business unit uses line
 * items and the user has also chosen to show them.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels {
    /// <summary>
    /// VM For Item Delivery Detail Report
    /// </summary>
    internal class DeliveryDetailViewModel : DateRangeViewModel {
		private readonly static string _optionIdVarianceOnly = "Option_VarianceOnly";
	    private readonly static string _optionsIdShowLineItems = "Option_Show_Lineitem_Info";
		private bool _allowLineitems;
		private bool _varianceOnly;
        private bool _showLineitems;

        public DeliveryDetailViewModel(ICustomLogger logger, Report report, ReportParameterDefinition[] parameterDefinitions)
			: base(logger, report, parameterDefinitions) {
		    // This is read once from SingleRegionContext.Current, so a later change to the
		    // business unit is not picked up.
		    AllowLineItems = SingleRegionContext.Current.BusinessUnit.UseLineItems;
		}

        public override void Populate(Report report)
		{
			if (IsActive)
			{
				base.Populate(report);
			}
			// Convert.ToBoolean turns a null value into false and the text "True" into true.
			VarianceOnly = Convert.ToBoolean(GetParameterValue(_optionIdVarianceOnly));
			ShowLineItems = Convert.ToBoolean(GetParameterValue(_optionsIdShowLineItems));
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}

        public override void GetReportParameters() {
            base.GetReportParameters();
            
            UpdateReportParameter(_optionIdVarianceOnly, VarianceOnly, true);
            // The flag is sent as true only when both conditions hold. For example, AllowLineItems
            // false and ShowLineItems true sends false.
            UpdateReportParameter(_optionsIdShowLineItems, (AllowLineItems && ShowLineItems), true );
        }

        public bool VarianceOnly {
			get { return _varianceOnly; }
			set {
				_varianceOnly = value;
				OnPropertyChanged("VarianceOnly");
			}
		}

		public bool AllowLineItems
		{
			get { return _allowLineitems; }
			set
			{
				_allowLineitems = value;
				OnPropertyChanged("AllowLineItems");
			}
		}

	    public bool ShowLineItems {
	        get { return _showLineitems; }
            set {
                _showLineitems = value;
                OnPropertyChanged("ShowLineItems");
            }
	    }
    }
}
