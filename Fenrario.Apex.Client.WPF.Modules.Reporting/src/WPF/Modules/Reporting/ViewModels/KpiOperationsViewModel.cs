/*
 * Adds a group-by choice to the date range criteria for the KPI operations report and tightens the
 * allowed span based on that choice. The first group-by option counts as the default: with it
 * selected the range may span at most 12 months, otherwise up to 12 years. The base day-limit
 * check runs only after that check passes.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class KpiOperationsViewModel : DateRangeViewModel
	{
		private KeyValuePair<string, int> _groupBy;
		private static readonly string _optionIdGroupBy = "Option_GroupbyField";

		public KpiOperationsViewModel( ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report )
			: base( logger, report, parameterDefinitions )
		{
			if( GroupByOptions != null )
			{
				this.GroupBy = GroupByOptions.First();
			}
		}

		public KeyValuePair<string, int> GroupBy {
			get {
				return this._groupBy;
			}
			set {
				this._groupBy = value;
				OnPropertyChanged( "GroupBy" );
			}
		}

		public Dictionary<string, int> GroupByOptions {
			get {
				var def = GetReportParameterDefinition( ParameterDefinitions.ToList(), _optionIdGroupBy );
				if( def != null )
				{
					// ToDictionary throws on duplicate descriptions, so every available value
					// needs a distinct description.
					return def.AvailableValues.ToDictionary( paramVal => paramVal.Description, paramVal => System.Convert.ToInt32( paramVal.Value ) );
				}
				return null;
			}
		}

		public override void GetReportParameters()
		{
			base.GetReportParameters();
			this.UpdateReportParameter( _optionIdGroupBy, this.GroupBy.Value, true );
		}

		public override void Populate( Report report )
		{
			if( IsActive )
			{
				base.Populate( report );
			}
			if( GroupByOptions != null )
			{
				GroupBy = GroupByOptions.FirstOrDefault( kvp => kvp.Value == System.Convert.ToInt32( GetParameterValue( _optionIdGroupBy ) ) );
			}
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}

		public override System.Windows.Controls.ValidationResult Validate()
		{
            var defaultGroupBy = GroupByOptions.First().Value; 
            if ( GroupBy.Value == defaultGroupBy )
            {
                // Compares full DateTime values: a start on the 15th allows an end up to the 15th
                // of the same month a year later, and one day more fails.
                if ( this.EndDate > this.StartDate.AddMonths( 12 ) )
                {
                    return new System.Windows.Controls.ValidationResult( false, ProjectResources.InvalidDateRangeGreaterThan12Months );
                }
            }
            else
            {
                if ( this.EndDate > this.StartDate.AddYears( 12 ) )
                {
                    return new System.Windows.Controls.ValidationResult( false, ProjectResources.InvalidDateRangeGreaterThan12Years );
                }
            }

            // Reached only when the span check passes, so the span message takes precedence over
            // the base limit message.
            return base.Validate();
		}
	}
}
