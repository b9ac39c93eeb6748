/*
 * Adds a group-by choice and a use-actual-data flag to the date range criteria for the daily
 * operations report. The group-by choices come from the parameter definition's available values,
 * and the selected pair's number is what gets sent and what is matched when loading.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class DailyOperationsViewModel : DateRangeViewModel
	{
		private KeyValuePair<string, int> _optionGroupBy;
		private bool _optionUseActualData;

		private static readonly string _optionIdGroupBy = "Option_GroupByField";
		private static readonly string _optionIdUseActualData = "Option_UseActualData";

		public DailyOperationsViewModel( ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report )
			: base( logger, report, parameterDefinitions )
		{
			if( GroupByOptions != null )
			{
				// Starts on whichever entry the dictionary enumerates first; First throws if the
				// definition lists no values.
				this.GroupBy = GroupByOptions.First();
			}
		}

		public KeyValuePair<string, int> GroupBy {
			get {
				return _optionGroupBy;
			}
			set {
				_optionGroupBy = value;
				OnPropertyChanged( "GroupBy" );
			}
		}

		/// <summary>
		/// Rebuilt on every read, and null when no definition has this id. Add throws if two values
		/// share a description.
		/// </summary>
		public Dictionary<string, int> GroupByOptions {
			get {
				ReportParameterDefinition def = GetReportParameterDefinition( ParameterDefinitions.ToList(), _optionIdGroupBy );
				if( def != null )
				{
					Dictionary<string, int> returnValue = new Dictionary<string, int>();
					foreach( ParameterValue value in def.AvailableValues )
					{
						returnValue.Add( value.Description, Convert.ToInt32( value.Value ) );
					}
					return returnValue;
				}
				return null;
			}
		}

		public bool UseActualData {
			get {
				return _optionUseActualData;
			}
			set {
				_optionUseActualData = value;
				OnPropertyChanged( "UseActualData" );
			}
		}

		public override void GetReportParameters()
		{
			base.GetReportParameters();
			this.UpdateReportParameter( _optionIdGroupBy, this.GroupBy.Value, true );
			this.UpdateReportParameter( _optionIdUseActualData, this.UseActualData, true );
		}

		public override void Populate( Report report )
		{
			if( IsActive )
			{
				base.Populate( report );
			}
			if( GroupByOptions != null )
			{
				// Picks the option whose number equals the stored value: with options {A:1, B:2},
				// a stored 2 selects B, and no match gives the default pair with a null key and 0.
				GroupBy = GroupByOptions.FirstOrDefault( kvp => kvp.Value == Convert.ToInt32( GetParameterValue( _optionIdGroupBy ) ) );
			}
			// Convert.ToBoolean turns a null value into false.
			UseActualData = Convert.ToBoolean( GetParameterValue( _optionIdUseActualData ) );
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}
	}
}
