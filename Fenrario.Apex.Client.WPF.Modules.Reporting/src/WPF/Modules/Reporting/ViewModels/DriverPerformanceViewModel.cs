/*
 * Adds a sort column and ascending and descending flags to the date range criteria for the driver
 * performance report. Sort columns come from the parameter definition's available values as
 * description-to-number pairs. The number is what gets sent and what is matched when loading.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
	public class DriverPerformanceViewModel : DateRangeViewModel
	{
		private KeyValuePair<string, int> _sortBy;
		private bool _sortAscending;
		private bool _sortDescending;
		private static readonly string _optionIdSortAscending = "Option_Sort_Ascending";
		private static readonly string _optionIdSortDescending = "Option_Sort_Descending";
		private static readonly string _optionIdSortBy = "Option_SortByColumn";

		public DriverPerformanceViewModel( ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report ) : base( logger, report,parameterDefinitions )
		{
			if( SortByOptions != null )
			{
				SortBy = SortByOptions.First();
			}
			// Only ascending is set here. Both flags are stored and sent on their own, and nothing
			// in this class clears one when the other is set.
			SortAscending = true;
		}

		public KeyValuePair<string, int> SortBy {
			get {
				return _sortBy;
			}
			set {
				_sortBy = value;
				OnPropertyChanged( "SortBy" );
			}
		}

		/// <summary>
		/// Rebuilt from the definition on every read, and null when none exists. Add throws if two
		/// values share a description, and Convert.ToInt32 throws on a non-numeric value.
		/// </summary>
		public Dictionary<string, int> SortByOptions {
			get {
				ReportParameterDefinition def = GetReportParameterDefinition( ParameterDefinitions.ToList(), _optionIdSortBy );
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

		public bool SortAscending {
			get {
				return _sortAscending;
			}
			set {
				_sortAscending = value;
				OnPropertyChanged( "SortAscending" );
			}
		}

		public bool SortDescending {
			get {
				return _sortDescending;
			}
			set {
				_sortDescending = value;
				OnPropertyChanged( "SortDescending" );
			}
		}

		public override void GetReportParameters()
		{
			base.GetReportParameters();
			// With no options, SortBy stays the default pair, so 0 is sent.
			UpdateReportParameter( _optionIdSortBy, SortBy.Value, true );
			UpdateReportParameter( _optionIdSortAscending, SortAscending, true );
			UpdateReportParameter( _optionIdSortDescending, SortDescending, true );
		}

		public override void Populate( Report report )
		{
			if( IsActive )
			{
				base.Populate( report );
			}
			if( SortByOptions != null )
			{
				// Matches the stored number against each option; no match leaves the default pair,
				// with a null key and 0.
				SortBy = SortByOptions.FirstOrDefault( kvp => kvp.Value == Convert.ToInt32( GetParameterValue( _optionIdSortBy ) ) );
			}
			SortAscending = Convert.ToBoolean( GetParameterValue( _optionIdSortAscending ) );
			SortDescending = Convert.ToBoolean( GetParameterValue( _optionIdSortDescending ) );
			ReportFormat = report.ExecuteParameters.OutputFormat;
		}
	}
}
