/*
 * Keeps an inclusive start and end date for a report's criteria, writes them to the report
 * parameters, and checks the span against the report's optional day limit. The end date is written
 * one day later and moved back one day on load, so GetReportParameters and Populate must change
 * together. The StartDate and EndDate setters each move the other date when needed, so start never
 * falls after end.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class DateRangeViewModel : BaseReportViewModel
	{
		private DateTime _startDate;
		private DateTime _endDate;
		private ICustomLogger _logger;
		private static readonly string _optionIdBeginDate = "Criteria_BeginDate";
		private static readonly string _optionIdEndDate = "Criteria_EndDate";

		public DateRangeViewModel( ICustomLogger logger, Report report, ReportParameterDefinition[] parameterDefinitions ) : base( parameterDefinitions, report )
		{
			_logger = logger;
			// Both dates start on today, so a new range covers one day.
			_startDate = DateTimeTool.ConvertToUtcFromRegionTimeZone( DateTime.Now.Date );
			_endDate = DateTimeTool.ConvertToUtcFromRegionTimeZone( DateTime.Now.Date );
			NeedsValidation = true;
		}

		public DateTime MaximumDate {
			get {
				return DateTime.UtcNow.AddDays( 7 );
			}
		}

		public override void GetReportParameters()
		{
			this.UpdateReportParameter( _optionIdBeginDate, StartDate, true );
			// The end is sent as an exclusive bound: an end on the 7th goes out as the 8th.
			this.UpdateReportParameter( _optionIdEndDate, EndDate.AddDays(1), true );
		}

		public override void Populate( Report report )
		{
			if( IsActive )
			{
				StartDate = (DateTime)GetParameterValue( _optionIdBeginDate );
				EndDate = ( (DateTime)GetParameterValue( _optionIdEndDate ) );
				// Undoes the shift from GetReportParameters, so a stored 8th shows as the 7th. The
				// casts above need boxed DateTime values.
				EndDate = EndDate.AddDays( -1 );
			}
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}

		public override System.Windows.Controls.ValidationResult Validate()
		{
			if( this.Report.DateRangeCriteriaLimit.HasValue )
			{
				// Counts days inclusively on the date parts: the 1st to the 3rd gives 2 + 1 = 3,
				// which fails a limit of 2.
				double duration = ( (int)( this.EndDate.Date - this.StartDate.Date ).TotalDays ) + 1;

				if( duration > this.Report.DateRangeCriteriaLimit.Value )
				{
					string message = String.Format( ProjectResources.DateRangeCriteriaOverLimitErrorMessage, duration, this.Report.DateRangeCriteriaLimit );
					return new System.Windows.Controls.ValidationResult( false, message );
				}
			}
			return base.Validate();
		}

		public DateTime StartDate {
			get {
				return _startDate;
			}
			set {
				_startDate = value;
				//don't allow start date > end date
				if( _startDate.Date.CompareTo( _endDate.Date ) > 0 )
				{
					// EndDate's setter then sees equal dates and does not set StartDate again, so
					// the two setters never recurse.
					this.EndDate = _startDate;
				}
				OnPropertyChanged( "StartDate" );
			}
		}

		public DateTime EndDate {
			get {
				return _endDate;
			}
			set {
				_endDate = value;
				//don't allow end date < start date
				if( _endDate.Date.CompareTo( _startDate.Date ) < 0 )
				{
					this.StartDate = _endDate;
				}
				OnPropertyChanged( "EndDate" );
			}
		}
	}
}
