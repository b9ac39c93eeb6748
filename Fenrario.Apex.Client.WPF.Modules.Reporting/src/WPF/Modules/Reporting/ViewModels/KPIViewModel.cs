/*
 * Adds show-detail and show-summary flags to the date range criteria for the KPI report, writing
 * them after the base dates and reading them back on load.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class KPIViewModel : DateRangeViewModel
	{
		private bool _showDetail;
		private bool _showSummary;
		private static readonly string _optionIdShowSummary = "Option_Show_Summary";
		private static readonly string _optionIdShowDetail = "Option_Show_Detail";

		public KPIViewModel( ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report ) : base( logger, report, parameterDefinitions )
		{
			// Detail is on by default and summary stays off.
			ShowDetail = true;
		}

		public bool ShowDetail {
			get {
				return _showDetail;
			}
			set {
				_showDetail = value;
				OnPropertyChanged( "ShowDetail" );
			}
		}

		public bool ShowSummary {
			get {
				return _showSummary;
			}
			set {
				_showSummary = value;
				OnPropertyChanged( "ShowSummary" );
			}
		}

		public override void GetReportParameters()
		{
			base.GetReportParameters();
			this.UpdateReportParameter( _optionIdShowSummary, this.ShowSummary, true );
			this.UpdateReportParameter( _optionIdShowDetail, this.ShowDetail, true );
		}

		public override void Populate( Report report )
		{
			if( IsActive )
			{
				// Dates are loaded only when IsActive is set, but both flags are read either way.
				// A null stored value becomes false and overrides the detail default.
				base.Populate( report );
			}
			ShowDetail = Convert.ToBoolean( GetParameterValue( _optionIdShowDetail ) );
			ShowSummary = Convert.ToBoolean( GetParameterValue( _optionIdShowSummary ) );
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}
	}
}
